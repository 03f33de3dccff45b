/*
 * Handles Firebase token-refresh events by registering the new token with Azure Mobile Apps push
 * for a logged-in user. The registration uses a template named genericMessage, which wraps the
 * message and badge under "data". After a successful registration, the token and installation id
 * are written back to settings.ControleInterno along with today's date. The work runs on the UI
 * thread of MainActivity.CurrentActivity. This logic matches
 * EduFirebaseMessagingService.OnNewToken.
 */
using Android.App;
using Android.Util;
using Firebase.Iid;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Droid;
using System;

namespace SyviRia.Dalberio.Droid.Implementations
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class EduFirebaseInstanceIdService : FirebaseInstanceIdService
    {
        private readonly string TAG = "EDULOG_EduFirebaseInstanceIdService";

        public override void OnTokenRefresh()
        {
            // The refreshed token is read from the Firebase singleton rather than received as an
            // argument.
            string refreshedToken = FirebaseInstanceId.Instance.Token;
            SendRegistrationToServer(refreshedToken);
        }

        void SendRegistrationToServer(string token)
        {
            // A blank token, or no current activity, means nothing happens; this class does not
            // retry later.
            if (!String.IsNullOrWhiteSpace(token) && MainActivity.CurrentActivity != null)
            {
                // An async lambda given to RunOnUiThread runs as async void, so every exception
                // has to be caught inside it, because no caller can observe it.
                MainActivity.CurrentActivity.RunOnUiThread(async () =>
                {

                    try
                    {
                        var dalbeRioSettings = SOLRITRADependencyResolver.Container.GetService<SyviRia.Dalberio.Model.IDalbeRioSettings>();

                        if (dalbeRioSettings != null && dalbeRioSettings.UsuarioLogado)
                        {
                            using (MobileServiceClient client = new MobileServiceClient(dalbeRioSettings.Config.AzureAddress))
                            {

                                Push push = client.GetPush();

                                string registrationID = token;
                                var installationId = push.InstallationId;

                                // Registration is skipped when the stored token and installation
                                // id both still match and IsNewRegistryPush is not set.
                                if (dalbeRioSettings.ControleInterno == null || string.IsNullOrEmpty(dalbeRioSettings.ControleInterno.InstallationId) ||
                                    Convert.ToString(registrationID) != Convert.ToString(dalbeRioSettings.ControleInterno.RegistrationID) ||
                                    Convert.ToString(installationId) != Convert.ToString(dalbeRioSettings.ControleInterno.InstallationId) || dalbeRioSettings.IsNewRegistryPush)
                                {
                                    // The notification hub fills the $(messageData) and #(badge)
                                    // placeholders on each send, producing the data.message and
                                    // data.badge keys that OnMessageReceived reads.
                                    JObject installationTemplate = new JObject();
                                    installationTemplate["genericMessage"] = new JObject
                                {
                                    //configure the payload according to the notification hub 
                                    { "body", @"{""data"":{""message"":""$(messageData)"",""badge"":""#(badge)""}}" }
                                };
                                    // The stored values are updated only after this call succeeds;
                                    // a failure jumps to a catch block and leaves the old values,
                                    // so a later refresh compares against them again.
                                    await push.RegisterAsync(registrationID, installationTemplate);

                                    IControleInterno data = dalbeRioSettings.ControleInterno;

                                    data.RegistrationID = registrationID;
                                    data.InstallationId = push.InstallationId.ToString();

                                    // The edited record is written back through the
                                    // ControleInterno setter, and the last registration date is
                                    // set to today.
                                    dalbeRioSettings.ControleInterno = data;
                                    dalbeRioSettings.LastDeviceRegistryDate = DateTime.Today;
                                }
                            }
                        }
                    }
                    catch (MobileServiceInvalidOperationException ex)
                    {
                        // Both handlers only log at info level; nothing is rethrown, so a failed
                        // registration is silent to the user.
                        Log.Info(TAG + "_SendRegistrationToServer: ", ex?.Message);
                    }
                    catch (Exception ex)
                    {
                        Log.Info(TAG + "_SendRegistrationToServer: ", ex?.Message);
                    }
                });
            }
        }
    }
}

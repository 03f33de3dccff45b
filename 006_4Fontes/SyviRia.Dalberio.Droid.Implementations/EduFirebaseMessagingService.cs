/*
 * Handles two Firebase messaging callbacks. A new token goes through the same Azure Mobile Apps
 * push registration as EduFirebaseInstanceIdService: the token is registered with a genericMessage
 * template, and the token and installation id are saved in settings.ControleInterno. An incoming
 * message has its "message" and "badge" data values extracted, and these are handed to
 * EduProcessNotification. The keys read on receipt are exactly the ones the registration template
 * produces, so changing either side means changing both.
 */
using Android.App;
using Android.Util;
using Firebase.Messaging;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Droid;
using System;

namespace SyviRia.Dalberio.Droid.Implementations
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    [IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" })]
    public class EduFirebaseMessagingService : FirebaseMessagingService
    {
        private readonly string TAG = "EDULOG_EduFirebaseMessagingService";

        public override void OnNewToken(string token)
        {
            // The new token arrives as an argument, unlike the refresh path, which reads it from
            // FirebaseInstanceId.
            SendRegistrationToServer(token);
        }

        void SendRegistrationToServer(string token)
        {
            // With a blank token or no current activity, the token is dropped without
            // registration.
            if (!String.IsNullOrWhiteSpace(token) && MainActivity.CurrentActivity != null)
            {
                // The lambda runs as async void on the UI thread, so its exceptions are caught
                // here rather than propagated.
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

                                // Re-registration happens only when the stored record is missing
                                // or stale, or IsNewRegistryPush forces it.
                                if (dalbeRioSettings.ControleInterno == null || string.IsNullOrEmpty(dalbeRioSettings.ControleInterno.InstallationId) ||
                                    Convert.ToString(registrationID) != Convert.ToString(dalbeRioSettings.ControleInterno.RegistrationID) ||
                                    Convert.ToString(installationId) != Convert.ToString(dalbeRioSettings.ControleInterno.InstallationId) || dalbeRioSettings.IsNewRegistryPush)
                                {
                                    JObject installationTemplate = new JObject();
                                    // The body fills data.message and data.badge per send, which
                                    // matches the keys OnMessageReceived checks.
                                    installationTemplate["genericMessage"] = new JObject
                                {
                                    //configure the payload according to the notification hub 
                                    { "body", @"{""data"":{""message"":""$(messageData)"",""badge"":""#(badge)""}}" }
                                };
                                    // The settings are updated only after Azure accepts the
                                    // registration; on failure, the previous stored values remain.
                                    await push.RegisterAsync(registrationID, installationTemplate);

                                    IControleInterno data = dalbeRioSettings.ControleInterno;

                                    data.RegistrationID = registrationID;
                                    data.InstallationId = push.InstallationId.ToString();

                                    dalbeRioSettings.ControleInterno = data;
                                    // The date is stored as DateTime.Today, so it has no
                                    // time-of-day part.
                                    dalbeRioSettings.LastDeviceRegistryDate = DateTime.Today;
                                }
                            }
                        }
                    }
                    catch (MobileServiceInvalidOperationException ex)
                    {
                        // Azure operation errors and all other errors are logged the same way and
                        // then swallowed.
                        Log.Info(TAG + "_SendRegistrationToServer: ", ex?.Message);
                    }
                    catch (Exception ex)
                    {
                        Log.Info(TAG + "_SendRegistrationToServer: ", ex?.Message);
                    }
                });
            }
        }

        public override void OnMessageReceived(RemoteMessage message)
        {

            // A message without a data payload is ignored.
            if (message != null && message.Data != null)
            {
                string data = null;
                string badge = null;

                // Each key is read only if present, so a missing key leaves its variable null
                // instead of throwing.
                if (message.Data.ContainsKey("message"))
                {
                    data = message.Data["message"];
                }
                if (message.Data.ContainsKey("badge"))
                {
                    badge = message.Data["badge"];
                }

                // A message with no "message" value is dropped, while a missing badge is passed on
                // as null.
                if (data != null)
                {
                    // The processor is disposed right after one call; this service is passed along
                    // with the data.
                    using (EduProcessNotification processNotification = new EduProcessNotification())
                        processNotification.ProcessaNotificacao(data, badge, this);
                }
            }
        }

    }
}

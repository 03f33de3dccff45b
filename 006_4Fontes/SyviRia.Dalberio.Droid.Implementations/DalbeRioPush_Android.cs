/*
 * Checks whether the push registration stored for a logged-in user is out of date, and if so asks
 * Firebase for a fresh token. It compares the current Firebase token and the Azure Mobile Apps
 * push installation id with the values kept in settings.ControleInterno. A renewal is triggered
 * when that record is missing, has no installation id, either value differs, or IsNewRegistryPush
 * is set. The method never registers with Azure itself: it deletes the Firebase instance id and
 * requests a new token, and the new token reaches the token callbacks in
 * EduFirebaseInstanceIdService and EduFirebaseMessagingService.
 */
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Helpers;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Droid;
using Firebase.Iid;
using Microsoft.WindowsAzure.MobileServices;
using SyviRia.Dalberio.Model;
using System;

namespace SyviRia.Dalberio.Droid.Implementations
{
    /// <summary>
    /// Resolução de injeção de eventos de push do azure.
    /// </summary>
    public class DalbeRioPush_Android : IDalbeRioPush
    {
        /// <summary>
        /// Registra o device id do usuário que está usando o aplicativo no Azure para receber as notificações de push.
        /// </summary>
        public void AzureRegister()
        {
            var settings = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
            if (settings != null && settings.UsuarioLogado)
            {
                // The client is only used here to read the installation id, and it is disposed
                // when this block ends.
                using (MobileServiceClient client = new MobileServiceClient(settings.Config.AzureAddress))
                {
                    Push push = client.GetPush();

                    var registrationID = FirebaseInstanceId.Instance.Token;
                    var installationId = push.InstallationId;

                    if (settings.ControleInterno == null || string.IsNullOrEmpty(settings.ControleInterno.InstallationId) ||
                        Convert.ToString(registrationID) != Convert.ToString(settings.ControleInterno.RegistrationID) ||
                        Convert.ToString(installationId) != Convert.ToString(settings.ControleInterno.InstallationId) || settings.IsNewRegistryPush)
                        if (MainActivity.FirebaseAppInstance != null)
                        {
                            // The blocking Firebase calls run on a pool thread, and the task is
                            // discarded, so the caller neither waits for it nor sees its
                            // exceptions.
                            _ = Task.Run(() =>
                            {
                                FirebaseInstanceId instance = FirebaseInstanceId.Instance;
                                // Deleting the instance id invalidates the current token, and
                                // GetToken with the sender id and "FCM" scope then obtains a
                                // replacement.
                                instance.DeleteInstanceId();
                                var token = instance.Token;
                                instance.GetToken(MainActivity.FirebaseAppInstance.Options.GcmSenderId, "FCM");
                            });
                        }
                }
            }
        }
    }
}

/*
 * Reads the "IDNOTIFY" intent extra when the activity is created and, if the extra is present,
 * records it in the shared settings for the rest of the app. If the extra parses to -999, the
 * settings get the individual message stored under that key. Any other value becomes the selected
 * notification id and clears any received message.
 */
using Android.App;
using Android.OS;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Droid;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Droid.Implementations
{
    [Activity(Label = "BaseSplashActivity")]
    public abstract class BaseSplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var idNotfy = this.Intent.GetStringExtra("IDNOTIFY");

            if (idNotfy != null)
            {
                // Dependency registration runs first when MainActivity.instance is null, so the
                // container can be queried on the next line.
                if (MainActivity.instance == null)
                    new Cst.CustomEduDependencyRegister().Initialize();

                var settings = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
                int idNotifyInt = 0;
                // A non-numeric extra leaves idNotifyInt at 0, so it takes the else branch and
                // sets IdNotifySelected to 0.
                int.TryParse(idNotfy.ToString(), out idNotifyInt);

                if (idNotifyInt == -999)
                {
                    // If no entry is stored under -999, nothing in the settings changes.
                    if (settings.ListNotifyReceived.ContainsKey(idNotifyInt))
                    {
                        var notifyData = SOLRITRAJsonHelper<MensagemIndividual>.JsonToObject(settings.ListNotifyReceived[idNotifyInt].ToString());
                        settings.MensagemIndividualReceived = notifyData;
                        settings.IdNotifySelected = 0;
                    }
                }
                else
                {
                    settings.IdNotifySelected = idNotifyInt;
                    settings.MensagemIndividualReceived = null;
                }
            }
        }
    }
}

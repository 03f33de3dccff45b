using Acr.UserDialogs;
using Android.App;

namespace SyviRia.Lib.Xamarin.Droid
{
    /// <summary>
    /// Alerta com um botão OK, mostrado sobre a atividade informada.
    /// </summary>
    public class SOLRITRAAlertDialog_Android
    {
        readonly Activity _activity;

        public SOLRITRAAlertDialog_Android(Activity activity)
        {
            _activity = activity;
        }

        public void Show(string title, string message)
        {
            _activity.RunOnUiThread(() => UserDialogs.Instance.Alert(message, title, "OK"));
        }
    }
}

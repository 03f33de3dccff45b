using Android.App;
using Android.Content;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Lib.Xamarin.Droid
{
    public partial class TelviTix_Android : ITelviTix
    {
        public void ClearBadge()
        {
            var notificationManager = GetNotificationManager();

            notificationManager.Cancel(int.MinValue);
        }

        NotificationManager GetNotificationManager()
        {
            return Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
        }
    }
}

using Android.App;
using Android.Content;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Lib.Xamarin.Droid
{
    public class SOLRITRABadgeService_Android : IRMSBadgeService
    {
        static int _iconResId;
        static Intent _launchIntent;

        /// <summary>
        /// Guarda o ícone e a intent de abertura do aplicativo usados pela notificação do contador (badge).
        /// </summary>
        public static void Init(int iconResId, Intent launchIntent)
        {
            _iconResId = iconResId;
            _launchIntent = launchIntent;
        }

        public void ClearBadge()
        {
            var notificationManager = GetNotificationManager();

            // Only the notification posted under id int.MinValue is cancelled. Whatever posts the
            // badge must use that same id.
            notificationManager.Cancel(int.MinValue);
        }

        NotificationManager GetNotificationManager()
        {
            return Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
        }
    }
}

using Android.Content;

namespace SyviRia.Lib.Xamarin.Droid
{
    public partial class TelviTix_Android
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
    }
}

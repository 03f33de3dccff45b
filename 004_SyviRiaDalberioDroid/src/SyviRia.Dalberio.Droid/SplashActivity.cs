using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace SyviRia.Dalberio.Droid
{
    [Activity(
        Label = "dalbeRio",
        Theme = "@style/MainTheme",
        MainLauncher = true,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : SyviRia.Dalberio.Droid.Implementations.BaseSplashActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Aberto pelo ícone ou por uma notificação: abre a atividade principal, ou volta a ela se já está aberta.
            if (MainActivity.instance == null)
                StartActivity(new Intent(this, typeof(MainActivity)));

            Finish();
        }
    }
}

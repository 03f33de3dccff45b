using Android.App;
using Android.OS;
using Firebase;

namespace SyviRia.Dalberio.Droid.Implementations
{
    /// <summary>
    /// Atividade principal do dalbeRio: guarda a atividade em execução e o Firebase, e registra as dependências Android do aplicativo.
    /// </summary>
    public abstract class MainActivity : SyviRia.Lib.Xamarin.Droid.MainActivity
    {
        public static Activity CurrentActivity { get; private set; }

        public static FirebaseApp FirebaseAppInstance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            CurrentActivity = this;

            base.OnCreate(savedInstanceState);

            FirebaseAppInstance = FirebaseApp;
        }

        public override void RegisterPlatformDependencies()
        {
            base.RegisterPlatformDependencies();

            new EduDependencyRegistrer_Android().Register();
        }
    }
}

using Android.App;
using Android.OS;
using Firebase;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;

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

        /// <summary>
        /// De volta do segundo plano pela notificação tocada de uma mensagem pessoal ou da agenda (IdNotifySelected):
        /// abre o que ela indica. A notificação da timeline é aberta por App.OnResume.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();

            var settings = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
            var notificacoes = settings.ListNotifyReceived;
            if (settings.UsuarioLogado && notificacoes.TryGetValue(settings.IdNotifySelected, out var notificacao))
            {
                notificacoes.Remove(settings.IdNotifySelected);
                settings.ListNotifyReceived = notificacoes;
                settings.IdNotifySelected = 0;
                _ = SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>().NavigatePushReceivedAsync(notificacao);
            }
        }
    }
}

namespace SyviRia.Lib.Xamarin.Forms
{
    /// <summary>
    /// Base da aplicação: a injeção de dependências já foi inicializada pela plataforma (registro de dependências)
    /// e o construtor chama <see cref="InitializeApplication"/>, que monta a página principal.
    /// </summary>
    public class BaseApplication : global::Xamarin.Forms.Application
    {
        /// <summary>Se a aplicação está em segundo plano.</summary>
        public static bool IsSleep { get; set; }

        public BaseApplication()
        {
            InitializeApplication();
        }

        /// <summary>Define a MainPage.</summary>
        public virtual void InitializeApplication()
        {
        }

        protected override void OnSleep()
        {
            IsSleep = true;
            base.OnSleep();
        }

        protected override void OnResume()
        {
            IsSleep = false;
            base.OnResume();
        }
    }
}

using System.Collections.Generic;
using Android.OS;
using Firebase;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms.Platform.Android;

namespace SyviRia.Lib.Xamarin.Droid
{
    /// <summary>
    /// Atividade principal dos aplicativos: o OnCreate chama, em ordem, os passos que o aplicativo sobrescreve
    /// (registro das dependências da plataforma, carregadores, criação e carga da aplicação Forms, Firebase).
    /// </summary>
    public abstract class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// A atividade principal em execução (null enquanto o aplicativo não foi aberto).
        /// </summary>
        public static MainActivity instance;

        /// <summary>
        /// O Firebase inicializado por <see cref="InitializeFirebaseApp"/>.
        /// </summary>
        protected FirebaseApp FirebaseApp { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // base.OnCreate runs first. The steps below then run in a fixed order that subclasses
            // override piecewise.
            base.OnCreate(savedInstanceState);

            // Platform services are registered before CreateApplication, so the Forms application
            // can resolve them while it is being built.
            RegisterPlatformDependencies();
            ApplyGlobalLoaders(savedInstanceState);
            BeforeLoadApplication();
            LoadApplication(CreateApplication());
            AfterLoadApplication();
            // Firebase is initialized last. During LoadApplication and AfterLoadApplication the
            // FirebaseApp property is still null.
            FirebaseApp = InitializeFirebaseApp();
        }

        /// <summary>
        /// Com o aplicativo aberto, o contador (badge) do ícone é apagado.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // The null-conditional call tolerates a container with no badge service registered.
            SOLRITRADependencyResolver.Container.GetService<IRMSBadgeService>()?.ClearBadge();
        }

        /// <summary>
        /// Registra os serviços do Android na injeção de dependência.
        /// </summary>
        public virtual void RegisterPlatformDependencies()
        {
            // The calendar service receives this activity as its context before it is registered.
            SOLRITRACalendarService_Android.Context = this;

            List<IRMSDependencyObject> dependencies = new List<IRMSDependencyObject>
            {
                Dependency<IRMSDevice, SOLRITRADevice_Android>(),
                Dependency<ISQLite, RMSSQLite_Android>(),
                Dependency<IRMSCalendarService, SOLRITRACalendarService_Android>(),
                Dependency<IRMSBarcodeService, SOLRITRABarcodeService_Android>(),
                Dependency<IRMSShareableService, SOLRITRAShareableService>(),
                Dependency<IRMSFileService, SOLRITRAFileService>(),
                Dependency<IRMSFilePickerService, SOLRITRAFilePickerService>(),
                Dependency<IRMSBadgeService, SOLRITRABadgeService_Android>()
            };

            SOLRITRADependencyResolver.Container.UnityInjection(SOLRITRADependencyContainerFactory.GetContainer(dependencies));
        }

        static IRMSDependencyObject Dependency<T1, T2>() where T2 : class, T1, new()
        {
            // Every platform service is registered with the Single lifetime of CicloVidaEnum.
            return new SOLRITRADependencyObject(typeof(T1), typeof(T2), CicloVidaEnum.Single, false);
        }

        public virtual void ApplyGlobalLoaders(Bundle bundle)
        {
        }

        public virtual void BeforeLoadApplication()
        {
        }

        public abstract global::Xamarin.Forms.Application CreateApplication();

        public virtual void AfterLoadApplication()
        {
        }

        public virtual FirebaseApp InitializeFirebaseApp()
        {
            return FirebaseApp.InitializeApp(this);
        }
    }
}

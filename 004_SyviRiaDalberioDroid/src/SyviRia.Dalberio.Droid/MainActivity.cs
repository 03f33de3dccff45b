/*
 * Android entry points for the Xamarin.Forms app. MainActivity overrides hooks of its base
 * activity: it picks the toolbar and tab layouts and initializes the current-activity plugin
 * before the base OnCreate, builds the Forms application after registering its dependencies, and
 * initializes dialogs, Forms, the carousel renderer and the badge service. MainApplication
 * registers itself for activity lifecycle callbacks and keeps the current-activity plugin pointing
 * at the latest activity that was created, started or resumed. It also exposes the application
 * context through a static field.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidX.AppCompat.Widget;
using Android.Views;
using AndroidX.AppCompat.App;
using Android.Text;
using Java.Lang;
using Android.Text.Style;
using SyviRia.Lib.Xamarin.Droid;
using SPAN = Android.Text;

namespace SyviRia.Dalberio.Droid
{
    [Activity(
        Label = "dalbeRio",
        Theme = "@style/MainTheme",
        MainLauncher = false,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : SyviRia.Dalberio.Droid.Implementations.MainActivity
    {
        public Toolbar ToolBar { get; set; }
        public Google.Android.Material.Tabs.TabLayout TabLayout { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Both layouts are assigned before base.OnCreate so they are already set when the base
            // activity runs.
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.TabLayoutResource = Resource.Layout.Tabbar;
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;

            // Initialized before base.OnCreate, so this activity is known to the plugin before any
            // Forms code runs.
            CrossCurrentActivity.Current.Init(this, savedInstanceState);

            base.OnCreate(savedInstanceState);
        }

        public override void RegisterPlatformDependencies()
        {
            base.RegisterPlatformDependencies();
        }

        public override Xamarin.Forms.Application CreateApplication()
        {
            // Dependencies are registered before CustomApp is constructed, so the app's
            // constructor can already resolve them.
            new Cst.CustomEduDependencyRegister().Initialize();
            return new Cst.CustomApp();
        }

        public override void ApplyGlobalLoaders(Bundle bundle)
        {
            base.ApplyGlobalLoaders(bundle);

            // The dialog library gets a factory that returns this activity.
            Acr.UserDialogs.UserDialogs.Init(() => this);
            Xamarin.Forms.Forms.Init(this, bundle, this.GetType().Assembly);
            CarouselView.FormsPlugin.Android.CarouselViewRenderer.Init();

            SyviRia.Lib.Xamarin.Droid.MainActivity.instance = this;

            // The badge service receives the app icon and the intent that launches this package.
            var packageManager = this.PackageManager;
            Intent intent = packageManager.GetLaunchIntentForPackage(Android.App.Application.Context.PackageName);

            SyviRia.Lib.Xamarin.Droid.SOLRITRABadgeService_Android.Init(Resource.Drawable.Icon, intent);
        }

        public override void BeforeLoadApplication()
        {
            base.BeforeLoadApplication();

            SpannableString title = new SpannableString("s");
            title.SetSpan(new TypefaceSpan("NunitoSans - Regular.ttf"), 0, title.Length(), SpanTypes.ExclusiveExclusive);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Instantiate the sliding tab UI
            TabLayout = FindViewById<Google.Android.Material.Tabs.TabLayout>(Resource.Id.tabs);
            // The toolbar is looked up here and installed as the support action bar each time the
            // options menu is created.
            ToolBar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(ToolBar);
            return base.OnCreateOptionsMenu(menu);
        }

        protected override void OnPause()
        {
            // Marks the activity as not shown whenever it pauses, before the base handling runs.
            SyviRia.Lib.Xamarin.Droid.SOLRITRAActivityState_Android.IsShow = false;
            base.OnPause();
        }

        public override void AfterLoadApplication()
        {
            base.AfterLoadApplication();
        }

        public override Firebase.FirebaseApp InitializeFirebaseApp()
        {
            // Firebase is initialized with the application context rather than the activity.
            return Firebase.FirebaseApp.InitializeApp(Android.App.Application.Context);
        }
    }

    /// <summary>
    /// Preserve keeps the class from being removed by the linker, and the handle constructor lets
    /// the runtime create the managed instance.
    /// </summary>
    [Android.Runtime.Preserve]
    [Application(Persistent = true)]
    public class MainApplication : Android.App.Application, Android.App.Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Stays null until OnCreate runs.
        /// </summary>
        public static Android.Content.Context AppContext;

        public MainApplication(IntPtr handle, Android.Runtime.JniHandleOwnership transer) : base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // The application registers itself, so the OnActivity methods below receive every
            // activity's lifecycle events.
            RegisterActivityLifecycleCallbacks(this);
            MainApplication.AppContext = this.ApplicationContext;
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }

        public virtual void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            // Created, started and resumed events all update the current activity. Paused, stopped
            // and destroyed events leave it unchanged.
            CrossCurrentActivity.Current.Activity = activity;
        }

        public virtual void OnActivityDestroyed(Activity activity)
        {
        }

        public virtual void OnActivityPaused(Activity activity)
        {
        }

        public virtual void OnActivityResumed(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public virtual void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public virtual void OnActivityStarted(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public virtual void OnActivityStopped(Activity activity)
        {
        }        
    }
}

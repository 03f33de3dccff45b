/*
 * Supplies the loading screen's configuration and colours: BeforeBinding reads the stored
 * configuration, then takes the indicator and background colours from the app theme's hex strings
 * before running the base step.
 */
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Data.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.ViewModel;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;
using Xamarin.Essentials;
using SyviRia.Lib.Xamarin.Data;

namespace SyviRia.Dalberio.ViewModel
{
    public class LoadingViewModel : SOLRITRALoadingViewModel
    {
        private IConfig _config;

        /// <summary>
        /// Raises a change notification so bindings see the configuration loaded in BeforeBinding.
        /// </summary>
        public IConfig Config
        {
            get { return _config; }
            set
            {
                _config = value;
                RaisePropertyChanged(nameof(Config));
            }
        }

        private Color _IndicatorColor;

        /// <summary>
        /// Stored in this class's own field rather than the base property, with its own change
        /// notification.
        /// </summary>
        public override Color IndicatorColor
        {
            get => _IndicatorColor;
            set
            {
                _IndicatorColor = value;
                this.RaisePropertyChanged(nameof(IndicatorColor));
            }
        }

        /// <summary>
        /// Resolved from the container on every read and never stored.
        /// </summary>
        public IDalbeRioSettings Settings => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();

        /// <summary>
        /// Forwards both reads and writes to the base property.
        /// </summary>
        public override Color LoadingPageBackGroundColor
        {
            get => base.LoadingPageBackGroundColor; set
            {
                base.LoadingPageBackGroundColor = value;
            }
        }

        public LoadingViewModel()
        {
        }

        public override void BeforeBinding()
        {
            // Color.FromHex parses the theme's hex strings; all three values are set before the
            // base binding step runs.
            Config = SOLRITRADependencyResolver.Container.GetService<IConfigDataAccess>().Get();
            IndicatorColor = Color.FromHex(Settings.Theme.TextColorPrimary);
            LoadingPageBackGroundColor = Color.FromHex(Settings.Theme.PageBackgroundColor);
            base.BeforeBinding();
        }
        public override void AfterBinding()
        {
            base.AfterBinding();
        }
    }
}

/*
 * Sets a translated title when constructed, then in BeforeBinding reads the app version from a
 * device service resolved from the container and stores it in VersionAPP, whose setter raises a
 * change notification for bound views.
 */
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Localization;

namespace SyviRia.Dalberio.ViewModel
{
    public class AboutViewModel : BaseViewModel, IAboutViewModel
    {

        private string _versionApp;
        public string VersionAPP {
            get { return _versionApp; }
            set {
                _versionApp = value;
                // The literal must match the property name exactly, or bindings will not see the
                // update.
                RaisePropertyChanged("VersionAPP");
            }
        }

        public AboutViewModel() : base()
        {
            Title = SOLRITRATranslator.Instance["SEduLabelSobre"];
        }

        public override void BeforeBinding()
        {
            VersionAPP = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().VersionApp;
            base.BeforeBinding();
        }

    }
}

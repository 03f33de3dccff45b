/*
 * The view model behind the loading page. Its two property names match the string paths that
 * SOLRITRALoadingPage binds its indicator color and background to, so renaming either property
 * quietly breaks those bindings.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Base;
using SyviRia.Lib.Xamarin.Forms.ViewModel.Interface;
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.ViewModel
{
    public class SOLRITRALoadingViewModel : SOLRITRAViewModelBase, IRMSLoadingViewModel
    {
        private Color _indicatorColor = Color.Default;
        private Color _loadingPageBackGroundColor = Color.Default;

        public virtual Color IndicatorColor
        {
            get => _indicatorColor;
            // Raised on every set, even when the new color equals the old one.
            set { _indicatorColor = value; RaisePropertyChanged(nameof(IndicatorColor)); }
        }

        public virtual Color LoadingPageBackGroundColor
        {
            get => _loadingPageBackGroundColor;
            set { _loadingPageBackGroundColor = value; RaisePropertyChanged(nameof(LoadingPageBackGroundColor)); }
        }
    }
}

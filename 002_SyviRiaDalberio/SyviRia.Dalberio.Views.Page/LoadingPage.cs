using SyviRia.Lib.Xamarin.Forms.View.Pages;

using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    /// <summary>
    /// Classe página de loading do dalbeRio.
    /// </summary>
    public class LoadingPage : SOLRITRALoadingPage
    {
        public LoadingPage()
        {
            // OneWay, so the indicator colour follows IndicatorColor and never writes back to it.
            SetBinding(ActivityIndicator.ColorProperty, "IndicatorColor", BindingMode.OneWay);
        }
    }
}

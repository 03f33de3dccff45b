using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages.Interface;
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages
{
    /// <summary>
    /// Página de carregamento: um indicador de atividade ligado a IndicatorColor e a cor de fundo a LoadingPageBackGroundColor do view model.
    /// </summary>
    public class SOLRITRALoadingPage : ContentPage, IRMSLoadingPage, IRMSPage
    {
        public SOLRITRALoadingPage()
        {
            var indicator = new ActivityIndicator { IsRunning = true, VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.CenterAndExpand };
            indicator.SetBinding(ActivityIndicator.ColorProperty, "IndicatorColor");
            SetBinding(BackgroundColorProperty, "LoadingPageBackGroundColor");
            Content = indicator;
        }
    }
}

/*
 * Code-behind for a compiled XAML page that also implements a page interface; it adds no logic of
 * its own.
 */
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisualizarComprovantePage : SOLRITRAContentPage, Interface.Financeiro.IVisualizarComprovantePage
    {
        public VisualizarComprovantePage()
        {
            // Builds the controls declared in the XAML; without this call the page would show
            // nothing.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for an XAML page compiled at build time, which builds its layout when constructed
 * and implements a page interface.
 */
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValoresNegociacaoPage : SOLRITRAContentPage, Interface.Financeiro.IValoresNegociacaoPage
    {
        public ValoresNegociacaoPage()
        {
            // Loads the controls declared in the XAML; without this call the page stays empty.
            InitializeComponent();
        }
    }
}

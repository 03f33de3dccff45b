/*
 * Code-behind for a Xamarin.Forms page whose layout comes from its compiled XAML; it inherits a
 * shared content page base and implements a page interface, adding no logic.
 */
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin;
using SyviRia.Lib.Xamarin.Forms.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Newtonsoft.Json.JsonConvert;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermoNegociacaoPage : Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage, ITermoNegociacaoPage
    {
        public TermoNegociacaoPage()
        {
            // Builds the controls declared in the XAML, so named elements exist only after this
            // call.
            InitializeComponent();
        }      
    }
}

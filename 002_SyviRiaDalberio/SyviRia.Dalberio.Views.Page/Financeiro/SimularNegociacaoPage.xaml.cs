/*
 * Code-behind for a compiled XAML page that derives from SOLRITRAContentPage and implements
 * ISimularNegociacaoPage; its constructor only builds the view declared in markup.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using Plugin.InputKit.Shared.Controls;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Dalberio.Views.Style;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimularNegociacaoPage : SOLRITRAContentPage, ISimularNegociacaoPage
    {

        public SimularNegociacaoPage() : base()
        {
            // Builds the controls declared in the page's XAML; fields for named elements stay null
            // until this call returns.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a compiled XAML page: the constructor builds its controls, and the page's
 * binding context is also reachable through the IRMSPage interface.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Service.Financeiro;
using SyviRia.Dalberio.ViewModel.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PagamentoComBoletoPage : ContentPage, IPagamentoComBoletoPage, IRMSPage
    {
        public PagamentoComBoletoPage ()
		{
			InitializeComponent ();
		}

        /// <summary>
        /// Forwards to base.BindingContext, so a value set through IRMSPage feeds this page's XAML
        /// bindings.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get { return base.BindingContext; }
            set { base.BindingContext = value; }
        }
    }
}

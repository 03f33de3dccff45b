/*
 * Xamarin.Forms page that, each time it appears, has its view model fill its recurrences, then
 * runs the base appearance logic.
 */
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GerenciarPagamentoAutomaticoPage : ContentPage, IGerenciarPagamentoAutomaticoPage, IRMSPage
    {
        public GerenciarPagamentoAutomaticoPage()
        {
            InitializeComponent();
        }

        protected async override void OnAppearing()
        {
            // The binding context must implement IGerenciarPagamentoAutomaticoViewModel; otherwise
            // the cast yields null and the next call throws.
            var lColBindingContext = this.BindingContext as IGerenciarPagamentoAutomaticoViewModel;
            await lColBindingContext.PreencheRecorrencias();
            // Runs only after PreencheRecorrencias completes.
            base.OnAppearing();
        }

    }
}

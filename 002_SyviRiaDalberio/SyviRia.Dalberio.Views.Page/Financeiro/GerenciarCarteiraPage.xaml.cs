/*
 * A page that asks its bound view model to fill the digital wallet each time it appears, and
 * exposes its binding context through IRMSPage.
 */
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GerenciarCarteiraPage : Xamarin.Forms.ContentPage, SyviRia.Dalberio.Views.Page.Interface.Financeiro.IGerenciarCarteiraPage, IRMSPage
    {
        public GerenciarCarteiraPage()
        {
            InitializeComponent();
        }

        protected async override void OnAppearing()
        {
            // The BindingContext must implement IGerenciarCarteiraViewModel by the time the page
            // appears, and base.OnAppearing runs only after the fill completes.
            await (BindingContext as IGerenciarCarteiraViewModel).PreencheCarteiraDigital();
            base.OnAppearing();
        }

        /// <summary>
        /// This explicit implementation forwards to the page's own BindingContext, so both views
        /// read and write one value.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get
            {
                return base.BindingContext;
            }
            set
            {
                base.BindingContext = value;
            }
        }
    }
}

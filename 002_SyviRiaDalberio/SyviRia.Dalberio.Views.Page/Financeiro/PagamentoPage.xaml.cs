/*
 * A XAML-compiled content page that builds its layout in the constructor and exposes its binding
 * context through the IRMSPage interface.
 */
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PagamentoPage : ContentPage, IPagamentoPage, IRMSPage {
        public PagamentoPage() {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit implementation forwards to the page's own BindingContext, so a view model set
        /// through an IRMSPage reference reaches the XAML bindings.
        /// </summary>
        object IRMSPage.BindingContext {
            get { return base.BindingContext; }
            set { base.BindingContext = value; }
        }
    }
}

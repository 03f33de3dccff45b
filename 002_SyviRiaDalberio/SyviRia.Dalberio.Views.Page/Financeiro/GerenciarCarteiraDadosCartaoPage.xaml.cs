/*
 * A XAML-compiled page that loads its markup in the constructor and lets code holding only the
 * IRMSPage interface read or assign its binding context.
 */
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class GerenciarCarteiraDadosCartaoPage : ContentPage, IGerenciarCarteiraDadosCartaoPage, IRMSPage
    {
        public GerenciarCarteiraDadosCartaoPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards to the base ContentPage property, so a value set through IRMSPage is the one
        /// the page's XAML bindings use.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get { return base.BindingContext; }
            set { base.BindingContext = value; }
        }
    }
}

/*
 * Code-behind for a card-details form page: the constructor builds the XAML controls, an explicit
 * property exposes the binding context, and a tap handler fills the entry fields.
 */
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DadosCartaoPage : ContentPage, IDadosCartaoPage, IRMSPage
    {
        public DadosCartaoPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards to the base property, so code holding the page as IRMSPage sets the same
        /// context that XAML bindings read.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get { return base.BindingContext; }
            set { base.BindingContext = value; }
        }

        /// <summary>
        /// Overwrites any user input in all four entries with fixed values. The entries exist only
        /// after InitializeComponent has run.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            entryNumeroCartao.Text = "4111111111111111";
            entryNome.Text = "JOHN SMITH";
            entryExpiraEm.Text = "05/20";
            entryCvv.Text = "123";
        }
    }
}

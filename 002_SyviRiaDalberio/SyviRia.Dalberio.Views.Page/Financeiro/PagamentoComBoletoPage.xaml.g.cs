namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class PagamentoComBoletoPage
    {
        private global::Xamarin.Forms.ContentPage viewPagamentoComBoleto;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btnCopiarLinhaDigitavel;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(PagamentoComBoletoPage));
            viewPagamentoComBoleto = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentPage>(this, "viewPagamentoComBoleto");
            btnCopiarLinhaDigitavel = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton>(this, "btnCopiarLinhaDigitavel");
        }
    }
}

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class PagamentoPage
    {
        private global::Xamarin.Forms.ContentPage viewPagamento;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btnCartao;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(PagamentoPage));
            viewPagamento = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentPage>(this, "viewPagamento");
            btnCartao = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton>(this, "btnCartao");
        }
    }
}

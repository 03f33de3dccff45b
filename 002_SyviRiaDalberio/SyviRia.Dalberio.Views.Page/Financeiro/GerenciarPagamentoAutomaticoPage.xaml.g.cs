namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class GerenciarPagamentoAutomaticoPage
    {
        private global::Xamarin.Forms.ContentPage viewGerenciarPagamentoAutomatico;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(GerenciarPagamentoAutomaticoPage));
            viewGerenciarPagamentoAutomatico = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentPage>(this, "viewGerenciarPagamentoAutomatico");
        }
    }
}

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class ListagemCartaoAlteracaoRecorrenciaPage
    {
        private global::Xamarin.Forms.ContentPage viewListagemCartaoAlteracaoRecorrencia;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btnAdicionar;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ListagemCartaoAlteracaoRecorrenciaPage));
            viewListagemCartaoAlteracaoRecorrencia = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentPage>(this, "viewListagemCartaoAlteracaoRecorrencia");
            btnAdicionar = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton>(this, "btnAdicionar");
        }
    }
}

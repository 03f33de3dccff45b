namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class GerenciarCarteiraPage
    {
        private global::Xamarin.Forms.ContentPage viewGerenciarCarteira;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btnAdicionar;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(GerenciarCarteiraPage));
            viewGerenciarCarteira = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentPage>(this, "viewGerenciarCarteira");
            btnAdicionar = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton>(this, "btnAdicionar");
        }
    }
}

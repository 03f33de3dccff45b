namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class ValoresNegociacaoPage
    {
        private global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage page;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ValoresNegociacaoPage));
            page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage>(this, "page");
        }
    }
}

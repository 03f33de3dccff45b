namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class SimularNegociacaoPage
    {
        private global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage page;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAExpandableListView lvTemplates;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(SimularNegociacaoPage));
            page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage>(this, "page");
            lvTemplates = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAExpandableListView>(this, "lvTemplates");
        }
    }
}

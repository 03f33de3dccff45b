namespace SyviRia.Dalberio.Views.Page
{
    partial class CompartilharAppPage
    {
        private global::SyviRia.Dalberio.Views.Page.BaseContentView page;
        private global::Xamarin.Forms.Label lbHeader;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CompartilharAppPage));
            page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Dalberio.Views.Page.BaseContentView>(this, "page");
            lbHeader = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "lbHeader");
        }
    }
}

namespace SyviRia.Dalberio.Views.Page
{
    partial class AgendaBasePage
    {
        private global::SyviRia.Dalberio.Views.Page.BaseContentView page;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(AgendaBasePage));
            page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Dalberio.Views.Page.BaseContentView>(this, "page");
        }
    }
}

namespace SyviRia.Dalberio.Views.Page
{
    partial class AgendaTimelinePage
    {
        private global::Xamarin.Forms.ContentView page;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(AgendaTimelinePage));
            page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentView>(this, "page");
        }
    }
}

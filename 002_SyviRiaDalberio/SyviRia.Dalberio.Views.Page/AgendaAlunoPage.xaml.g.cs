namespace SyviRia.Dalberio.Views.Page
{
    partial class AgendaAlunoPage
    {
        private global::Xamarin.Forms.ContentView page;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRABorderlessDatePicker SOLRITRADatePicker;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(AgendaAlunoPage));
            page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentView>(this, "page");
            SOLRITRADatePicker = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRABorderlessDatePicker>(this, "SOLRITRADatePicker");
        }
    }
}

namespace SyviRia.Dalberio.Views.Page
{
    partial class AgendaProfessorPage
    {
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(AgendaProfessorPage));
        }
    }
}

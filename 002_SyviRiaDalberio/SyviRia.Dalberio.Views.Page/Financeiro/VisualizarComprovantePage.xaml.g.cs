namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class VisualizarComprovantePage
    {
        private global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage viewVisualizarComprovante;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(VisualizarComprovantePage));
            viewVisualizarComprovante = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage>(this, "viewVisualizarComprovante");
        }
    }
}

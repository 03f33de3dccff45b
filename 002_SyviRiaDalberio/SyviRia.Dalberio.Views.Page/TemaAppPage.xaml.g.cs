namespace SyviRia.Dalberio.Views.Page
{
    partial class TemaAppPage
    {
        private global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage page;
        private global::Xamarin.Forms.Grid grid;
        private global::Xamarin.Forms.Frame frameHeader;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRABaseLabel labelHeader;
        private global::Xamarin.Forms.ListView lvTemaApp;
        private global::Xamarin.Forms.StackLayout slBotoes;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btCancelar;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btRemover;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btAplicar;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(TemaAppPage));
            page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage>(this, "page");
            grid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "grid");
            frameHeader = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "frameHeader");
            labelHeader = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRABaseLabel>(this, "labelHeader");
            lvTemaApp = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "lvTemaApp");
            slBotoes = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "slBotoes");
            btCancelar = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton>(this, "btCancelar");
            btRemover = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton>(this, "btRemover");
            btAplicar = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton>(this, "btAplicar");
        }
    }
}

namespace SyviRia.Dalberio.Views.Page
{
    partial class MsgPessoalFiltroProfessorPage
    {
        private global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage viewDisciplina;
        private global::Xamarin.Forms.Grid gridPage;
        private global::Xamarin.Forms.ListView lvDisciplinas;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btnMsgPessoal;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(MsgPessoalFiltroProfessorPage));
            viewDisciplina = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage>(this, "viewDisciplina");
            gridPage = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "gridPage");
            lvDisciplinas = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "lvDisciplinas");
            btnMsgPessoal = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton>(this, "btnMsgPessoal");
        }
    }
}

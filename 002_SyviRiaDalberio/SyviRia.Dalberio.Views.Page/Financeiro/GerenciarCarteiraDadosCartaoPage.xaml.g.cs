namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class GerenciarCarteiraDadosCartaoPage
    {
        private global::Xamarin.Forms.Image imgCenterCard;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btnExcluir;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(GerenciarCarteiraDadosCartaoPage));
            imgCenterCard = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "imgCenterCard");
            btnExcluir = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton>(this, "btnExcluir");
        }
    }
}

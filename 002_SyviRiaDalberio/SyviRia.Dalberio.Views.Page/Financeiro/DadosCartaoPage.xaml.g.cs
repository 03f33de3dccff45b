namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class DadosCartaoPage
    {
        private global::Xamarin.Forms.Entry entryNumeroCartao;
        private global::Xamarin.Forms.Entry entryNome;
        private global::Xamarin.Forms.Entry entryExpiraEm;
        private global::Xamarin.Forms.Entry entryCvv;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(DadosCartaoPage));
            entryNumeroCartao = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryNumeroCartao");
            entryNome = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryNome");
            entryExpiraEm = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryExpiraEm");
            entryCvv = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryCvv");
        }
    }
}

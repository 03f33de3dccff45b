namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class TermoNegociacaoPage
    {
        private global::Xamarin.Forms.WebView webViewRelatorio;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(TermoNegociacaoPage));
            webViewRelatorio = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.WebView>(this, "webViewRelatorio");
        }
    }
}

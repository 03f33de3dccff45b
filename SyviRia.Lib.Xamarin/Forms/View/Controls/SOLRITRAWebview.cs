using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>WebView que guarda o view model que trata a navegação.</summary>
    public class SOLRITRAWebview : WebView
    {
        public object ViewModel { get; set; }
    }

    public class SOLRITRABaseWebView : WebView
    {
    }

    /// <summary>WebView cujas páginas podem pedir permissões (localização, câmera) ao aparelho.</summary>
    public class SOLRITRAWebViewPermission : WebView
    {
    }
}

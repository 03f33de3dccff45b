namespace SyviRia.Lib.Xamarin.Forms.View.Pages.Interface
{
    /// <summary>
    /// Página de carregamento (registro de DI).
    /// </summary>
    public interface IRMSLoadingPage
    {
    }
}

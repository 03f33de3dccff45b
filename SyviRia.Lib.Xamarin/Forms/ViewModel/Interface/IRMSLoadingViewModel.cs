namespace SyviRia.Lib.Xamarin.Forms.ViewModel.Interface
{
    /// <summary>
    /// View model da página de carregamento (registro de DI).
    /// </summary>
    public interface IRMSLoadingViewModel
    {
    }
}

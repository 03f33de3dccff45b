namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// View model de um item de menu.
    /// </summary>
    public interface IRMSViewModelBaseMenu : IRMSViewModelBase
    {
    }
}

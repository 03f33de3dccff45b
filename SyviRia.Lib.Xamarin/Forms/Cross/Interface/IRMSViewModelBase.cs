/*
 * Declares the title, busy flag, busy message and read-only page context that
 * SOLRITRAViewModelBase implements.
 */
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSViewModelBase
    {
        string Title { get; set; }
        bool IsBusy { get; set; }
        string BusyMessage { get; set; }
        IPageContext PageContext { get; }
    }
}

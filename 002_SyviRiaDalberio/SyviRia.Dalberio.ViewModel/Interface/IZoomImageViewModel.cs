/*
 * Adds one settable byte array, PageImage, to IRMSViewModelBase.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface IZoomImageViewModel : IRMSViewModelBase
    {
        byte[] PageImage { get; set; }
    }
}

/*
 * Extends IRMSPage with a parameterless InitPage method that implementing pages define.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.Views.Page.Interface
{
    public interface IZoomImagePage : IRMSPage
    {
        void InitPage();
    }
}

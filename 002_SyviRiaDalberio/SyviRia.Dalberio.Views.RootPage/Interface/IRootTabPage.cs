/*
 * Extends IRMSPage with a settable AcademicoWebView, the same member IAcademicoPage declares,
 * without inheriting from that interface.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;

namespace SyviRia.Dalberio.Views.RootPage.Interface
{
    public interface IRootTabPage : IRMSPage
    {
        SOLRITRAWebview AcademicoWebView { get; set; }
    }
}

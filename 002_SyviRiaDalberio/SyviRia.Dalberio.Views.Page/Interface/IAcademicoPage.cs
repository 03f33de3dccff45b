/*
 * Extends IRMSPage with a settable SOLRITRAWebview property named AcademicoWebView.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;

namespace SyviRia.Dalberio.Views.Page.Interface
{
    public interface IAcademicoPage : IRMSPage
    {
        SOLRITRAWebview AcademicoWebView { get; set; }
    }
}

/*
 * A XAML-compiled page whose IRMSPage binding context is the ContentPage's own.
 */
#pragma warning disable CC0091 // Use static method
#pragma warning disable CC0022 // Remove Dispose invocation

namespace SyviRia.Dalberio.Views.Page
{
    using SyviRia.Dalberio.Views.Page.Interface;
    using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimelineFiltroV2Page : ContentPage, ITimelineFiltroV2Page, IRMSPage
    {
        /// <summary>
        /// Explicit implementation, reachable only through an IRMSPage reference; it stores nothing
        /// itself, so values set here appear in the page's ordinary BindingContext.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get { return base.BindingContext; }
            set { base.BindingContext = value; }
        }
    }
}

/*
 * Code-behind for a page whose controls are declared in XAML; it adds no behavior beyond its base
 * page.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemaAppPage : SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage, SyviRia.Dalberio.Views.Page.Interface.ITemaAppPage
    {
        /// <summary>
        /// InitializeComponent builds the controls declared in the page's XAML.
        /// </summary>
        public TemaAppPage() => InitializeComponent();
    }
}

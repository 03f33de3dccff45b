using SyviRia.Lib.Xamarin.Forms.View.Pages;

using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    /// <summary>
    /// Classe de keyboard overlap page
    /// </summary>   
    public class KeyboardOverlapPage : SOLRITRAContentPage
    {
        /// <summary>
        /// Declares no members of its own; every behaviour comes from SOLRITRAContentPage.
        /// </summary>
        public KeyboardOverlapPage()
        {
        }
    }
}

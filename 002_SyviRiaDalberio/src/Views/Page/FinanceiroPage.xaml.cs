/*
 * Code-behind for a view laid out in compiled XAML; its constructor only loads that markup.
 */
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SyviRia.Dalberio.Cross.ViewModel.Page;
using SyviRia.Dalberio.Cross.ViewModel.Page.Features;
using SyviRia.Lib.Xamarin.Forms.Cross.Config;
using SyviRia.Lib.Xamarin.Forms.Cross.Extensions;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Dalberio.Views.Cell;
using SyviRia.Dalberio.Views.Extension;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.Model.User;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinanceiroPage : BaseContentView, IFinanceiroPage, IRMSPage
    {
        #region Constructors
        public FinanceiroPage()
        {
            // Builds the XAML-declared controls; named elements are null until this runs, so any
            // further setup in this constructor must follow it.
            InitializeComponent();
        }
        #endregion
    }
}

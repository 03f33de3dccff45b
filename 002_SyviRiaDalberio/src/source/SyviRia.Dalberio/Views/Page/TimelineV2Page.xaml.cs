using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimelineV2Page : BaseContentView, ITimelineV2Page, IRMSPage
    {
        #region Constructors
        public TimelineV2Page()
        {
            // Builds the compiled XAML tree; controls are null until this runs.
            InitializeComponent();
        }
        #endregion

        #region Contract Properties (Must Implemented)

        /// <summary>
        /// Explicit implementation forwards to the inherited BindingContext, so bindings set
        /// through IRMSPage reach this view's own data context.
        /// </summary>
        object IRMSPage.BindingContext { get => base.BindingContext; set => base.BindingContext = value; }
        #endregion
    }
}

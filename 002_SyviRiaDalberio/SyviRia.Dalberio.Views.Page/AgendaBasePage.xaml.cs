/*
 * A XAML-compiled view whose code-behind only loads its markup and exposes its inherited binding
 * context through the IRMSPage interface.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Views.Page.Interface;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaBasePage : BaseContentView, IRMSPage, IAgendaBasePage
    {
        public AgendaBasePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards to the inherited property, so a context set through IRMSPage is the same one
        /// the XAML bindings read.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get { return base.BindingContext; }
            set { base.BindingContext = value; }
        }
    }
}

/*
 * Code-behind for a compiled XAML content view that only loads its markup and carries a nested
 * two-value enum beside the page interfaces it implements.
 */
using SyviRia.Dalberio.AzureSync;
using SyviRia.Dalberio.Extensions;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaTimelinePage : ContentView, IAgendaTimelinePage, IRMSPage
    {
        public AgendaTimelinePage()
        {
            // Builds the controls declared in the XAML, so named elements are usable only after
            // this call.
            InitializeComponent();
        }

        #region "IRMSPage"

        /// <summary>
        /// Nested type, so outside code names it through AgendaTimelinePage; Programados is 0 and
        /// Dia is 1 by default.
        /// </summary>
        public enum TipoConteudoSOLRITRAPage
        {
            Programados,
            Dia
        }

        #endregion

    }
}

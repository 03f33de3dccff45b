/*
 * A XAML-defined content view that gives its binding context through the IRMSPage interface and
 * can build its markup at runtime, then look up its named elements.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.View.Extention.Extention;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Lib.Xamarin.Common;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaFiltroProfessorPage : ContentView, IAgendaFiltroProfessorPage
    {
        /// <summary>
        /// Explicit implementation forwards to the view's own BindingContext, so code holding only
        /// the interface reads and sets the context Xamarin.Forms bindings use.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get => BindingContext;

            set => BindingContext = value;
        }

        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml (this, typeof(global::SyviRia.Dalberio.Views.Page.AgendaFiltroProfessorPage));
            // Lookup must follow LoadFromXaml, which creates the named elements; called earlier,
            // FindByName finds nothing and the fields stay null.
            page = this.FindByName<global::Xamarin.Forms.ContentView> ("page");
            SOLRITRADatePicker = this.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRABorderlessDatePicker> ("SOLRITRADatePicker");
        }
    }
}

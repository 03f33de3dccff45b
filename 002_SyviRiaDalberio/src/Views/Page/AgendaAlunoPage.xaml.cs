/*
 * Lets this XAML-compiled content view also act as an IAgendaAlunoPage and an IRMSPage.
 */
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Internal;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaAlunoPage : ContentView, IAgendaAlunoPage, IRMSPage
    {
        /// <summary>
        /// The explicit interface member reads and writes the view's own BindingContext, so a value
        /// assigned through IRMSPage reaches the view's bindings.
        /// </summary>
        object IRMSPage.BindingContext { get => base.BindingContext; set => base.BindingContext = value; }
    }
}

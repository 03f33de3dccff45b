/*
 * Hands an AgendaAlunoViewModel binding context a delegate that focuses the page's
 * SOLRITRADatePicker, so the view model can trigger the picker without referencing the view.
 */
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaAlunoPage : ContentView, IAgendaAlunoPage, IRMSPage
    {
        public AgendaAlunoPage()
        {
            InitializeComponent();

            // Runs on every binding-context change; contexts of any other type skip the
            // assignment.
            this.BindingContextChanged += (sender, e) =>
            {
                if (this.BindingContext is AgendaAlunoViewModel agendaAluno)
                {
                    agendaAluno.MostrarDataPicker = () =>
                    {
                        SOLRITRADatePicker.Focus();
                    };
                }
            };
        }
    }
}

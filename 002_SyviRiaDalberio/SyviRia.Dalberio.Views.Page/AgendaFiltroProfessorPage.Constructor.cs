/*
 * Lets the view model open the page's date picker: whenever the binding context becomes an
 * AgendaFiltroProfessorViewModel, its MostrarDataPicker action is set to focus that picker.
 */
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class AgendaFiltroProfessorPage : ContentView, IAgendaFiltroProfessorPage, IRMSPage
    {
        public AgendaFiltroProfessorPage()
        {
            InitializeComponent();
              
            BindingContextChanged += (a, b) =>
            {
                var vm = BindingContext as AgendaFiltroProfessorViewModel;

                // A null context or one of another type is ignored, so a view model bound earlier
                // keeps the action it was given.
                if (vm != null)
                {
                    vm.MostrarDataPicker =
                        () =>
                        {
                            SOLRITRADatePicker.Focus();
                        };
                }
            };
        }
    }
}

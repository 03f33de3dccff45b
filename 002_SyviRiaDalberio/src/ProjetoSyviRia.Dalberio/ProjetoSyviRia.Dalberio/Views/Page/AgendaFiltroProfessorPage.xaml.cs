using SyviRia.Dalberio.Config;
using SyviRia.Dalberio.CustomControlViews.CustumRenderer;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.View.MasterDetail;
using SyviRia.Lib.Xamarin.Forms.View.Page;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaFiltroProfessorPage : ContentView, IAgendaFiltroProfessorPage, IRMSPage
    {
        public AgendaFiltroProfessorPage()
        {
            InitializeComponent();
              
            BindingContextChanged += (a, b) =>
            {
                var vm = BindingContext as AgendaFiltroProfessorViewModel;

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

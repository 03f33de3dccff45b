using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlFilePath("Views/Page/AgendaFiltroProfessorPage.xaml")]
    public partial class AgendaFiltroProfessorPage : ContentView, IAgendaFiltroProfessorPage, IRMSPage
    {
    }
}

/*
 * Page whose XAML layout is compiled at build time, built on KeyboardOverlapPage and exposed
 * through IAgendaProfessorPage.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SyviRia.Lib.Xamarin.Forms;

using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaProfessorPage : KeyboardOverlapPage, IAgendaProfessorPage
    {
        public AgendaProfessorPage()
        {
            // Generated from the XAML, this builds the page's controls.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a page whose layout is defined in XAML and compiled at build time, implementing
 * a page interface.
 */
using SyviRia.Dalberio.Views.Page.Interface;

using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MsgPessoalFiltroProfessorPage : SOLRITRAContentPage, IMsgPessoalFiltroProfessorPage
    {
        public MsgPessoalFiltroProfessorPage()
        {
            // Loads the XAML-defined elements, so none of them exist before this call returns.
            InitializeComponent ();
        }
    }
}

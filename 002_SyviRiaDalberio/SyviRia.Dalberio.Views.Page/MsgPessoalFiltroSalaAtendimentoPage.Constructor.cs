/*
 * Supplies the parameterless constructor for this Xamarin.Forms page, which builds the page's
 * controls from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Data;
using SyviRia.Lib.Xamarin.Localization;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class MsgPessoalFiltroSalaAtendimentoPage : BaseContentPage, IMsgPessoalFiltroSalaAtendimentoPage
    {
        public MsgPessoalFiltroSalaAtendimentoPage()
        {
            // Loads the XAML layout and wires named elements to fields, so it must run before any
            // code touches them.
            InitializeComponent();
        }
    }
}

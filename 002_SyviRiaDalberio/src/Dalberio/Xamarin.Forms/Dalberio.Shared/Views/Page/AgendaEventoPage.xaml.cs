/*
 * A Xamarin.Forms content view whose layout comes from its build-time compiled XAML, offered to
 * callers through two page interfaces.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Model;
using SyviRia.Lib.Xamarin.Forms.Util;
using SyviRia.Dalberio.Common.Constants;
using SyviRia.Dalberio.Model.Nivel;
using SyviRia.Dalberio.Model.Notificacoes;
using SyviRia.Dalberio.Views.Page.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage
    {
        public AgendaEventoPage()
        {
            // Loads the XAML and sets named element fields, so it must run before any of them are
            // used.
            InitializeComponent();
        }
    }
}

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.ViewModel.Chat;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.Helpers;
using SyviRia.Lib.Xamarin.Data;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model.Configuration;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MsgPessoalFiltroSalaAtendimentoPage : BaseContentPage, IMsgPessoalFiltroSalaAtendimentoPage
    {
        public MsgPessoalFiltroSalaAtendimentoPage()
        {
            InitializeComponent();
        }
    }
}

/*
 * Describes a panel of IMsgPessoalPainelItem entries, derived from IRMSViewModelBaseMenu rather
 * than IRMSViewModelBase. It holds an observable list and a current item, plus search, paging,
 * refresh, cancel, delete and send members as read-only commands with settable flags. A
 * conversation can be opened from a panel item or from a NotificationMsgPessoalDTO, both through
 * awaitable methods. RefreshComponents, LoadingPainel and LongClickedItem run synchronously.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface IMsgPessoalPainelViewModel : IRMSViewModelBaseMenu
    {
        IMsgPessoalPainelItem MsgPessoalPainel { get; set; }
        ObservableCollection<IMsgPessoalPainelItem> LstMsgPessoalPainel { get; set; }
        string SearchParameter { get; set; }
        ICommand SearchCommand { get; }
        /// <summary>
        /// Get-only, so callers read it but cannot assign it through this contract.
        /// </summary>
        bool IsItemSelected { get; }
        ICommand RefreshCommand { get; }
        ICommand CancelarCommand { get; }
        ICommand ExcluirCommand { get; }
        bool Excluding { get; set; }
        void RefreshComponents();
        bool IsLoadingMsgPessoalPainel { get; set; }
        void LongClickedItem(IMsgPessoalPainelItem item);
        bool IsEnviarMensagem { get; set; }
        bool BottomBarVisible { get; set; }
        ICommand LoadMoreCommand { get; }
        ICommand EnviarMensagemCommand { get; }
        bool LoadMoreExecuting { get; set; }
        Task OpenConversaUsuario(IMsgPessoalPainelItem usuarioSelected);
        /// <summary>
        /// Both parameters are optional: a bare call passes false and null, so inicializaLista must
        /// be passed as true explicitly.
        /// </summary>
        Task CarregaListaOnline(bool inicializaLista = false, string searchPattern = null);
        void LoadingPainel();
        Task OpenConversaUsuarioFromNotifyAsync(NotificationMsgPessoalDTO notifyMsgPessoal);
    }
}

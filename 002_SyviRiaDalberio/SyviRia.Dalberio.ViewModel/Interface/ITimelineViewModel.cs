/*
 * Declares the timeline contract on IRMSViewModelBaseMenu. Awaitable operations cover messages,
 * context messages, notifications, banners and individual messages, alongside collections of
 * banners, messages and dependents. It also holds selection state for a message and an IUsuario,
 * plus read-only commands for refresh, search, dependents, navigation and loading more. Paging
 * uses Take, Skip, LoadMoreExecuting and IsLoadMoreEnabled, with IsLogin and SetAlreadyBind as
 * further switches.
 */
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface ITimelineViewModel : IRMSViewModelBaseMenu
    {
        /// <summary>
        /// Both parameters are optional, so a bare call passes true and false.
        /// </summary>
        Task SyncMessages(bool carregaNotificacoes = true, bool isLogin = false);
        /// <summary>
        /// Returns a SOLRITRAWebServiceBaseReturn the caller can inspect, while SyncMessages
        /// returns a bare Task.
        /// </summary>
        Task<SyviRia.Lib.Xamarin.Service.SOLRITRAWebServiceBaseReturn> SyncContextMessages(bool isLogin = false);
        Task CarregaNotificacoes();
        Task CarregaBanners();
        Task <SyviRia.Lib.Xamarin.Service.SOLRITRAWebServiceBaseReturn> SyncMensagenIndividual();
        Task PushMensagenIndividual();
        Task InitialLoad();
        /// <summary>
        /// Banners and Dependentes are plain Lists, while Mensagens is an ObservableCollection that
        /// raises change events for bound views.
        /// </summary>
        List<IBannerViewModel> Banners { get; set; }
        ObservableCollection<IMensagemIndividualViewModel> Mensagens { get; set; }
        IMensagemIndividualViewModel SelectedMensagemIndividual { get; set; }
        IUsuario SelectedDependente { get; set; }
        ICommand RefreshCommand { get; }
        ICommand SearchCommand { get; }
        ICommand ShowSearchCommand { get; }
        string SearchParameter { get; set; }
        /// <summary>
        /// Returns a Task here, whereas the LongClickedItem on IMsgPessoalPainelViewModel is void.
        /// </summary>
        Task LongClickedItem(IMensagemIndividualViewModel vm);
        bool IsLoadingTimeline { get; set; }
        void RefreshMessage();
        bool IsMultipleSelect { get; set; }

        bool IsVerTodosLabelVisible { get; set; }
        ICommand SelectedDependenteCommand { get; }
        ICommand NavigateToMessageCommand { get; }
        /// <summary>
        /// Settable int pair with no bounds stated in the contract, so any range check belongs to
        /// the implementer.
        /// </summary>
        int Take { get; set; }
        int Skip { get; set; }
        ICommand LoadMoreCommand { get; }
        void SetAlreadyBind(bool alreadyBind = false);
        bool LoadMoreExecuting { get; set; }
        bool IsLoadMoreEnabled { get; set; }
        bool IsLogin { get; set; }
        List<IUsuario> Dependentes { get; set; }
    }
}

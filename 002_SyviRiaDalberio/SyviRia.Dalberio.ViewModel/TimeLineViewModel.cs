/*
 * Holds the earlier notification timeline. CategoriaViewModel and BannerViewModel are small
 * bindable rows, and TimeLineViewModel lists notifications stored on the device in pages of Take
 * rows starting at Skip. Syncing is delegated to the ITimelineV2ViewModel service.
 * CarregaNotificacoes then reads the local store for the chosen dependent, or for all dependents
 * plus the logged user, applies the search text in memory, and either replaces the list (Skip 0)
 * or appends to it. Dependent, search, see-all and refresh changes reset Skip to 0 before
 * reloading, while LoadMore advances Skip by Take.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Categoria de notificação na lista (nome, cor e imagem) e o destaque de item selecionado.
    /// </summary>
    public class CategoriaViewModel : BaseViewModel, ICategoriaViewModel
    {
        private ICategoria _categoria;
        private bool _isSelected;
        /// <summary>
        /// Rows start with white as their highlight colour.
        /// </summary>
        private Color _selectedColor = Color.White;

        public ICategoria Categoria
        {
            get => _categoria;
            set { _categoria = value; RaisePropertyChanged(nameof(Categoria)); }
        }

        public virtual bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; RaisePropertyChanged(nameof(IsSelected)); }
        }

        public Color SelectedColor
        {
            get => _selectedColor;
            set { _selectedColor = value; RaisePropertyChanged(nameof(SelectedColor)); }
        }
    }

    /// <summary>
    /// Banner da timeline; o toque abre o link do banner.
    /// </summary>
    public class BannerViewModel : IBannerViewModel
    {
        public BannerDTO Banner { get; set; }

        /// <summary>
        /// A new command is built on every read. The tap parameter is used when it is a BannerDTO,
        /// otherwise the row's own banner; a null banner passes a null link.
        /// </summary>
        public ICommand BannerTapCommand => new Command(banner =>
            TimelineV2ViewModel.AbreLinkBanner((banner as BannerDTO ?? Banner)?.Link));
    }

    /// <summary>
    /// Timeline de notificações da versão anterior (lista, banners, pesquisa e seleção múltipla), sobre as
    /// notificações guardadas no aparelho.
    /// </summary>
    public class TimeLineViewModel : BaseViewModel, ITimelineViewModel
    {
        /// <summary>
        /// Bound list; CarregaNotificacoes replaces the whole collection when Skip is 0 and appends
        /// to it otherwise.
        /// </summary>
        private ObservableCollection<IMensagemIndividualViewModel> _mensagens = new ObservableCollection<IMensagemIndividualViewModel>();
        private List<IBannerViewModel> _banners = new List<IBannerViewModel>();
        private IMensagemIndividualViewModel _selectedMensagemIndividual;
        private IUsuario _selectedDependente;
        private string _searchParameter;
        private bool _isLoadingTimeline;
        private bool _isMultipleSelect;
        private bool _isVerTodosLabelVisible;
        private bool _loadMoreExecuting;
        /// <summary>
        /// Starts enabled so the first LoadMore can run before any page has been counted.
        /// </summary>
        private bool _isLoadMoreEnabled = true;
        private List<IUsuario> _dependentes;

        public TimeLineViewModel() : base()
        {
            // Page size shared by CarregaNotificacoes and LoadMore.
            Take = 20;
        }

        #region Propriedades

        public ObservableCollection<IMensagemIndividualViewModel> Mensagens
        {
            get => _mensagens;
            set { _mensagens = value; RaisePropertyChanged(nameof(Mensagens)); }
        }

        public List<IBannerViewModel> Banners
        {
            get => _banners;
            set { _banners = value; RaisePropertyChanged(nameof(Banners)); }
        }

        /// <summary>Tocar numa notificação abre a notificação.</summary>
        public virtual IMensagemIndividualViewModel SelectedMensagemIndividual
        {
            get => _selectedMensagemIndividual;
            // Assigning a non-null notification navigates to it at once through
            // NavigateToMessageCommand; assigning null only clears the selection.
            set
            {
                _selectedMensagemIndividual = value;
                RaisePropertyChanged(nameof(SelectedMensagemIndividual));
                if (value != null)
                    NavigateToMessageCommand.Execute(value);
            }
        }

        public IUsuario SelectedDependente
        {
            get => _selectedDependente;
            set { _selectedDependente = value; RaisePropertyChanged(nameof(SelectedDependente)); }
        }

        public List<IUsuario> Dependentes
        {
            // Falls back to the settings' dependents while no list has been assigned here.
            get => _dependentes ?? Settings?.Dependentes;
            set { _dependentes = value; RaisePropertyChanged(nameof(Dependentes)); }
        }

        public string SearchParameter
        {
            get => _searchParameter;
            set { _searchParameter = value; RaisePropertyChanged(nameof(SearchParameter)); }
        }

        public bool IsLoadingTimeline
        {
            get => _isLoadingTimeline;
            set { _isLoadingTimeline = value; RaisePropertyChanged(nameof(IsLoadingTimeline)); }
        }

        public virtual bool IsMultipleSelect
        {
            get => _isMultipleSelect;
            set { _isMultipleSelect = value; RaisePropertyChanged(nameof(IsMultipleSelect)); }
        }

        public bool IsVerTodosLabelVisible
        {
            get => _isVerTodosLabelVisible;
            set { _isVerTodosLabelVisible = value; RaisePropertyChanged(nameof(IsVerTodosLabelVisible)); }
        }

        public bool LoadMoreExecuting
        {
            get => _loadMoreExecuting;
            set { _loadMoreExecuting = value; RaisePropertyChanged(nameof(LoadMoreExecuting)); }
        }

        public bool IsLoadMoreEnabled
        {
            get => _isLoadMoreEnabled;
            set { _isLoadMoreEnabled = value; RaisePropertyChanged(nameof(IsLoadMoreEnabled)); }
        }

        public bool IsLogin { get; set; }

        public int Take { get; set; }

        public int Skip { get; set; }

        #endregion

        #region Comandos

        /// <summary>
        /// These commands are created anew on every read rather than cached.
        /// </summary>
        public ICommand RefreshCommand => new Command(async () => await VerTodos());

        public ICommand SearchCommand => new Command(async () => await Pesquisa());

        public ICommand ShowSearchCommand => new Command(async () => await NavigateToSearch());

        public ICommand LoadMoreCommand => new Command(async () => await LoadMore());

        /// <summary>
        /// Choosing a dependent restarts paging from the first page and shows the see-all label,
        /// which VerTodos later hides.
        /// </summary>
        public ICommand SelectedDependenteCommand => new Command(async item =>
        {
            SelectedDependente = item as IUsuario;
            IsVerTodosLabelVisible = SelectedDependente != null;
            Skip = 0;
            await CarregaNotificacoes();
        });

        public ICommand NavigateToMessageCommand => new Command(async item =>
        {
            // No navigation happens while multiple selection is active. After the push, the
            // backing field is cleared directly, without raising a property change.
            if (item is IMensagemIndividualViewModel mensagem && !IsMultipleSelect)
            {
                await PageContext.PushAsync<IMessagePage, IMessageViewModel>(vm => vm.MsgIndividual = mensagem);
                _selectedMensagemIndividual = null;
            }
        });

        #endregion

        #region Carga

        /// <summary>
        /// Banners are loaded before the messages are synced.
        /// </summary>
        public virtual async Task InitialLoad()
        {
            await CarregaBanners();
            await SyncMessages();
        }

        /// <summary>Sincroniza as notificações (API cloud) e recarrega a lista.</summary>
        public virtual async Task SyncMessages(bool carregaNotificacoes = true, bool isLogin = false)
        {
            IsLogin = isLogin;
            await SyncContextMessages(isLogin);
            // With carregaNotificacoes false, the sync runs but the list is not rebuilt.
            if (carregaNotificacoes)
                await CarregaNotificacoes();
        }

        public virtual async Task<SOLRITRAWebServiceBaseReturn> SyncContextMessages(bool isLogin = false)
        {
            return await SyncMensagenIndividual();
        }

        public virtual async Task<SOLRITRAWebServiceBaseReturn> SyncMensagenIndividual()
        {
            // Errors come back as an unsuccessful result carrying the exception rather than being
            // thrown; the loading flag is cleared in finally either way.
            try
            {
                IsLoadingTimeline = true;
                await SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>().AtualizaMensagensAsync(null);
                return new SOLRITRAWebServiceBaseReturn { Success = true, StatusCode = System.Net.HttpStatusCode.OK };
            }
            catch (Exception ex)
            {
                return new SOLRITRAWebServiceBaseReturn { Success = false, Message = ex.Message, Exception = ex };
            }
            finally
            {
                IsLoadingTimeline = false;
            }
        }

        public virtual async Task PushMensagenIndividual()
        {
            Skip = 0;
            await CarregaNotificacoes();
        }

        /// <summary>Lista as notificações guardadas (do dependente escolhido, ou de todos) a partir de <see cref="Skip"/>.</summary>
        public virtual Task CarregaNotificacoes()
        {
            // With no dependent chosen, the query covers all dependents plus the logged user's
            // code, which is null when there is no user.
            var usuarios = SelectedDependente != null
                ? new List<string> { SelectedDependente.CodUsuario }
                : (Settings.Dependentes ?? new List<IUsuario>()).Select(d => d.CodUsuario).Append(Settings.Usuario?.CodUsuario).ToList();

            var lidas = SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>()
                .GetMensagens(Config.GUID, usuarios, Skip, Take)
                .ToList();

            // The search text filters subject and body case-insensitively after the page is read,
            // so a page can show fewer than Take rows while more remain in the store.
            var mensagens = lidas
                .Where(m => string.IsNullOrWhiteSpace(SearchParameter)
                            || (m.Assunto ?? string.Empty).IndexOf(SearchParameter, StringComparison.OrdinalIgnoreCase) >= 0
                            || (m.Texto ?? string.Empty).IndexOf(SearchParameter, StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(ParaViewModel)
                .ToList();

            if (Skip == 0)
                Mensagens = new ObservableCollection<IMensagemIndividualViewModel>(mensagens);
            else
                foreach (var mensagem in mensagens)
                    Mensagens.Add(mensagem);

            // More pages are assumed while a raw page comes back full. Example: with Take 20, a
            // read of 20 rows keeps LoadMore enabled, while 13 rows disables it.
            IsLoadMoreEnabled = lidas.Count >= Take;
            // All work above is synchronous; the method returns an already completed task.
            return Task.CompletedTask;
        }

        private IMensagemIndividualViewModel ParaViewModel(MensagemNotif m)
        {
            // Each notification gets a fresh row view model. It is converted and categorised
            // through TimelineV2ViewModel's static helpers and given the current multi-select
            // mode.
            var vm = SOLRITRADependencyResolver.Container.GetService<IMensagemIndividualViewModel>();
            vm.Mensagem = TimelineV2ViewModel.ParaMensagemIndividual(m);
            vm.MensagemLida = m.MensagemLida;
            vm.IsMultipleSelect = IsMultipleSelect;
            vm.Categoria = TimelineV2ViewModel.Categoria(m.IdCategoria, m.CodColigada, m.CodFilial, m.NivelEnsino);
            return vm;
        }

        public virtual async Task CarregaBanners()
        {
            var usuario = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>().GetUsuarioLogadoDTO();
            // Without a logged user the banners stay as they were.
            if (usuario == null)
                return;

            var banners = await SOLRITRADependencyResolver.Container.GetService<IBannerService>().GetBanners(Settings.Parametros?.UrlEducaMobile,
                usuario.CodColigada, usuario.CodFilial, usuario.NivelEnsino, Config.GUID, usuario);
            Banners = banners.Select(b => (IBannerViewModel)new BannerViewModel { Banner = b }).ToList();
        }

        public virtual async Task LoadMore()
        {
            // Ignored while a page is loading or after the last page. Skip advances before the
            // read; for example, 0 becomes 20 for the second page.
            if (LoadMoreExecuting || !IsLoadMoreEnabled)
                return;

            LoadMoreExecuting = true;
            Skip += Take;
            await CarregaNotificacoes();
            LoadMoreExecuting = false;
        }

        /// <summary>Volta a mostrar todas as notificações (sem dependente nem pesquisa).</summary>
        public virtual async Task VerTodos()
        {
            // Clears both the dependent and the search text before reloading from the first page.
            SelectedDependente = null;
            SearchParameter = null;
            IsVerTodosLabelVisible = false;
            Skip = 0;
            await CarregaNotificacoes();
        }

        public void RefreshMessage()
        {
            Skip = 0;
            // CarregaNotificacoes completes synchronously, so the list is reloaded before this
            // method returns even though the task is discarded.
            _ = CarregaNotificacoes();
        }

        private async Task Pesquisa()
        {
            Skip = 0;
            IsVerTodosLabelVisible = !string.IsNullOrWhiteSpace(SearchParameter);
            await CarregaNotificacoes();
        }

        public void SetAlreadyBind(bool alreadyBind = false)
        {
            // Paging restarts only when the page has not been bound yet.
            if (!alreadyBind)
                Skip = 0;
        }

        #endregion

        #region Navegação

        public virtual async Task NavigateToSearch()
        {
            await PageContext.PushAsync<ISearchTabbedPage, ISearchViewModel>();
        }

        public virtual async Task NavigateToMultiSelect(IMensagemIndividualViewModel item)
        {
            // The multi-select page receives the same collection instance and starts with the
            // long-pressed item selected.
            await PageContext.PushAsync<IMultiSelectPage, IMultiSelectViewModel>(vm =>
            {
                vm.Mensagens = Mensagens;
                vm.SelectedMensagemIndividual = item;
            });
        }

        public async Task LongClickedItem(IMensagemIndividualViewModel vm)
        {
            if (vm != null)
                await NavigateToMultiSelect(vm);
        }

        /// <summary>Ao sair da tela: sem seleção múltipla.</summary>
        public virtual void OnPop()
        {
            // Leaving the screen drops multiple selection and clears the selection field without
            // raising a change.
            IsMultipleSelect = false;
            _selectedMensagemIndividual = null;
        }

        #endregion
    }
}

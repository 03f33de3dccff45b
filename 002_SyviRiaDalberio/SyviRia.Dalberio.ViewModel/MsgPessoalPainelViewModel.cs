/*
 * Runs a paged message panel screen. It loads conversation and announcement entries from a remote
 * service into an observable list, lets the user search it, select entries by long press and
 * delete them, and opens a conversation page or a recipient-filter page. Every load goes through
 * CarregaListaOnline. When PermiteEnviarMensagemSalaAtendimento is true it calls the
 * attendance-room service through GetMensagensPainel; otherwise it fetches "Mensagens/Paineis"
 * through GetPainelData and merges the rows into LstMsgPessoalPainel. The fields _pagePainel,
 * _buscarMensagens and _lstCache carry paging, more-pages and pre-search state between these
 * calls. The per-item IsSeleted flag feeds RefreshComponents, which switches delete mode, the send
 * button and the bottom bar.
 */
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Holds the list, paging cursor, search snapshot and selection-driven UI flags for the panel,
    /// and the commands bound to them.
    /// </summary>
    public class MsgPessoalPainelViewModel : MsgPessoalBaseViewModel, IMsgPessoalPainelViewModel
    {
        /// <summary>
        /// Backing store for LstMsgPessoalPainel. The property getter creates it empty on first
        /// read, so this field stays null only until the list is first touched.
        /// </summary>
        private ObservableCollection<IMsgPessoalPainelItem> _lstMsgPessoalPainel;
        /// <summary>
        /// One-based page number for the next non-search request. InitLista resets it to 1, and it
        /// advances by one only after a page reports hasNext. Example: it starts at 1; the first
        /// page answers hasNext true, so it becomes 2 and the next LoadMore asks for page=2.
        /// </summary>
        private int _pagePainel = 1;
        /// <summary>
        /// Page size for normal loads. A search sends page 1 with size 30 through locals and never
        /// changes this field.
        /// </summary>
        private int _pageSize = 10;

        public override Type VMType
        {
            get { return typeof(IMsgPessoalPainelViewModel); }
        }

        private string _searchParameter;

        /// <summary>
        /// Clearing a non-empty search box restores the full list. chk is computed from the old
        /// value before the assignment. Example: "JOAO SILVA" to "" sets chk true and runs
        /// RefreshCommand (VerTodos); "" to "" or "abc" to "abcd" does not. The refresh starts
        /// before the change notification is raised.
        /// </summary>
        public string SearchParameter { get => _searchParameter; set { var chk = !string.IsNullOrEmpty(_searchParameter) && string.IsNullOrEmpty(value); _searchParameter = value; if (chk) RefreshCommand.Execute(null); RaisePropertyChanged(nameof(SearchParameter)); } }

        /// <summary>
        /// True while at least one entry is selected. Only RefreshComponents sets it, and LoadMore
        /// refuses to page while it is true.
        /// </summary>
        public bool Excluding { get => _excluding; set { _excluding = value; RaisePropertyChanged(nameof(Excluding)); } }

        private bool _excluding;

        /// <summary>
        /// Cached service instance, created and initialised on the first read of
        /// AtendimentoService. Excluir reads this field directly rather than the property.
        /// </summary>
        private IMensagensPessoaisAtendimentoService _atendimentoService;

        private bool _isLoadingMsgPessoalPainel;

        /// <summary>
        /// Drives the loading indicator around the first load in BeforeBinding and around a search.
        /// </summary>
        public bool IsLoadingMsgPessoalPainel { get => _isLoadingMsgPessoalPainel; set { _isLoadingMsgPessoalPainel = value; RaisePropertyChanged(nameof(IsLoadingMsgPessoalPainel)); } }

        private bool _isEnviarMensagem;

        private bool _bottomBarVisible;

        /// <summary>
        /// Backing field for LoadMoreExecuting. It is true while CarregaListaOnline works on a list
        /// that already had entries, and the finally block there resets it.
        /// </summary>
        private bool _loadMoreExecuting;

        /// <summary>
        /// Loads the first page only once per binding cycle. The _loadingPainel guard is set after
        /// the load finishes, so later bindings skip reloading until LoadingPainel() clears it. As
        /// async void, callers cannot await the load.
        /// </summary>
        public override async void BeforeBinding()
        {
            base.BeforeBinding();
            if (!_loadingPainel)
            {
                InitLista();
                IsLoadingMsgPessoalPainel = true;
                await CarregaListaOnline();
                IsLoadingMsgPessoalPainel = false;
                _loadingPainel = true;
            }
        }

        /// <summary>
        /// Backing field for HasSearchResult. Search sets it true after showing results, and
        /// VerTodos sets it false.
        /// </summary>
        private bool _hasSearchResult;

        private ICommand _searchCommand;

        private ICommand _refreshCommand;

        private ICommand _cancelarCommand;

        private ICommand _excluirCommand;

        private ICommand _loadMoreCommand;

        /// <summary>
        /// Resolves the service from the container on first access and calls InitService with the
        /// configured URL, which is null if Settings or Parametros is null. Later reads return the
        /// same cached instance without calling InitService again.
        /// </summary>
        public IMensagensPessoaisAtendimentoService AtendimentoService
        {
            get
            {
                if (_atendimentoService != null)
                {
                    return _atendimentoService;
                }

                _atendimentoService = SOLRITRADependencyResolver.Container.GetService<IMensagensPessoaisAtendimentoService>();
                _atendimentoService.InitService(Settings?.Parametros?.UrlEducaMobile);
                return _atendimentoService;
            }
        }

        /// <summary>
        /// The getter creates an empty collection lazily without raising a change. The setter swaps
        /// in a whole new collection and notifies, which GetMensagensPainel relies on when it
        /// replaces rather than appends.
        /// </summary>
        public ObservableCollection<IMsgPessoalPainelItem> LstMsgPessoalPainel
        {
            get => _lstMsgPessoalPainel ?? (_lstMsgPessoalPainel = new ObservableCollection<IMsgPessoalPainelItem>());
            set
            {
                _lstMsgPessoalPainel = value;
                RaisePropertyChanged(nameof(LstMsgPessoalPainel));
            }
        }

        public IMsgPessoalPainelItem MsgPessoalPainel { get; set; }

        /// <summary>
        /// Recomputed on every read by counting selected entries, and never raised as a changed
        /// property, so bindings must not depend on it updating.
        /// </summary>
        public bool IsItemSelected
        {
            get
            {
                return IsItemSelectedCount() > 0;
            }
        }

        /// <summary>
        /// Returns 0 for a null or empty list; otherwise it counts IsSeleted entries. Example: 5
        /// entries with 2 selected gives 2.
        /// </summary>
        private int IsItemSelectedCount()
        {
            return _lstMsgPessoalPainel != null && _lstMsgPessoalPainel.Count > 0 ? _lstMsgPessoalPainel.Count(x => x.IsSeleted) : 0;
        }

        /// <summary>
        /// Starts from the base permission. Only when that is true, the user holds at least one of
        /// the three access flags, and the local users database file exists is the result replaced
        /// by the narrower check. Example: base true, IsAlunoAndAccess true, file present,
        /// ValidaAcessoAlunoResponsavel false, not a professor and no room access gives false. If
        /// the file is missing, the base result stands.
        /// </summary>
        protected override bool EnviarMensagemAccess()
        {
            var avaliarAcesso = base.EnviarMensagemAccess();
            if (avaliarAcesso)
            {
                if (IsAlunoAndAccess || IsResponsavelAndAccess || IsPermiteEnviarMensagemSalaAtendimentoAccess)
                {
                    // The database path joins the device's SQLite folder with the local users
                    // database name.
                    var localDatabase = Path.Combine(SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().GetSQLitePath(), DalberioConstants.LocalUsersDataBaseName);
                    if (File.Exists(localDatabase))
                    {
                        avaliarAcesso = ValidaAcessoAlunoResponsavel() || UsuarioIsProfessor() || IsPermiteEnviarMensagemSalaAtendimentoAccess;
                    }
                }
            }
            return avaliarAcesso;
        }

        /// <summary>
        /// Returns true only when the local data reports IsTurmaDiscProfessor and the user is a
        /// student with IsAlunoAndAccess or a responsible with IsResponsavelAndAccess; the student
        /// check runs first. When IsTurmaDiscProfessor is false it clears both access flags as a
        /// side effect. That changes which options EnviarMensagemCommand offers afterwards.
        /// </summary>
        private bool ValidaAcessoAlunoResponsavel()
        {
            bool permitido = false;
            var msgTurmaDiscProfessorData = SOLRITRADependencyResolver.Container.GetService<IMsgTurmaDiscProfessorDataAccess>();
            if (msgTurmaDiscProfessorData.IsTurmaDiscProfessor())
            {
                if (UsuarioIsAluno())
                {
                    permitido = IsAlunoAndAccess;
                }

                if (!permitido && UsuarioIsResponsavel())
                {
                    permitido = IsResponsavelAndAccess;
                }
            }
            else
            {
                IsAlunoAndAccess = false;
                IsResponsavelAndAccess = false;
            }
            return permitido;
        }

        /// <summary>
        /// The order matters: Excluding is set first because IsEnviarMensagem depends on it.
        /// Example: one entry selected gives Excluding true, IsEnviarMensagem false and the bar
        /// visible. No entries selected with send access gives Excluding false, IsEnviarMensagem
        /// true and the bar visible. No selection and no access hides the bar.
        /// </summary>
        public void RefreshComponents()
        {
            Excluding = IsItemSelected;
            IsEnviarMensagem = !Excluding && EnviarMensagemAccess();
            BottomBarVisible = Excluding || IsEnviarMensagem;
        }

        /// <summary>
        /// A long press toggles the entry's selection; a null item is ignored. The bars are then
        /// recomputed, so the first selected entry enters delete mode and unselecting the last one
        /// leaves it.
        /// </summary>
        public void LongClickedItem(IMsgPessoalPainelItem item)
        {
            if (item != null)
            {
                var chk = !item.IsSeleted;
                item.IsSeleted = chk;
                RefreshComponents();
            }
        }

        public bool IsEnviarMensagem
        {
            get => _isEnviarMensagem;
            set
            {
                _isEnviarMensagem = value;
                RaisePropertyChanged(nameof(IsEnviarMensagem));
            }
        }

        public bool BottomBarVisible
        {
            get => _bottomBarVisible;
            set
            {
                _bottomBarVisible = value;
                RaisePropertyChanged(nameof(BottomBarVisible));
            }
        }

        public bool LoadMoreExecuting
        {
            get { return _loadMoreExecuting; }
            set
            {
                _loadMoreExecuting = value;
                RaisePropertyChanged(nameof(LoadMoreExecuting));
            }
        }

        /// <summary>
        /// Plain flag without change notification. In this class only LoadMore reads it, to stop
        /// paging while search results are shown.
        /// </summary>
        public bool HasSearchResult { get => _hasSearchResult; set => _hasSearchResult = value; }

        /// <summary>
        /// Builds attendance parameters from the logged-in user only for room entries; for other
        /// entries ParametrosAtendimento stays null. It then pushes the conversation page and
        /// initialises its view model from the selected entry, with an empty recipient list and a
        /// hidden bottom bar.
        /// </summary>
        public virtual async Task OpenConversaUsuario(IMsgPessoalPainelItem usuarioSelected)
        {
            MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO = null;
            if (usuarioSelected.SalaAtendimento != null)
            {
                var usuario = GetUsuario();
                parametrosAtendimentoDTO = new MsgPessoalParametrosAtendimentoDTO
                {
                    CodColigada = usuario.CodColigada,
                    CodFilial = usuario.CodFilial,
                    CodTipoCurso = usuario.NivelEnsino,
                    UsuarioLogado = usuario,
                    SalaAtendimento = usuarioSelected.SalaAtendimento
                };
            }

            await PageContext.PushAsync<IMsgPessoalConversaPage, IMsgPessoalConversaViewModel>((vm) =>
            {
                vm.CodUsrConversa = usuarioSelected.CodUsuario;
                vm.NomeUsrConversa = usuarioSelected.Nome;
                vm.ImagemUsrConversa = usuarioSelected.Imagem;
                vm.Assunto = usuarioSelected.Assunto;
                vm.LstDestinatarios = new ObservableCollection<IMsgPessoalDestinatarioItem>();
                vm.BottomBarVisible = false;
                vm.ParametrosAtendimento = parametrosAtendimentoDTO;
            });
        }

        /// <summary>
        /// Each command is created once on first read and reused on later reads.
        /// </summary>
        public ICommand SearchCommand => _searchCommand ?? (_searchCommand = new Command(() => Search()));

        /// <summary>
        /// Refresh runs VerTodos, which restores the pre-search list or reloads from page 1.
        /// </summary>
        public virtual ICommand RefreshCommand => _refreshCommand ?? (_refreshCommand = new Command(async () => await VerTodos()));

        public virtual ICommand CancelarCommand => _cancelarCommand ?? (_cancelarCommand = new Command(CancelExcluding));

        public virtual ICommand ExcluirCommand => _excluirCommand ?? (_excluirCommand = new Command(async () => await Excluir()));

        public virtual ICommand LoadMoreCommand => _loadMoreCommand ?? (_loadMoreCommand = new Command(async () => await LoadMore()));

        /// <summary>
        /// When true, EnviarMensagemCommand returns at once; the command sets it back to false
        /// after it finishes.
        /// </summary>
        private bool _internalBusy;

        private ICommand _enviarMensagemCommand;

        /// <summary>
        /// Tells the room-service path whether more pages may be fetched. InitLista and Search set
        /// it true, and GetMensagensPainel sets it to the service's hasNext. CarregaListaOnline
        /// exits early on that path when it is false.
        /// </summary>
        private bool _buscarMensagens;

        /// <summary>
        /// Snapshot of the list taken just before a search, so VerTodos can put the earlier entries
        /// back. The constructor creates it, so it is never null.
        /// </summary>
        private List<IMsgPessoalPainelItem> _lstCache;

        /// <summary>
        /// Once-per-binding guard for the initial load in BeforeBinding, cleared by LoadingPainel.
        /// </summary>
        private bool _loadingPainel;

        /// <summary>
        /// Picks the destination page from three flags, read once at the start. Professor plus
        /// student/responsible shows a sheet with professor and student/responsible options, plus
        /// atendente when allowed. Professor with room access shows student/responsible and
        /// atendente. Professor alone goes straight to the user filter. Student/responsible shows
        /// professor, plus atendente when allowed. Room access alone shows only atendente.
        /// Cancelling returns a value that matches no caption, so nothing is pushed.
        /// </summary>
        public ICommand EnviarMensagemCommand => _enviarMensagemCommand ?? (_enviarMensagemCommand = new Command(async () =>
        {
            if (_internalBusy)
            {
                return;
            }
            var isProfessorAction = IsProfessorAndAccess;
            var isAlunoResponsavelAction = IsAlunoAndAccess || IsResponsavelAndAccess;
            var isFalarSalaAtendimentoAction = IsPermiteEnviarMensagemSalaAtendimentoAccess;
            if (isProfessorAction && isAlunoResponsavelAction)
            {
                var buttonsToAction = new List<string>() { SOLRITRATranslator.Instance["SEduCaptionEnviarProfessor"], SOLRITRATranslator.Instance["SEduCaptionEnviarAlunoResp"] };
                if (isFalarSalaAtendimentoAction)
                {
                    buttonsToAction.Add(SOLRITRATranslator.Instance["SEduCaptionFalarComAtendente"]);
                }

                // The chosen button is identified by comparing it with translated captions, so the
                // captions must differ from each other in every language.
                var actionByUser = await Application.Current.MainPage.DisplayActionSheet(SOLRITRATranslator.Instance["SEduCaptionEnviarMsgPara"], SOLRITRATranslator.Instance["SEduCaptionCancelar"], null, buttonsToAction.ToArray());
                if (actionByUser == SOLRITRATranslator.Instance["SEduCaptionEnviarProfessor"])
                {
                    await PageContext.PushAsync<IMsgPessoalFiltroProfessorPage, IMsgPessoalFiltroProfessorViewModel>((vm) =>
                    {
                    });
                }
                else if (actionByUser == SOLRITRATranslator.Instance["SEduCaptionEnviarAlunoResp"])
                {
                    await PageContext.PushAsync<IMsgPessoalFiltroUsuarioPage, IMsgPessoalFiltroUsuarioViewModel>((vm) =>
                    {
                        // Recipient checkboxes are shown only for the kinds the user may send to,
                        // and no announcement subject is preset.
                        vm.IsVisibleCheckedAluno = PermiteEnviarAluno();
                        vm.IsVisibleCheckedPais = PermiteEnviarPais();
                        vm.IsVisibleCheckedRespAcad = PermiteEnviarRespAcademico();
                        vm.IsVisibleCheckedRespFin = PermiteEnviarRespFinanceiro();
                        vm.AssuntoComunicadoEnviado = null;
                    });
                }
                else if (isFalarSalaAtendimentoAction && actionByUser == SOLRITRATranslator.Instance["SEduCaptionFalarComAtendente"])
                {
                    await PageContext.PushAsync<IMsgPessoalFiltroSalaAtendimentoPage, IMsgPessoalFiltroSalaAtendimentoViewModel>((vm) =>
                    {
                    });
                }
            }
            else if (isProfessorAction && isFalarSalaAtendimentoAction)
            {
                var buttonsToAction = new List<string>() { SOLRITRATranslator.Instance["SEduCaptionEnviarAlunoResp"], SOLRITRATranslator.Instance["SEduCaptionFalarComAtendente"] };
                var actionByUser = await Application.Current.MainPage.DisplayActionSheet(SOLRITRATranslator.Instance["SEduCaptionEnviarMsgPara"], SOLRITRATranslator.Instance["SEduCaptionCancelar"], null, buttonsToAction.ToArray());
                if (actionByUser == SOLRITRATranslator.Instance["SEduCaptionEnviarAlunoResp"])
                {
                    await PageContext.PushAsync<IMsgPessoalFiltroUsuarioPage, IMsgPessoalFiltroUsuarioViewModel>((vm) =>
                    {
                        vm.IsVisibleCheckedAluno = PermiteEnviarAluno();
                        vm.IsVisibleCheckedPais = PermiteEnviarPais();
                        vm.IsVisibleCheckedRespAcad = PermiteEnviarRespAcademico();
                        vm.IsVisibleCheckedRespFin = PermiteEnviarRespFinanceiro();
                        vm.AssuntoComunicadoEnviado = null;
                    });
                }
                else if (actionByUser == SOLRITRATranslator.Instance["SEduCaptionFalarComAtendente"])
                {
                    await PageContext.PushAsync<IMsgPessoalFiltroSalaAtendimentoPage, IMsgPessoalFiltroSalaAtendimentoViewModel>((vm) =>
                    {
                    });
                }
            }
            else if (isProfessorAction)
            {
                await PageContext.PushAsync<IMsgPessoalFiltroUsuarioPage, IMsgPessoalFiltroUsuarioViewModel>((vm) =>
                {
                    vm.IsVisibleCheckedAluno = PermiteEnviarAluno();
                    vm.IsVisibleCheckedPais = PermiteEnviarPais();
                    vm.IsVisibleCheckedRespAcad = PermiteEnviarRespAcademico();
                    vm.IsVisibleCheckedRespFin = PermiteEnviarRespFinanceiro();
                    vm.AssuntoComunicadoEnviado = null;
                });
            }
            else if (isAlunoResponsavelAction)
            {
                var buttonsToAction = new List<string>() { SOLRITRATranslator.Instance["SEduCaptionEnviarProfessor"] };
                if (isFalarSalaAtendimentoAction)
                {
                    buttonsToAction.Add(SOLRITRATranslator.Instance["SEduCaptionFalarComAtendente"]);
                }

                var actionByUser = await Application.Current.MainPage.DisplayActionSheet(SOLRITRATranslator.Instance["SEduCaptionEnviarMsgPara"], SOLRITRATranslator.Instance["SEduCaptionCancelar"], null, buttonsToAction.ToArray());
                if (actionByUser == SOLRITRATranslator.Instance["SEduCaptionEnviarProfessor"])
                {
                    await PageContext.PushAsync<IMsgPessoalFiltroProfessorPage, IMsgPessoalFiltroProfessorViewModel>((vm) =>
                    {
                    });
                }
                else if (isFalarSalaAtendimentoAction && actionByUser == SOLRITRATranslator.Instance["SEduCaptionFalarComAtendente"])
                {
                    await PageContext.PushAsync<IMsgPessoalFiltroSalaAtendimentoPage, IMsgPessoalFiltroSalaAtendimentoViewModel>((vm) =>
                    {
                    });
                }
            }
            else if (isFalarSalaAtendimentoAction)
            {
                var buttonsToAction = new List<string>() { SOLRITRATranslator.Instance["SEduCaptionFalarComAtendente"] };
                var actionByUser = await Application.Current.MainPage.DisplayActionSheet(SOLRITRATranslator.Instance["SEduCaptionEnviarMsgPara"], SOLRITRATranslator.Instance["SEduCaptionCancelar"], null, buttonsToAction.ToArray());
                if (actionByUser == SOLRITRATranslator.Instance["SEduCaptionFalarComAtendente"])
                {
                    await PageContext.PushAsync<IMsgPessoalFiltroSalaAtendimentoPage, IMsgPessoalFiltroSalaAtendimentoViewModel>((vm) =>
                    {
                    });
                }
            }
            _internalBusy = false;
        }));

        /// <summary>
        /// Only clears a selection when unCheckedItemSelected is true. Called with false it changes
        /// nothing, and a null item is ignored.
        /// </summary>
        private void CheckedUnCheckedItemView(IMsgPessoalPainelItem item, bool unCheckedItemSelected = false)
        {
            if (item != null)
            {
                if (unCheckedItemSelected)
                {
                    if (item.IsSeleted)
                    {
                        item.IsSeleted = false;
                    }
                }
            }
        }

        /// <summary>
        /// Acts on one entry when itemChanged is given, otherwise on every entry. It always ends
        /// with RefreshComponents so the bars match the new selection.
        /// </summary>
        private void CheckedUnCheckedItemAllView(bool unCheckedItemSelected = false, IMsgPessoalPainelItem itemChanged = null)
        {
            if (itemChanged != null)
            {
                CheckedUnCheckedItemView(itemChanged, unCheckedItemSelected);
            }
            else if (LstMsgPessoalPainel != null)
            {
                foreach (var itemLista in LstMsgPessoalPainel)
                {
                    CheckedUnCheckedItemView(itemLista, unCheckedItemSelected);
                }
            }
            RefreshComponents();
        }

        /// <summary>
        /// Unselecting everything ends delete mode, because RefreshComponents sets Excluding false
        /// once no entry is selected.
        /// </summary>
        private void CancelExcluding()
        {
            CheckedUnCheckedItemAllView(true);
        }

        /// <summary>
        /// Confirms with the user, then sorts the selected entries into user conversations,
        /// announcements and room conversations. The first two are sent in one request and room
        /// conversations in a separate one. The list is then reloaded from page 1. Any exception
        /// becomes an ExpectationFailed return shown through the common alert.
        /// </summary>
        private async Task Excluir()
        {
            var itemSelectedCount = IsItemSelectedCount();
            if (itemSelectedCount > 0)
            {
                var message = string.Empty;

                // Example: 3 selected entries format the plural template with 3.
                if (itemSelectedCount > 1)
                {
                    message = string.Format(Translator["SEduExcluirMsgPessoalPainel"], itemSelectedCount);
                }
                else
                {
                    // With exactly one selected entry First finds it. Its name falls back to the
                    // subject when Nome is empty.
                    var item = LstMsgPessoalPainel.First(x => x.IsSeleted);
                    var nameToExclue = item != null ? item.Nome : string.Empty;
                    if (string.IsNullOrEmpty(nameToExclue))
                    {
                        nameToExclue = item != null ? item.Assunto : string.Empty;
                    }
                    // An entry with a subject uses the announcement template, and one without uses
                    // the single-conversation template.
                    message = string.Format(string.IsNullOrEmpty(item.Assunto) ? Translator["SEduExcluirMsgPessoalPainelUnica"] : Translator["SEduExcluirMsgPessoalComunicado"], nameToExclue);
                }

                if (await Application.Current.MainPage.DisplayAlert(Translator["SEduCaptionExcluir"], message, Translator["SEduCaptionSim"], Translator["SEduCaptionNao"]))
                {
                    try
                    {
                        BusyMessage = Translator["SEduCaptionExcluindo"];

                        var usuarioDTO = GetUsuario();
                        var codUsrEnvioArray = new JArray();
                        var idComunicadoArray = new JArray();
                        var conversasSalaAtendimentoDTO = new List<MsgPessoalExcluirConversaSalaAtendimentoDTO>();
                        var permiteEnviarMensagemSalaAtendimento = PermiteEnviarMensagemSalaAtendimento();
                        // Classification follows precedence: a non-empty CodUsuario wins, then
                        // IdMsgPessoal > 0, then a room when room messaging is allowed. An entry
                        // with both a user code and an id goes only to the user list. Entries
                        // matching none are not sent.
                        foreach (var item in LstMsgPessoalPainel)
                        {
                            if (item.IsSeleted)
                            {
                                if (!string.IsNullOrEmpty(item.CodUsuario))
                                {
                                    codUsrEnvioArray.Add(item.CodUsuario);
                                }
                                else if (item.IdMsgPessoal > 0)
                                {
                                    idComunicadoArray.Add(item.IdMsgPessoal);
                                }
                                else if (permiteEnviarMensagemSalaAtendimento && item.SalaAtendimento != null)
                                {
                                    // Room codes are strings converted with Convert.ToInt32. A
                                    // non-numeric code throws, which the catch below shows as an
                                    // alert.
                                    conversasSalaAtendimentoDTO.Add(new MsgPessoalExcluirConversaSalaAtendimentoDTO
                                    {
                                        CompanyCode = Convert.ToInt32(item.SalaAtendimento.CodColigada),
                                        BranchCode = Convert.ToInt32(item.SalaAtendimento.CodFilial),
                                        LevelEducationCode = Convert.ToInt32(item.SalaAtendimento.CodTipoCurso),
                                        RoomCode = Convert.ToInt32(item.SalaAtendimento.CodSala),
                                        UserCode = usuarioDTO.CodUsuario
                                    });
                                }
                            }
                        }

                        BottomBarVisible = false;
                        IsBusy = false;

                        // Both arrays are always present in the JSON object, even when one is
                        // empty, and the call is made only if either has entries.
                        if ((codUsrEnvioArray.Any() || idComunicadoArray.Any()))
                        {
                            var entidadeExcluir = new JObject
                            {
                                { "LstCodUsrEnvio", codUsrEnvioArray },
                                { "LstComunicados", idComunicadoArray }
                            };
                            var deleteReturn = await DeletaConversasUsuario(usuarioDTO, string.Empty, entidadeExcluir, false);
                            if (!deleteReturn.Success)
                            {
                                await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], deleteReturn, Translator["SEduCaptionOk"]);
                            }
                        }

                        // Room deletions go through the _atendimentoService field, which the
                        // AtendimentoService getter fills on the first room-path load.
                        if (permiteEnviarMensagemSalaAtendimento && conversasSalaAtendimentoDTO.Any())
                        {
                            var itensSalaAtendimentoDTO = new ItensMsgPessoalExcluirConversaSalaAtendimentoDTO
                            {
                                ServiceRoom = conversasSalaAtendimentoDTO
                            };
                            await _atendimentoService.DeletaConversaSalaAtendimento(usuarioDTO, itensSalaAtendimentoDTO);
                        }
                        // A full reload from page 1 replaces the list, so deleted entries
                        // disappear and paging restarts.
                        await CarregaListaOnline(true);
                    }
                    catch (Exception ex)
                    {
                        IsBusy = false;
                        var serviceReturn = new SOLRITRAWebServiceBaseReturn
                        {
                            StatusCode = HttpStatusCode.ExpectationFailed,
                            Message = ex.Message
                        };
                        await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], serviceReturn, Translator["SEduCaptionOk"]);
                    }
                }
            }
        }

        /// <summary>
        /// Hands the check and the load to the main thread without awaiting it, so the returned
        /// task completes before loading does. Paging is skipped while search results are shown, a
        /// load is running, or entries are selected.
        /// </summary>
        private async Task LoadMore()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (HasSearchResult || LoadMoreExecuting || Excluding)
                {
                    return;
                }
                await CarregaListaOnline();
            });
        }

        /// <summary>
        /// Clears the entries, rewinds to page 1 and re-enables fetching on the room path. Every
        /// full reload starts here.
        /// </summary>
        protected virtual void InitLista()
        {
            LstMsgPessoalPainel.Clear();
            _pagePainel = 1;
            _buscarMensagens = true;
        }

        /// <summary>
        /// Requires text, leaves delete mode, then upper-cases the text and strips spaces at both
        /// ends. At least 5 characters must remain. Example: "  abc  " becomes "ABC" (3 characters)
        /// and shows the minimum-size alert; "joao silva" becomes "JOAO SILVA" and searches. The
        /// current list is copied into _lstCache, cleared, and refilled with page 1 of 30 results.
        /// </summary>
        protected virtual async void Search()
        {
            if (string.IsNullOrWhiteSpace(SearchParameter) || SearchParameter.Length < 1)
            {
                return;
            }

            if (IsItemSelected)
            {
                CancelExcluding();
            }
            var pesquisa = SearchParameter.ToUpper();
            // Only space characters are trimmed; tabs and other whitespace stay.
            pesquisa = pesquisa.TrimStart(' ').TrimEnd(' ');
            if (pesquisa?.Length < 5)
            {
                await Application.Current.MainPage.DisplayAlert(Translator["SEduCaptionMensagensPessoais"], Translator["SEduMinimumSearchPatternSize"], Translator["SEduCaptionOk"]);
                return;
            }

            IsLoadingMsgPessoalPainel = true;
            // The cache is emptied first, so it holds the list exactly as it was just before this
            // search.
            _lstCache.Clear();
            foreach (var item in LstMsgPessoalPainel)
            {
                _lstCache.Add(item);
            }
            LstMsgPessoalPainel.Clear();
            _buscarMensagens = true;
            await CarregaListaOnline(false, pesquisa);
            HasSearchResult = true;
            IsLoadingMsgPessoalPainel = false;
        }

        /// <summary>
        /// Leaves search mode. If a snapshot exists it restores those entries, empties the cache
        /// and loads the page at the current cursor, merging into the restored list. With no
        /// snapshot it reloads from page 1.
        /// </summary>
        protected virtual async Task VerTodos()
        {
            HasSearchResult = false;
            if (_lstCache.Count > 0)
            {
                LstMsgPessoalPainel.Clear();
                foreach (var item in _lstCache)
                {
                    LstMsgPessoalPainel.Add(item);
                }
                _lstCache.Clear();
                await CarregaListaOnline();
            }
            else
            {
                await CarregaListaOnline(true);
            }
        }

        /// <summary>
        /// Fetches one page and merges or replaces entries in the list. inicializaLista rewinds to
        /// page 1 first, and searchPattern switches to a one-shot search of page 1 with size 30.
        /// Errors are shown as an alert, and LoadMoreExecuting is always reset in finally.
        /// </summary>
        public virtual async Task CarregaListaOnline(bool inicializaLista = false, string searchPattern = null)
        {
            try
            {
                // Computed before InitLista can clear the list. It is passed to GetMensagensPainel
                // as buscarMais, choosing append over replace.
                LoadMoreExecuting = LstMsgPessoalPainel.Count > 0;
                if (inicializaLista)
                {
                    InitLista();
                }
                var page = _pagePainel;
                var pageSize = _pageSize;

                var usuario = GetUsuario();
                // Returns early with no logged-in user code, or on the room path once the service
                // reported no further pages. In that case RefreshComponents is skipped but finally
                // still runs.
                if (usuario == null || string.IsNullOrWhiteSpace(usuario.CodUsuario) || (PermiteEnviarMensagemSalaAtendimento() && !_buscarMensagens))
                {
                    return;
                }
                var isSearchPattern = !string.IsNullOrEmpty(searchPattern);

                // Example query for a search of "JOAO SILVA":
                // "order=-DataHora&searchPattern=JOAO+SILVA&page=1&pageSize=30", since UrlEncode
                // turns spaces into "+". A normal second page gives
                // "order=-DataHora&page=2&pageSize=10".
                var filtro = "order=-DataHora";
                if (isSearchPattern)
                {
                    filtro += "&searchPattern=" + HttpUtility.UrlEncode(searchPattern);
                    page = 1;
                    pageSize = 30;
                }
                var queryString = string.Format("&page={0}&pageSize={1}", page, pageSize);

                // The room-service path builds its own request from page, pageSize and
                // searchPattern, so filtro and queryString apply only to the other branch.
                if (PermiteEnviarMensagemSalaAtendimento())
                {
                    await GetMensagensPainel(usuario, page, pageSize, searchPattern, LoadMoreExecuting);
                }
                else
                {
                    var request = await GetPainelData(usuario, $"{filtro}{queryString}");
                    if (request.Success)
                    {
                        if (request.Content.items != null)
                        {
                            // Entries are matched by IdMsgPessoal for announcements and CodUsuario
                            // for conversations. Existing entries are updated in place, which
                            // keeps their selection state; new ones are appended. Rows with
                            // neither key are ignored.
                            foreach (var item in request.Content.items)
                            {
                                if (item.IdMsgPessoal > 0)
                                {
                                    // ToList copies the collection before Find, so each incoming
                                    // row scans the whole current list.
                                    var itemView = LstMsgPessoalPainel.ToList().Find(x => x.IdMsgPessoal == item.IdMsgPessoal);
                                    if (itemView == null)
                                    {
                                        LstMsgPessoalPainel.Add(item);
                                    }
                                    else
                                    {
                                        itemView.Assunto = item.Assunto;
                                        itemView.DataHora = item.DataHora;
                                        itemView.Imagem = item.Imagem;
                                        itemView.Mensagem = item.Mensagem;
                                        itemView.TotalDestinatario = item.TotalDestinatario;
                                    }
                                }
                                else if (!string.IsNullOrWhiteSpace(item.CodUsuario))
                                {
                                    var itemView = LstMsgPessoalPainel.ToList().Find(x => x.CodUsuario == item.CodUsuario);
                                    if (itemView == null)
                                    {
                                        LstMsgPessoalPainel.Add(item);
                                    }
                                    else
                                    {
                                        itemView.DataHora = item.DataHora;
                                        itemView.Imagem = item.Imagem;
                                        itemView.Mensagem = item.Mensagem;
                                        itemView.Nome = item.Nome;
                                        itemView.TotalMsgNaoLida = item.TotalMsgNaoLida;
                                        itemView.MensagemLida = item.MensagemLida;
                                    }
                                }
                            }
                        }

                        // The cursor advances only for non-search loads that report a next page,
                        // so a search never moves normal paging.
                        if (!isSearchPattern && request.Content.hasNext && request.Content.hasNext)
                        {
                            _pagePainel++;
                        }
                    }
                    else
                    {
                        await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], request, Translator["SEduCaptionOk"]);
                    }
                }
                // Recomputes the bars after the load, since merged or replaced entries can change
                // what is selected.
                RefreshComponents();
            }
            catch (Exception ex)
            {
                var serviceReturn = new SOLRITRAWebServiceBaseReturn
                {
                    StatusCode = HttpStatusCode.ExpectationFailed,
                    Message = ex.Message
                };
                await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], serviceReturn, Translator["SEduCaptionOk"]);
            }
            finally
            {
                LoadMoreExecuting = false;
            }
        }

        /// <summary>
        /// Copies status fields and paging data into a return typed for panel item view models. A
        /// null request gives an empty return with default values. Null content leaves Content
        /// null, null items give an empty list, and null rows are skipped. SalaAtendimento is not
        /// copied.
        /// </summary>
        protected virtual SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalPainelItem>> ConvertItemVM(SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalPainel>> request)
        {
            var painelList = new SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalPainelItem>>();
            if (request != null)
            {
                painelList.ErrorCode = request.ErrorCode;
                painelList.Exception = request.Exception;
                painelList.Message = request.Message;
                painelList.StatusCode = request.StatusCode;
                painelList.Success = request.Success;

                if (request.Content != null)
                {
                    var content = request.Content;
                    painelList.Content = new EduApiReturnType<MsgPessoalPainelItem>();
                    painelList.Content.code = content.code;
                    painelList.Content.detailedMessage = content.detailedMessage;
                    painelList.Content.hasNext = content.hasNext;
                    painelList.Content.message = content.message;
                    painelList.Content.items = new List<MsgPessoalPainelItem>();
                    if (content.items != null && content.items.Count > 0)
                    {
                        foreach (var item in content.items)
                        {
                            if (item != null)
                            {
                                painelList.Content.items.Add(new MsgPessoalPainelItem()
                                {
                                    Assunto = item.Assunto,
                                    CodUsuario = item.CodUsuario,
                                    DataHora = item.DataHora,
                                    IdMsgPessoal = item.IdMsgPessoal,
                                    Imagem = item.Imagem,
                                    Mensagem = item.Mensagem,
                                    Nome = item.Nome,
                                    TotalDestinatario = item.TotalDestinatario,
                                    TotalMsgNaoLida = item.TotalMsgNaoLida,
                                    MensagemLida = item.MensagemLida,
                                });
                            }
                        }
                    }
                }
            }
            return painelList;
        }

        /// <summary>
        /// Fills a missing Imagem only on a successful response: announcement image when
        /// IdMsgPessoal &gt; 0, otherwise user image. It changes the rows in place, so it must run
        /// before ConvertItemVM copies Imagem.
        /// </summary>
        protected virtual void SetImagemDefault(SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalPainel>> request)
        {
            if (request != null && request.Success && request.Content != null && request.Content.items != null && request.Content.items.Count > 0)
            {
                foreach (var item in request.Content.items)
                {
                    if (item.Imagem == null)
                    {
                        if (item.IdMsgPessoal > 0)
                        {
                            item.Imagem = ImgComunicationNotImage;
                        }
                        else
                        {
                            item.Imagem = ImgUserNotImage;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches raw rows from "Mensagens/Paineis", sets default images, then converts. The order
        /// lets the converted items receive the defaults.
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalPainelItem>>> GetPainelData(SocialLoginDTO usuario, string queryString)
        {
            var painelList = await GetMsgPessoal<MsgPessoalPainel>(usuario, "Mensagens/Paineis", queryString);
            SetImagemDefault(painelList);
            return ConvertItemVM(painelList);
        }

        /// <summary>
        /// Same sequence as GetPainelData against the "Mensagens/Comunicados" resource.
        /// </summary>
        protected virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalPainelItem>>> GetComunicadosPainel(SocialLoginDTO usuario, string queryString)
        {
            var painelList = await GetMsgPessoal<MsgPessoalPainel>(usuario, "Mensagens/Comunicados", queryString);
            SetImagemDefault(painelList);
            return ConvertItemVM(painelList);
        }

        /// <summary>
        /// Clears the once-per-binding guard so the next BeforeBinding reloads page 1.
        /// </summary>
        public void LoadingPainel()
        {
            _loadingPainel = false;
        }

        /// <summary>
        /// The cache list is created here, and Search and VerTodos rely on it being non-null.
        /// </summary>
        public MsgPessoalPainelViewModel() : base()
        {
            Title = Translator["SEduCaptionMensagensPessoais"];
            _lstCache = new List<IMsgPessoalPainelItem>();
        }

        /// <summary>
        /// Each time the page appears for a logged-in user, any leftover selection is cleared and
        /// delete mode ends.
        /// </summary>
        public override void OnAppearing()
        {
            base.OnAppearing();
            if (Settings.UsuarioLogado)
            {
                CancelExcluding();
            }
        }

        public override void AfterBinding()
        {
            base.AfterBinding();
            AlreadyBind = false;
        }

        /// <summary>
        /// Builds a panel entry from a push notification and opens its conversation. The sender
        /// image comes from the local user table, falling back to a default image. For a room
        /// conversation the sender code is used as the room code. The page push is dispatched to
        /// the main thread without awaiting, so this task finishes before the page opens.
        /// </summary>
        public async Task OpenConversaUsuarioFromNotifyAsync(NotificationMsgPessoalDTO notifyMsgPessoal)
        {
            byte[] imagem = null;
            var usrDB = SOLRITRADependencyResolver.Container.GetService<IMsgUsuarioDataAccess>();
            if (usrDB != null)
            {
                imagem = usrDB.GetImagemUsr(notifyMsgPessoal.CodUsrEnvio);
            }
            if (imagem == null)
            {
                var images = new Lib.Xamarin.Images.SOLRITRAImages();
                imagem = images.MsgUsuarioByteArray;
            }
            var usuarioSelected = new MsgPessoalPainelItem
            {
                CodUsuario = notifyMsgPessoal.CodUsrEnvio,
                Nome = notifyMsgPessoal.NomeUsrEnvio,
                Imagem = imagem,
                Assunto = null,
                SalaAtendimento = notifyMsgPessoal.ConversaSalaAtendimento ? new SalaAtendimentoDTO
                {
                    CodColigada = notifyMsgPessoal.CodColigada,
                    CodFilial = notifyMsgPessoal.CodFilial,
                    CodTipoCurso = notifyMsgPessoal.CodTipoCurso,
                    CodSala = notifyMsgPessoal.CodUsrEnvio,
                    Nome = notifyMsgPessoal.NomeUsrEnvio
                } : null
            };

            Device.BeginInvokeOnMainThread(async () =>
            {
                await OpenConversaUsuario(usuarioSelected);
            });
        }

        /// <summary>
        /// Requests one page from the attendance service using the user's company, branch, level
        /// and RA. The cursor advances only for non-search pages with hasNext, while
        /// _buscarMensagens follows hasNext in every case. Example: page 1 returns 10 rows with
        /// hasNext true, giving _pagePainel 2 and _buscarMensagens true. Rows are appended when
        /// buscarMais is set, otherwise they replace the collection. An empty result leaves the
        /// list untouched.
        /// </summary>
        private async Task GetMensagensPainel(SocialLoginDTO usuario, int page, int pageSize, string textoPesquisa, bool buscarMais = false)
        {
            var parametros = new MsgPessoalParametrosAtendimentoDTO
            {
                CodColigada = usuario.CodColigada,
                CodFilial = usuario.CodFilial,
                CodTipoCurso = usuario.NivelEnsino,
                RA = usuario.RA,
                UsuarioLogado = usuario
            };
            var mensagensPainel = await AtendimentoService.GetMensagensPainel(parametros, textoPesquisa, page, pageSize);

            if (string.IsNullOrEmpty(textoPesquisa) && mensagensPainel.hasNext)
            {
                _pagePainel += 1;
            }
            _buscarMensagens = mensagensPainel.hasNext;
            var itens = ConverterPainelItemDTOParaPainelItem(mensagensPainel);
            if (itens.Any())
            {
                if (buscarMais)
                {
                    foreach (var item in itens)
                    {
                        LstMsgPessoalPainel.Add(item);
                    }
                }
                else
                {
                    LstMsgPessoalPainel = new ObservableCollection<IMsgPessoalPainelItem>(itens);
                }
            }
        }

        /// <summary>
        /// Turns service rows into panel entries by precedence: destination user first, then
        /// personal message id, then room. Each kind gets its own default image when UserPhoto is
        /// null. A row matching none keeps only date, image, last message and read counts. A null
        /// input or null items gives an empty list.
        /// </summary>
        private List<IMsgPessoalPainelItem> ConverterPainelItemDTOParaPainelItem(ItensMsgPessoalMensagemPainelDTO mensagensPainel)
        {
            var listaItens = new List<IMsgPessoalPainelItem>();
            if (mensagensPainel?.items != null)
            {
                foreach (var item in mensagensPainel.items)
                {
                    var itemVM = new MsgPessoalPainelItem
                    {
                        DataHora = item.LastMessageDate.GetValueOrDefault(),
                        Imagem = item.UserPhoto,
                        Mensagem = item.LastMessage,
                        TotalMsgNaoLida = item.TotalUnreadMessages.GetValueOrDefault(),
                        MensagemLida = item.IsLastMessageRead
                    };

                    if (!string.IsNullOrWhiteSpace(item.DestinationUserCode))
                    {
                        itemVM.CodUsuario = item.DestinationUserCode;
                        itemVM.Nome = item.DestinationUser;
                        if (itemVM.Imagem == null)
                        {
                            itemVM.Imagem = ImgUserNotImage;
                        }
                    }
                    else if (item.IdPersonalMessage.HasValue)
                    {
                        // The nullable id is cast to int only after HasValue has confirmed it is
                        // present.
                        itemVM.IdMsgPessoal = (int)item.IdPersonalMessage;
                        itemVM.Assunto = item.Subject;
                        itemVM.TotalDestinatario = item.TotalUnreadMessages.GetValueOrDefault();
                        if (itemVM.Imagem == null)
                        {
                            itemVM.Imagem = ImgComunicationNotImage;
                        }
                    }
                    else if (item.RoomCode.HasValue)
                    {
                        itemVM.Nome = item.Room;
                        itemVM.SalaAtendimento = new SalaAtendimentoDTO
                        {
                            CodColigada = item.CompanyCode.ToString(),
                            CodFilial = item.BranchCode.ToString(),
                            CodTipoCurso = item.LevelEducationCode.ToString(),
                            CodSala = item.RoomCode.Value.ToString(),
                            Nome = item.Room
                        };
                        if (itemVM.Imagem == null)
                        {
                            itemVM.Imagem = ImgUserNotImage;
                        }
                    }
                    listaItens.Add(itemVM);
                }
            }

            return listaItens;
        }
    }
}

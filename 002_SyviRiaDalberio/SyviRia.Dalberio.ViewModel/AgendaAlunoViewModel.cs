/*
 * Drives the student agenda screen for the logged-in user. When the page appears, it loads that
 * user's students from a local SQLite database, first waiting on the app's download task if the
 * file is missing. It then groups the primary student's class contexts into one AgendaItem per
 * distinct agenda, and loads the answers of the item at Position into the timeline view model. The
 * event view model handles the message panel, where checked events are sent back to the teacher.
 * Position, Agenda, Data and _agendaChanged are shared by all commands. GetAgendaTurmaDisc must
 * run before GetRespostasAgendaSelecionada, because it rebuilds Agenda and resets Position to 0.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// AgendaAlunoViewModel
    /// </summary>
    public class AgendaAlunoViewModel : AgendaBaseViewModel, IAgendaAlunoViewModel
    {
        #region Variaveis
        /// <summary>
        /// Set to true after a message is sent successfully. While true,
        /// GetRespostasAgendaSelecionada refetches even when the item already has events, and
        /// FecharRecadoCommand reloads and then clears it.
        /// </summary>
        private bool _agendaChanged;
        private ObservableCollection<AgendaAlunoContexto> _alunos;
        private AgendaAlunoContexto _alunoPrimario;
        private AgendaAlunoContexto _alunoSecundario;
        /// <summary>
        /// Index into Agenda of the selected agenda item. GetAgendaTurmaDisc numbers item Ids from
        /// 0 in list order, so an item's Id equals its index and the two can be compared.
        /// </summary>
        private int _position;
        private ObservableCollection<AgendaItem> _agenda;
        private bool _eventosMaximizado;
        private bool _recadoProfessorIsVisible;
        private bool _isAcessoEnviarRecadoRespParaProf;
        private bool _carregado;
        private bool isVisibleSelectAgenda;

        private ICommand _collapsedAgendaCommand;
        private ICommand _dataSelectedChanged;
        /// <summary>
        /// Index in Alunos of the current primary student, used by SelecionaAlunoCommand's
        /// rotation. The field starts at 0, and the command treats -1 as no student chosen yet.
        /// </summary>
        private int _indexAlunoSelecionado;
        private ICommand _selecionaAlunoCommand;
        private ICommand _mostrarRecadoProfessorCommand;
        private ICommand _enviarRecadoCommand;
        private ICommand _fecharRecadoCommand;
        private ICommand _maximizarEventosCommand;
        #endregion Variaveis

        #region Propriedades

        public ObservableCollection<AgendaAlunoContexto> Alunos
        {
            get { return _alunos; }
            set
            {
                _alunos = value;
                RaisePropertyChanged();
            }
        }

        public AgendaAlunoContexto AlunoPrimario
        {
            get { return _alunoPrimario; }
            set
            {
                _alunoPrimario = value;
                RaisePropertyChanged();
            }
        }

        public AgendaAlunoContexto AlunoSecundario
        {
            get { return _alunoSecundario; }
            set
            {
                _alunoSecundario = value;
                RaisePropertyChanged();
                // The visibility flag is raised here too, so bindings to AlunoSecundarioVisivel
                // refresh whenever the secondary student is replaced.
                RaisePropertyChanged("AlunoSecundarioVisivel");
            }
        }

        /// <summary>
        /// True only with two or more students. It decides whether SelecionaAlunoCommand rotates
        /// the pair or only makes sure a primary exists.
        /// </summary>
        public bool AlunoSecundarioVisivel => Alunos != null && Alunos.Count > 1;

        /// <summary>
        /// Returns true unconditionally. This class also overrides OnAppearingAsync, which resets
        /// the date and reloads the students.
        /// </summary>
        protected override bool EnableOnAppearingAsync()
        {
            return true;
        }

        public int Position
        {
            get { return _position; }
            set
            {
                _position = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<AgendaItem> Agenda
        {
            get { return _agenda; }
            set
            {
                _agenda = value;
                RaisePropertyChanged();
            }
        }

        public bool EventosMaximizado
        {
            get { return _eventosMaximizado; }
            set
            {
                _eventosMaximizado = value;
                RaisePropertyChanged();
            }
        }

        public bool RecadoProfessorIsVisible
        {
            get { return _recadoProfessorIsVisible; }
            set
            {
                _recadoProfessorIsVisible = value;
                RaisePropertyChanged();
            }
        }

        public bool IsAcessoEnviarRecadoRespParaProf
        {
            get { return _isAcessoEnviarRecadoRespParaProf; }
            set
            {
                _isAcessoEnviarRecadoRespParaProf = value;
                RaisePropertyChanged();
            }
        }

        public bool Carregado
        {
            get { return _carregado; }
            set
            {
                _carregado = value;
                RaisePropertyChanged();
            }
        }

        public bool IsVisibleSelectAgenda
        {
            get { return isVisibleSelectAgenda; }
            set
            {
                isVisibleSelectAgenda = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Acts only when the tapped item has IsVisibleCollapse true, and GetAgendaTurmaDisc turns
        /// that off when there is a single agenda. It then selects the item, clears the selection
        /// on all the others and loads the selected item's answers.
        /// </summary>
        public ICommand CollapsedAgendaCommand => _collapsedAgendaCommand ?? (_collapsedAgendaCommand = new Command(async obj =>
        {
            var objeto = obj as AgendaItem;

            if (objeto.IsVisibleCollapse)
            {
                #region Iniciando

                // If the timeline is still refreshing its current item, a loading dialog is shown
                // while a background task polls IsRefresh until it becomes false, so the new
                // selection does not overlap the ongoing refresh.
                if (AgendaTimelineViewModel.AgendaItem != null &&
                    AgendaTimelineViewModel.AgendaItem.IsRefresh)
                {
                    using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregando"]))
                    {
                        await Task.Run(() =>
                        {
                            while (AgendaTimelineViewModel.AgendaItem.IsRefresh)
                            {
                            }
                        });
                    }
                }

                #endregion

                // Using the Id as Position works because Ids are assigned 0..n-1 in the same order
                // as the Agenda list.
                Position = objeto.Id;

                Agenda.ForEach(a =>
                {
                    a.IsSelected = false;
                });

                objeto.IsSelected = true;

                await GetRespostasAgendaSelecionada();
            }
        }));

        /// <summary>
        /// Runs after the date filter changes. Any exception is shown as an alert with its message.
        /// </summary>
        public ICommand DataSelectedChanged => _dataSelectedChanged ?? (_dataSelectedChanged = new Command(async obj =>
        {
            try
            {
                IsRunning = true;

                if (Agenda != null)
                {
                    // Dropping the cached events on every item makes each agenda refetch for the
                    // new Data. For the current item this happens at once, because
                    // GetRespostasAgendaSelecionada refetches when EventosAgenda is null.
                    Agenda.ForEach(a =>
                    {
                        a.EventosAgenda = null;
                    });
                }

                await GetRespostasAgendaSelecionada();

                //Recado
                if (RecadoProfessorIsVisible)
                {
                    // The message panel's events are reloaded only when the panel is open, so they
                    // match the new date.
                    await GetEventosAgendaSelecionada();
                }

                IsRunning = false;
            }
            catch (Exception e)
            {
                SOLRITRADialogUtils.ShowAlert(e.Message);
            }
        }));

        /// <summary>
        /// Rotates which student is primary and which is shown as secondary, then rebuilds the
        /// agenda list for the new primary.
        /// </summary>
        public ICommand SelecionaAlunoCommand => _selecionaAlunoCommand ?? (_selecionaAlunoCommand = new Command(async () =>
        {
            if (AlunoSecundarioVisivel)
            {
                // Trace with three students: index 0 becomes 1 with secondary 2, index 1 becomes 2
                // with secondary wrapping to 0, and index 2 falls to the else branch and becomes 0
                // with secondary 1. With two students the pair simply swaps each time.
                var indexAlunoP = 0;
                if (_indexAlunoSelecionado == -1)
                {
                    _indexAlunoSelecionado = 0;
                    indexAlunoP = 1;
                }
                else if (_indexAlunoSelecionado < Alunos.Count - 1)
                {
                    _indexAlunoSelecionado = _indexAlunoSelecionado + 1;

                    if (_indexAlunoSelecionado == Alunos.Count - 1)
                    {
                        indexAlunoP = 0;
                    }
                    else
                    {
                        indexAlunoP = _indexAlunoSelecionado + 1;
                    }
                }
                else
                {
                    _indexAlunoSelecionado = 0;
                    indexAlunoP = 1;
                }

                AlunoPrimario = Alunos[_indexAlunoSelecionado];
                AlunoSecundario = Alunos[indexAlunoP];
            }
            else
            {
                // With a single student nothing rotates; the first student is assigned only when
                // no primary is set yet.
                if (AlunoPrimario == null)
                {
                    AlunoPrimario = Alunos[0];
                }
            }

            // The agenda list is rebuilt for the new primary and Position is reset to 0, and only
            // then are answers loaded, so the fetch uses the new student's first agenda.
            IsRunning = true;

            //Preenche o Dropdown com o nome da agenda da disciplina.
            GetAgendaTurmaDisc();

            //Conteúdo Agenda
            await GetRespostasAgendaSelecionada();

            //Recado
            if (RecadoProfessorIsVisible)
            {
                await GetEventosAgendaSelecionada();
            }

            IsRunning = false;
        }));

        /// <summary>
        /// Opens the teacher message panel and loads the selectable events for the agenda at
        /// Position. Errors are shown as an alert.
        /// </summary>
        public ICommand MostrarRecadoProfessorCommand => _mostrarRecadoProfessorCommand ?? (_mostrarRecadoProfessorCommand = new Command(async obj =>
        {
            try
            {
                IsRunning = true;

                RecadoProfessorIsVisible = true;
                await GetEventosAgendaSelecionada();

                IsRunning = false;
            }
            catch (Exception e)
            {
                SOLRITRADialogUtils.ShowAlert(e.Message);
            }
        }));


        /// <summary>
        /// Sends the checked events' actions back to the teacher, then copies the returned codes
        /// onto the local actions.
        /// </summary>
        public ICommand EnviarRecadoCommand => _enviarRecadoCommand ?? (_enviarRecadoCommand = new Command(async () =>
        {
            #region Validacoes

            // Returns without any message when no events have been loaded into the event view
            // model.
            if (AgendaEventoViewModel.EventosAgenda == null) return;

            if (!AgendaEventoViewModel.EventosAgenda.Any(a => a.IsChecked))
            {
                SOLRITRADialogUtils.ShowAlert(SOLRITRATranslator.Instance["SEduValidNenhumEventoSelecionadoRecadoAgenda"]);
                return;
            }

            #endregion

            try
            {
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregando"]))
                {
                    //Pegando os eventos selecionados.
                    var eventos = AgendaEventoViewModel.EventosAgenda.Where(e => e.IsChecked && e.AcoesEventoAgenda != null && e.AcoesEventoAgenda.Count > 0);

                    if (eventos != null && eventos.ToList().Count > 0)
                    {
                        #region Valida as ações/recados só podem ser enviados para o prof, uma unica vez.

                        // The whole send is refused if any selected event has all of its actions
                        // already marked as read. For example, event A with two read actions and
                        // event B with one unread action gives true, and nothing is sent.
                        var lidas = eventos.Any(e => e.AcoesEventoAgenda.All(a => a.Lida));

                        if (lidas)
                        {
                            SOLRITRADialogUtils.ShowAlert(SOLRITRATranslator.Instance["SEduEventosJaVisualizadoAgenda"]);
                            return;
                        }

                        #endregion

                        //Validacao dos campos Obrigartorio valor obrigatorio:10
                        if (AgendaEventoViewModel.CampoObrigatorioValido(eventos, SOLRITRATranslator.Instance["SEduEnviarRecadoAgenda"].ToLower()))
                        {
                            //Preenche AgendaParametersDTO
                            var dtoAgenda = GetAgendaParametersDTO();
                            // The event view model receives the same DTO instance used for the
                            // save, with Data stamped on it by GetAgendaParametersDTO.
                            AgendaEventoViewModel.AgendaParametersDTO = dtoAgenda;

                            // The response is built for the current student only: replication is
                            // off and no student list is passed.
                            var respostaAgenda = AgendaEventoViewModel.GetRespostaAgendaDTOConverter(eventos, replicarParaTodos: false, Alunos: null);

                            //Envia aos eventos o released = S para identificar respostas para o professor sem necessidade de reenviar a descrição do evento (consome troco).
                            foreach (var eventoAgendaBatchDTO in respostaAgenda.Events)
                            {
                                eventoAgendaBatchDTO.Actions?.ForEach(a =>
                                {
                                    a.Released = "S";
                                });
                            }

                            // Saved as a non-teacher user. A null result or null Events skips the
                            // update and the confirmation.
                            var respostaAgendaDTO = await AgendaService.SalvarEventos(dtoAgenda, respostaAgenda, userIsTeacher: false);

                            if (respostaAgendaDTO != null && respostaAgendaDTO.Events != null)
                            {
                                // For each local action, the returned event with the same
                                // EventCode is looked up, then its action whose ActionCode equals
                                // the local Codigo. The returned Code is copied to CodigoResposta,
                                // and Liberada becomes true only when Released is "S". Actions
                                // with no match keep their values.
                                foreach (var evento in eventos)
                                {
                                    foreach (var acao in evento.AcoesEventoAgenda)
                                    {
                                        var eventoRetorno = respostaAgendaDTO.Events.Where(e => e.EventCode == evento.EventCode).FirstOrDefault();
                                        if (eventoRetorno != null && eventoRetorno.Actions != null)
                                        {
                                            var acaoRetorno = eventoRetorno.Actions.Where(a => a.ActionCode == acao.Codigo).FirstOrDefault();
                                            if (acaoRetorno != null)
                                            {
                                                acao.CodigoResposta = acaoRetorno.Code;
                                                acao.Liberada = acaoRetorno.Released == "S";
                                            }
                                        }
                                    }
                                }

                                SOLRITRADialogUtils.ShowAlert(SOLRITRATranslator.Instance["SEduRecadoEnviadoAgenda"]);
                                // Marks the agenda as changed, so closing the panel reloads the
                                // timeline with the updated answers.
                                _agendaChanged = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SOLRITRADialogUtils.ShowAlert(e.Message);
            }
        }));

        /// <summary>
        /// Closes the message panel and restores the normal event size. The timeline is reloaded
        /// only when a message was sent while the panel was open.
        /// </summary>
        public ICommand FecharRecadoCommand => _fecharRecadoCommand ?? (_fecharRecadoCommand = new Command(async () =>
        {
            RecadoProfessorIsVisible = false;
            EventosMaximizado = false;

            if (!_agendaChanged) return;

            IsRunning = true;
            await GetRespostasAgendaSelecionada();
            _agendaChanged = false;
            IsRunning = false;

        }));

        /// <summary>
        /// Toggles between the maximized and normal event list. FecharRecadoCommand and
        /// OnAppearingAsync both reset it to false.
        /// </summary>
        public ICommand MaximizarEventosCommand => _maximizarEventosCommand ?? (_maximizarEventosCommand = new Command(() =>
        {
            EventosMaximizado = !EventosMaximizado;
        }));
        /// <summary>
        /// Both child view models are resolved from the dependency container in the constructor and
        /// marked as non-teacher there.
        /// </summary>
        public IAgendaEventoViewModel AgendaEventoViewModel { get; set; }
        public IAgendaTimelineViewModel AgendaTimelineViewModel { get; set; }
        #endregion

        /// <summary>
        /// Sets today's date and an empty Agenda so bindings and GetRespostasAgendaSelecionada see
        /// a non-null list before any student is loaded. Both child view models have UserIsTeacher
        /// set to false before any command can use them.
        /// </summary>
        public AgendaAlunoViewModel()
        {
            Data = DateTime.Now;
            Carregado = false;
            IsVisibleSelectAgenda = true;
            Agenda = new ObservableCollection<AgendaItem>();
            RecadoProfessorIsVisible = false;

            AgendaEventoViewModel = SOLRITRADependencyResolver.Container.GetService<IAgendaEventoViewModel>();
            AgendaEventoViewModel.UserIsTeacher = false;

            AgendaTimelineViewModel = SOLRITRADependencyResolver.Container.GetService<IAgendaTimelineViewModel>();
            AgendaTimelineViewModel.UserIsTeacher = false;
        }

        /// <summary>
        /// On each appearance it closes the message panel, reads the send-to-teacher permission and
        /// reloads the students, which in turn rebuild the agenda and its answers. It returns true
        /// once loading has finished.
        /// </summary>
        protected override async Task<bool> OnAppearingAsync()
        {
            //Tela que tem a escolha da data, o input não é alterado, precisa sempre setar a data
            //para enviar filtro sempre com data atual ao navegar entre as telas.
            Data = DateTime.Now;

            //Valida se pode visualizar botão para enviar mensagem para o professor
            IsAcessoEnviarRecadoRespParaProf = AgendaPermissoes.IsAcessoEnviarRecadoRespParaProf;
            // The panel is closed before loading, so CarregaAlunos does not fetch message events
            // during the initial load.
            RecadoProfessorIsVisible = false;
            EventosMaximizado = false;

            IsRunning = true;

            //Preenche os alunos
            await CarregaAlunos();

            IsRunning = false;

            return true;
        }

        /// <summary>
        /// Shows a toast with the localized new-notification caption formatted with the subject,
        /// passing 3 as the duration argument. Any exception is only written to the console.
        /// </summary>
        public void ShowToast(string assunto)
        {
            try
            {
                SOLRITRADialogUtils.ShowToast(string.Format(Translator["SEduCaptionNovaNotificacaoPara"], assunto), 3);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        #region Métodos

        /// <summary>
        /// Requires AlunoPrimario to be set. It rebuilds Agenda from the primary student's contexts
        /// and resets Position to 0.
        /// </summary>
        private void GetAgendaTurmaDisc()
        {
            Agenda = new ObservableCollection<AgendaItem>();

            Position = 0;

            // Contexts are grouped by coligada, filial, course type, IdTurmaDisc and RA, and only
            // the first of each group is kept. Two entries that differ only in CodAgenda therefore
            // yield a single item.
            var contexto = AlunoPrimario.Contexto.GroupBy(a => new { a.CodColigada, a.CodFilial, a.CodTipoCurso, a.IdTurmaDisc, a.RA }).Select(a => a.FirstOrDefault());

            if (contexto != null)
            {
                // The logged-in user's DTO is placed in every item's parameters, so each later
                // fetch or save carries it.
                var userContext = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>().GetUsuarioLogadoDTO();

                var agendaContexto = new List<AgendaItem>();

                var id = 0;

                foreach (var item in contexto)
                {
                    // Each item keeps its own parameters DTO. GetRespostasAgenda and
                    // GetAgendaParametersDTO later overwrite its Data with the current filter
                    // date.
                    var agendaParameters = new AgendaParametersDTO
                    {
                        CodAgenda = item.CodAgenda,
                        CodColigada = item.CodColigada,
                        CodFilial = item.CodFilial,
                        CodTipoCurso = item.CodTipoCurso,
                        Data = Data,
                        IdTurmaDisc = item.IdTurmaDisc,
                        UsuarioLogado = userContext,
                        RA = item.RA
                    };

                    var agendaItem = new AgendaItem
                    {
                        AgendaParametersDTO = agendaParameters,
                        Titulo = item.NomeAgenda,
                        SubTitulo = item.Disciplina,
                        Id = id++
                    };
                    agendaContexto.Add(agendaItem);
                }

                // When there are no contexts, Agenda stays as the empty collection created above
                // and Position stays 0, so later loads do nothing.
                if (agendaContexto.Count > 0)
                {
                    var itemSelecionado = agendaContexto.FirstOrDefault();
                    itemSelecionado.IsSelected = true;

                    // With a single agenda the selector is hidden and the item cannot be expanded,
                    // so CollapsedAgendaCommand ignores taps on it.
                    if (agendaContexto.Count == 1)
                    {
                        itemSelecionado.IsVisibleCollapse = false;
                        IsVisibleSelectAgenda = false;
                    }
                    else
                    {
                        IsVisibleSelectAgenda = true;
                    }

                    Agenda = new ObservableCollection<AgendaItem>(agendaContexto);
                }
            }
        }

        /// <summary>
        /// Loads the answers of the item at Position, using that item's cached events unless the
        /// list is empty or _agendaChanged is set. The item is then handed to the timeline view
        /// model. Exceptions are written to the console, and IsRunning is cleared in finally.
        /// </summary>
        private async Task GetRespostasAgendaSelecionada()
        {
            try
            {
                if (Agenda != null && Agenda.Count > 0)
                {
                    // Assumes Position is within range. GetAgendaTurmaDisc sets it to 0, and
                    // CollapsedAgendaCommand sets it to an item Id.
                    var agenda = Agenda[Position];

                    AgendaTimelineViewModel.IsEmptyAgenda = false;

                    IsRunning = true;

                    if (agenda.EventosAgenda == null || agenda.EventosAgenda.Count == 0 || _agendaChanged)
                    {
                        var eventos = await GetRespostasAgenda(agenda);
                        agenda.EventosAgenda = eventos;
                    }

                    // Position is read again after the await. If another command changed it during
                    // the fetch, the result stays cached on its item but does not replace what the
                    // timeline shows.
                    if (agenda.Id == Position)
                    {
                        // An empty or missing event list flags the timeline as empty, while the
                        // item is still assigned to it.
                        if (agenda.EventosAgenda == null || agenda.EventosAgenda.Count == 0)
                        {
                            AgendaTimelineViewModel.IsEmptyAgenda = true;
                        }

                        AgendaTimelineViewModel.AgendaItem = agenda;
                        IsRunning = false;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                IsRunning = false;
            }
        }

        /// <summary>
        /// Stamps the current Data on the item's parameters, fetches the answers through the
        /// timeline view model and marks the fetched events as read. It returns an empty
        /// collection, not null, when the item has no parameters or nothing comes back.
        /// </summary>
        private async Task<ObservableCollection<AgendaEventoItem>> GetRespostasAgenda(AgendaItem agenda)
        {
            var eventosAgenda = new ObservableCollection<AgendaEventoItem>();

            //Pega as repostas da Agenda
            if (agenda.AgendaParametersDTO != null)
            {
                agenda.AgendaParametersDTO.Data = Data;

                var agendaItem = await AgendaTimelineViewModel.GetRespostasAgenda(agenda.AgendaParametersDTO);

                if (agendaItem != null && agendaItem.EventosAgenda != null)
                {
                    eventosAgenda = agendaItem.EventosAgenda;

                    //Salva os eventos como lido.
                    await AgendaTimelineViewModel.SalvarEventosComoLido(agenda.AgendaParametersDTO, eventosAgenda);
                }
            }
            return eventosAgenda;
        }

        /// <summary>
        /// Chooses how to load students by checking whether the local users database file exists in
        /// the device's SQLite folder. Any exception, including one from awaiting the download, is
        /// shown as an alert.
        /// </summary>
        private async Task CarregaAlunos()
        {
            try
            {
                //Verifica se a base de alunos já foi download para depois preencher a combo de responsaveis
                var dataBase = Path.Combine(SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().GetSQLitePath(), DalberioConstants.LocalUsersDataBaseName);

                if (File.Exists(dataBase))
                {
                    await LoadAlunos();
                }
                else
                {
                    await LoadSQLiteUsers();
                }
            }
            catch (Exception e)
            {
                SOLRITRADialogUtils.ShowAlert(e.Message);
            }
        }

        /// <summary>
        /// Does nothing when the app has no download task. A finished task loads the students, and
        /// a faulted one shows a service-unavailable alert. Otherwise it waits for the task and
        /// then loads or alerts according to the final status. If the awaited task faults, the
        /// await rethrows and CarregaAlunos shows the message.
        /// </summary>
        private async Task LoadSQLiteUsers()
        {
            if (App.TaskDownloadSQLiteUsers != null)
            {
                if (App.TaskDownloadSQLiteUsers.Status == TaskStatus.RanToCompletion)
                {
                    await LoadAlunos();
                }
                else if (App.TaskDownloadSQLiteUsers.Status == TaskStatus.Faulted)
                {
                    await PageContext.DisplayAlert(Translator["SEduCaptionAgendaProfessor"],
                                     Translator["SEduMessageServicoIndisponivel"],
                                     Translator["SEduCaptionOk"]);
                }
                else
                {
                    await Task.WhenAll(App.TaskDownloadSQLiteUsers);
                    if (App.TaskDownloadSQLiteUsers.Status == TaskStatus.RanToCompletion &&
                        App.TaskDownloadSQLiteUsers.IsCompleted)
                    {
                        await LoadAlunos();
                    }
                    else
                    {
                        await PageContext.DisplayAlert(Translator["SEduCaptionAgendaProfessor"],
                                                       Translator["SEduMessageServicoIndisponivel"],
                                                       Translator["SEduCaptionOk"]);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one entry per student name from the user's records, ordered by name. Each entry
        /// collects the class contexts that have an agenda code. The first two entries become
        /// primary and secondary before the agenda and answers are loaded.
        /// </summary>
        private async Task LoadAlunos()
        {
            var alunosLocal = new List<AgendaAlunoContexto>();

            //Todos os alunos do responsavel logado.
            var alunos = SOLRITRADependencyResolver.Container.GetService<IMsgResponsaveisAlunosDataAccess>().GetAlunosDoResponsavel(Settings.Usuario.CodUsuario);
            if (alunos != null)
            {
                var queryTurmaDisc = SOLRITRADependencyResolver.Container.GetService<IMsgTurmaAlunoDataAccess>();

                foreach (var itemAluno in alunos.OrderBy(a => a.Nome))
                {
                    // Records with the same name reuse one entry, so a name that appears under
                    // several coligadas or RAs gathers all their contexts in a single student.
                    var agendaAluno = alunosLocal.Find(x => x.Nome == itemAluno.Nome);

                    if (agendaAluno == null)
                    {
                        agendaAluno = new AgendaAlunoContexto
                        {
                            Nome = itemAluno.Nome,
                            Imagem = itemAluno.Imagem,
                            Contexto = new List<AgendaTurmaAluno>()
                        };
                        agendaAluno.SetDataNascimentoStr(itemAluno.DataNascimento);
                    }

                    var turmaAluno = queryTurmaDisc.GetTurmaDisciplinaAgendaInfantil(itemAluno.CodColigada, itemAluno.RA);

                    if (turmaAluno != null)
                    {
                        foreach (var itemTurmaAluno in turmaAluno.Where(d => d.CodAgenda.HasValue))
                        {
                            // A context is skipped when one with the same coligada, RA, filial,
                            // course type and IdTurmaDisc is already present. CodAgenda is not
                            // part of this check.
                            var existe = agendaAluno.Contexto.Any
                            (
                                x => x.CodColigada == itemAluno.CodColigada && x.RA == itemAluno.RA &&
                                x.CodFilial == itemTurmaAluno.CodFilial && x.CodTipoCurso == itemTurmaAluno.CodTipoCurso &&
                                x.IdTurmaDisc == itemTurmaAluno.IdTurmaDisc
                            );

                            if (!existe)
                            {
                                agendaAluno.Contexto.Add(
                                    new AgendaTurmaAluno
                                    {
                                        CodColigada = itemAluno.CodColigada,
                                        RA = itemAluno.RA,
                                        CodFilial = itemTurmaAluno.CodFilial,
                                        CodTipoCurso = itemTurmaAluno.CodTipoCurso,
                                        IdTurmaDisc = itemTurmaAluno.IdTurmaDisc,
                                        CodAgenda = itemTurmaAluno.CodAgenda.Value,
                                        Disciplina = itemTurmaAluno.Disciplina,
                                        PeriodoLetivo = $"{itemTurmaAluno.CodPerlet} {itemTurmaAluno.CodTurma}",
                                        NomeAgenda = itemTurmaAluno.NomeAgenda
                                    });

                                // Curso is taken from the first context added that carries a
                                // value, and is not overwritten afterwards.
                                if (string.IsNullOrEmpty(agendaAluno.Curso))
                                {
                                    agendaAluno.Curso = itemTurmaAluno.Curso;
                                }
                            }
                        }

                        // A student is listed when the class query returned any rows, even if none
                        // had an agenda code. Contains works on references, so a reused entry is
                        // not added twice.
                        if (turmaAluno.Count > 0 && !alunosLocal.Contains(agendaAluno))
                        {
                            alunosLocal.Add(agendaAluno);
                        }
                    }
                }

                // Alunos is replaced as a whole, and the primary and secondary are reset to the
                // first two students even if others were selected before.
                Alunos = new ObservableCollection<AgendaAlunoContexto>(alunosLocal);

                if (Alunos.Count > 0)
                {
                    Carregado = true;
                    AlunoPrimario = Alunos[0];

                    if (Alunos.Count > 1)
                    {
                        AlunoSecundario = Alunos[1];
                    }

                    //Preenche o Dropdown com o nome da agenda da disciplina.
                    GetAgendaTurmaDisc();

                    //Conteúdo Agenda
                    await GetRespostasAgendaSelecionada();

                    //Recado
                    if (RecadoProfessorIsVisible)
                    {
                        await GetEventosAgendaSelecionada();
                    }
                }
            }
            else if (!string.IsNullOrEmpty(App.TaskDownloadSQLiteUsersMessage))
            {
                SOLRITRADialogUtils.ShowAlert(App.TaskDownloadSQLiteUsersMessage);
            }
        }

        /// <summary>
        /// Clears the event view model's list before fetching, so the previous agenda's events are
        /// not shown while loading. The list is replaced only when the fetch returns a non-null
        /// result.
        /// </summary>
        private async Task GetEventosAgendaSelecionada()
        {
            if (Agenda != null && Agenda.Count > 0)
            {
                AgendaEventoViewModel.EventosAgenda = new ObservableCollection<AgendaEventoItem>();
                AgendaEventoViewModel.AgendaParametersDTO = GetAgendaParametersDTO();

                var eventosAgenda = await AgendaEventoViewModel.GetEventosAgenda();

                if (eventosAgenda != null)
                {
                    AgendaEventoViewModel.EventosAgenda = new ObservableCollection<AgendaEventoItem>(eventosAgenda);
                }
            }
        }

        /// <summary>
        /// Returns the DTO instance stored on the selected item, not a copy, after stamping the
        /// current Data on it. Requires a non-empty Agenda and a Position within range.
        /// </summary>
        private AgendaParametersDTO GetAgendaParametersDTO()
        {
            var objeto = Agenda[Position].AgendaParametersDTO;
            objeto.Data = Data;
            return objeto;
        }

        #endregion
    }
}

/*
 * Drives the agenda screen's event list: it loads an agenda's visible events from AgendaService,
 * loads each event's actions and any saved responses when the event is expanded, and turns the
 * edited actions back into one batch RespostaAgendaDTO for saving. A typical flow is
 * GetEventosAgenda to fill EventosAgenda, then CollapsedEventoCommand or CheckedEventoCommand
 * calling GetAcoes, which builds typed action items in GetAcaoEvento and overlays stored answers
 * in GetRespostaEvento. Before sending, CampoObrigatorioValido checks required text and number
 * fields, and GetRespostaAgendaDTOConverter serializes the answers. AgendaParametersDTO and
 * UserIsTeacher are shared state that every service call, filter and enable rule reads, so both
 * must be set before any loading method runs.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Lib.Xamarin;
using SyviRia.Lib.Xamarin.Data;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SyviRia.Dalberio.ViewModel
{
    public class AgendaEventoViewModel : AgendaBaseViewModel, Interface.IAgendaEventoViewModel
    {
        #region [ BackField ] 

        /// <summary>
        /// Bound list of events; the commands and LimparRespostaAluno iterate this collection, so
        /// replacing it raises PropertyChanged for the view.
        /// </summary>
        private ObservableCollection<AgendaEventoItem> _eventosAgenda;

        /// <summary>
        /// Backing fields for the three commands, created on first read and then reused so the view
        /// always binds to the same instance.
        /// </summary>
        private ICommand _checkedEventoCommand;

        private ICommand _collapsedEventoCommand;

        private ICommand _hideTooltipCommand;

        /// <summary>
        /// Role flag passed to every AgendaService call; it also decides tooltip handling and which
        /// answered actions stay editable.
        /// </summary>
        private bool _userIsTeacher;

        #endregion

        #region [ Properties ] 

        /// <summary>
        /// Listagem de eventos da agenda
        /// </summary>
        public ObservableCollection<AgendaEventoItem> EventosAgenda
        {
            get => _eventosAgenda;
            set
            {
                _eventosAgenda = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Comando responsável por expandir/selecionar o evento (aluno)
        /// </summary>
        public ICommand CheckedEventoCommand
        {
            get
            {
                // Toggles selection, and loads or refreshes the event's actions only when they
                // were never fetched or were flagged as changed by LimparRespostaAluno.
                return _checkedEventoCommand ?? (_checkedEventoCommand = new Command((obj) =>
                {
                    var itemModel = (AgendaEventoItem)obj;
                    itemModel.IsChecked = !itemModel.IsChecked;
                    // Because CollapsedEventoCommand toggles, running it on an event whose
                    // IsCollapsed is already true closes it instead of loading.
                    if (itemModel.AcoesEventoAgenda == null || itemModel.AcoesEventoAgendaChanged)
                        CollapsedEventoCommand.Execute(itemModel);
                }));
            }
        }

        /// <summary>
        /// Comando responsável por expandir/recolher o evento (aluno)
        /// </summary>
        public ICommand CollapsedEventoCommand
        {
            get
            {
                // IsCollapsed true marks the open event here, because GetAcoes sets it to true
                // when loading; the command closes an open event and otherwise opens this one.
                return _collapsedEventoCommand ?? (_collapsedEventoCommand = new Command(async (obj) =>
                {
                    try
                    {
                        var itemModel = (AgendaEventoItem)obj;
                        // Closing path: the event is marked false and, for students, its action
                        // tooltips are hidden; nothing is fetched.
                        if (itemModel.IsCollapsed)
                        {
                            itemModel.IsCollapsed = false;
                            if (!UserIsTeacher)
                                itemModel.AcoesEventoAgenda?.ForEach(b => b.TooltipIsVisible = false);
                            return;
                        }

                        // Opening path: every event is closed first, so at most one event is open
                        // after GetAcoes sets this one back to true.
                        EventosAgenda.ForEach(a => { a.IsCollapsed = false; if (!UserIsTeacher) a.AcoesEventoAgenda?.ForEach(b => b.TooltipIsVisible = false); });

                        await GetAcoes(itemModel);
                    }
                    catch (Exception ex)
                    {
                        // Any service or conversion failure is shown as an alert instead of
                        // escaping the async command lambda.
                        SOLRITRADialogUtils.ShowAlert(ex.Message);
                    }
                }));
            }
        }

        /// <summary>
        /// Comando responsável por mostrar/ocultar descrição da ação
        /// </summary>
        public ICommand HideTooltipCommand
        {
            get
            {
                // Hides the tooltip of every action, across all events, whose Codigo differs from
                // the passed action, so only the tapped one keeps its tooltip; the command can
                // execute only for students.
                return _hideTooltipCommand ?? (_hideTooltipCommand = new Command((obj) =>
                {
                    try
                    {
                        AgendaAcaoBaseItem acao = (AgendaAcaoBaseItem)obj;
                        if (acao != null && EventosAgenda != null)
                        {
                            EventosAgenda.ForEach((a) => { a.AcoesEventoAgenda?.Where(b => b.Codigo != acao.Codigo).ForEach(b => b.TooltipIsVisible = false); });
                        }
                    }
                    catch (Exception ex)
                    {
                        SOLRITRADialogUtils.ShowAlert(ex.Message);
                    }
                }, (canExecute) => !UserIsTeacher));
            }
        }

        /// <summary>
        /// Parâmetros de acesso ao serviço
        /// </summary>
        public AgendaParametersDTO AgendaParametersDTO { get; set; }

        /// <summary>
        /// Determina se o usuário é professor (true) ou aluno (false)
        /// </summary>
        public bool UserIsTeacher
        {
            get => _userIsTeacher;
            set
            {
                _userIsTeacher = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region [ Contructor ] 

        public AgendaEventoViewModel()
        {
        }

        #endregion

        #region [ Events ] 

        /// <summary>
        /// Busca os eventos da agenda
        /// </summary>
        public async Task<List<AgendaEventoItem>> GetEventosAgenda()
        {
            try
            {
                var eventosAgenda = new List<AgendaEventoItem>();

                // The returned items are filtered below on visibility, agenda code and expiration
                // before being mapped to view items.
                var itensEventoAgenda = await AgendaService.GetEventos(AgendaParametersDTO, UserIsTeacher);
                if (itensEventoAgenda.items != null && itensEventoAgenda.items.Count > 0)
                {
                    // An event is kept when visible is "S", its scheduleCode equals CodAgenda, and
                    // either it has no ExpirationTime or the agenda day at that time, seconds
                    // dropped, is not yet past; for ExpirationTime "14:30" it stays listed until
                    // 14:30 on the agenda's date. A malformed ExpirationTime makes TimeSpan.Parse
                    // throw, which the catch below rethrows.
                    foreach (var eventoAgenda in itensEventoAgenda.items.Where(a => !string.IsNullOrWhiteSpace(a.visible) && a.visible == "S" && a.scheduleCode == AgendaParametersDTO.CodAgenda && (string.IsNullOrWhiteSpace(a.ExpirationTime) || new DateTime(AgendaParametersDTO.Data.Year, AgendaParametersDTO.Data.Month, AgendaParametersDTO.Data.Day, TimeSpan.Parse(a.ExpirationTime).Hours, TimeSpan.Parse(a.ExpirationTime).Minutes, 0) >= DateTime.Now)))
                    {
                        var agendaEvento = new AgendaEventoItem()
                        {
                            Titulo = eventoAgenda.eventDescription,
                            CompanyCode = eventoAgenda.companyCode,
                            ScheduleCode = eventoAgenda.scheduleCode,
                            ScheduleDescription = eventoAgenda.scheduleDescription,
                            EventCode = eventoAgenda.eventCode,
                            Descricao = eventoAgenda.eventDetail,
                            Destiny = eventoAgenda.Destiny,
                            ExpirationTime = eventoAgenda.ExpirationTime
                        };

                        // GetImagemEvento receives the item before it is added to the returned
                        // list.
                        GetImagemEvento(AgendaParametersDTO, agendaEvento, UserIsTeacher);
                        eventosAgenda.Add(agendaEvento);
                    }
                }

                return eventosAgenda;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Busca as ações do evento
        /// </summary>
        /// <param name="evento">Evento da agenda</param>
        /// <returns></returns>
        public async Task GetAcoes(AgendaEventoItem evento)
        {
            try
            {
                // Marks the event as open and busy before any await, so the view reacts while the
                // service calls run.
                evento.IsCollapsed = true;
                evento.IsRunning = true;

                // Actions are fetched only once per event; later openings reuse the existing items
                // unless AcoesEventoAgendaChanged asks for a response refresh.
                if (evento.AcoesEventoAgenda == null || evento.AcoesEventoAgenda.Count == 0)
                {
                    var listAcoes = await GetAcaoEvento(evento.ScheduleCode, evento.EventCode);
                    evento.AcoesEventoAgenda = new ObservableCollection<AgendaAcaoBaseItem>(listAcoes);
                    await GetRespostaEvento(evento);
                }
                else if (evento.AcoesEventoAgendaChanged)
                {
                    // Refresh path: saved responses are reapplied onto the existing items and the
                    // flag is cleared, so the next opening skips the service.
                    await GetRespostaEvento(evento);
                    evento.AcoesEventoAgendaChanged = false;
                }
                evento.IsRunning = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Busca a ação do evento
        /// </summary>
        /// <param name="scheduleCode">Código da agenda</param>
        /// <param name="eventCode">Código do evento</param>
        /// <returns>Lista de ações</returns>
        public async Task<List<AgendaAcaoBaseItem>> GetAcaoEvento(int scheduleCode, int eventCode)
        {
            List<AgendaAcaoBaseItem> listAgendaAcoes = new List<AgendaAcaoBaseItem>();

            // Gets the single event with its actions; a null event or null actions list yields an
            // empty result.
            var eventoAgenda = await AgendaService.GetEvento(AgendaParametersDTO, scheduleCode, eventCode, UserIsTeacher, true);
            var actions = eventoAgenda?.actions;
            if (actions != null)
            {
                foreach (var action in actions.Where(a => !string.IsNullOrWhiteSpace(a.visible) && a.visible == "S"))
                {
                    // The one-letter type code picks the item subclass; a code not listed here
                    // adds no item, so that action is dropped. Each item starts with a blank
                    // default value, which GetRespostaEvento later replaces with any saved answer.
                    switch (action.type)
                    {
                        case "C":
                            listAgendaAcoes.Add(new AgendaAcaoTextoCurtoItem()
                            {
                                Codigo = action.actionCode,
                                Titulo = action.actionDescription,
                                TipoAcaoEvento = AgendaTipoAcao.TextoCurto,
                                Descricao = action.detail,
                                DescricaoVisivel = !string.IsNullOrWhiteSpace(action.detail),
                                TextoCurto = string.Empty,
                                Obrigatorio = !string.IsNullOrWhiteSpace(action.required) && action.required == "S"
                            });
                            break;
                        case "L":
                            listAgendaAcoes.Add(new AgendaAcaoTextoLongoItem()
                            {
                                Codigo = action.actionCode,
                                Titulo = action.actionDescription,
                                TipoAcaoEvento = AgendaTipoAcao.TextoLongo,
                                Descricao = action.detail,
                                DescricaoVisivel = !string.IsNullOrWhiteSpace(action.detail),
                                TextoLongo = string.Empty,
                                Obrigatorio = !string.IsNullOrWhiteSpace(action.required) && action.required == "S"
                            });
                            break;
                        case "D":
                            listAgendaAcoes.Add(new AgendaAcaoDataItem()
                            {
                                Codigo = action.actionCode,
                                Titulo = action.actionDescription,
                                TipoAcaoEvento = AgendaTipoAcao.Data,
                                Descricao = action.detail,
                                DescricaoVisivel = !string.IsNullOrWhiteSpace(action.detail),
                                Data = DateTime.Now,
                                Obrigatorio = !string.IsNullOrWhiteSpace(action.required) && action.required == "S"
                            });
                            break;
                        case "N":
                            listAgendaAcoes.Add(new AgendaAcaoNumeroItem()
                            {
                                Codigo = action.actionCode,
                                Titulo = action.actionDescription,
                                Descricao = action.detail,
                                DescricaoVisivel = !string.IsNullOrWhiteSpace(action.detail),
                                TipoAcaoEvento = AgendaTipoAcao.Numero,
                                Numero = string.Empty,
                                Obrigatorio = !string.IsNullOrWhiteSpace(action.required) && action.required == "S"
                            });
                            break;
                        case "H":
                            listAgendaAcoes.Add(new AgendaAcaoHoraItem()
                            {
                                Codigo = action.actionCode,
                                Titulo = action.actionDescription,
                                Descricao = action.detail,
                                DescricaoVisivel = !string.IsNullOrWhiteSpace(action.detail),
                                TipoAcaoEvento = AgendaTipoAcao.Hora,
                                Hora = new TimeSpan(),
                                Obrigatorio = !string.IsNullOrWhiteSpace(action.required) && action.required == "S"
                            });
                            break;
                        case "E":
                            var actionSmile = new AgendaAcaoEmoticonItem()
                            {
                                Codigo = action.actionCode,
                                Titulo = action.actionDescription,
                                TipoAcaoEvento = AgendaTipoAcao.Emoticon,
                                Descricao = action.detail,
                                DescricaoVisivel = !string.IsNullOrWhiteSpace(action.detail),
                                Emoticon = AgendaEmoticon.Happy,
                                Obrigatorio = !string.IsNullOrWhiteSpace(action.required) && action.required == "S"
                            };
                            // The commands capture this same instance, so tapping a face only
                            // updates the action they were created with.
                            actionSmile.EmoticonHappyCommand = new Command(() => actionSmile.Emoticon = AgendaEmoticon.Happy);
                            actionSmile.EmoticonNeutralCommand = new Command(() => actionSmile.Emoticon = AgendaEmoticon.Neutral);
                            actionSmile.EmoticonSadCommand = new Command(() => actionSmile.Emoticon = AgendaEmoticon.Sad);
                            listAgendaAcoes.Add(actionSmile);
                            break;
                        case "S":
                            var actionYesOrNo = new AgendaAcaoSimNaoItem()
                            {
                                Codigo = action.actionCode,
                                Titulo = action.actionDescription,
                                Descricao = action.detail,
                                DescricaoVisivel = !string.IsNullOrWhiteSpace(action.detail),
                                TipoAcaoEvento = AgendaTipoAcao.YesOrNo,
                                IsSelectedYes = true,
                                Obrigatorio = !string.IsNullOrWhiteSpace(action.required) && action.required == "S"
                            };
                            // Yes/No items start as yes; the two commands set the flag on this
                            // instance only.
                            actionYesOrNo.SelectedYesCommand = new Command(() => actionYesOrNo.IsSelectedYes = true);
                            actionYesOrNo.SelectedNoCommand = new Command(() => actionYesOrNo.IsSelectedYes = false);
                            listAgendaAcoes.Add(actionYesOrNo);
                            break;
                    }

                }
            }

            return listAgendaAcoes;
        }

        /// <summary>
        /// Busca a resposta do evento
        /// </summary>
        /// <param name="evento">Evento da agenda</param>
        /// <returns></returns>
        public async Task GetRespostaEvento(AgendaEventoItem evento)
        {
            if (evento == null || evento.AcoesEventoAgenda == null || evento.AcoesEventoAgenda.Count < 1)
                return;

            // Returns early when the event has no actions or the service returns no response
            // items, leaving the defaults from GetAcaoEvento.
            var respostaEventoAgenda = await AgendaService.GetRespostaEvento(AgendaParametersDTO, evento.ScheduleCode, evento.EventCode, AgendaParametersDTO.RA, UserIsTeacher);
            if (respostaEventoAgenda == null || respostaEventoAgenda.items == null || respostaEventoAgenda.items.Count < 1)
                return;


            foreach (var agendaAcaoItem in evento.AcoesEventoAgenda)
            {
                // When several responses share an ActionCode, only the first is applied; actions
                // with no response keep their defaults.
                if (respostaEventoAgenda.items.Where(a => a.ActionCode == agendaAcaoItem.Codigo).Any())
                {
                    RespostaAgendaDTO acaoResposta = respostaEventoAgenda.items.Where(a => a.ActionCode == agendaAcaoItem.Codigo).FirstOrDefault();

                    // ConfigurarAcao must run first: ProcessarTipoAcao reads the Liberada and Lida
                    // values it sets, and for text actions overrides its IsEnabled.
                    ConfigurarAcao(agendaAcaoItem, acaoResposta);
                    ProcessarTipoAcao(agendaAcaoItem, acaoResposta);
                }
            }
        }

        /// <summary>
        /// Copies the response code and flags; an action stays enabled when it is not released, or
        /// when a student has not read it. For example released, student, unread gives enabled,
        /// while released and teacher gives disabled.
        /// </summary>
        private void ConfigurarAcao(AgendaAcaoBaseItem agendaAcao, RespostaAgendaDTO acaoResposta)
        {
            agendaAcao.CodigoResposta = acaoResposta.Code;
            agendaAcao.Liberada = acaoResposta.Released == "S";
            agendaAcao.Lida = !string.IsNullOrEmpty(acaoResposta.Read) && acaoResposta.Read == "S";
            agendaAcao.IsEnabled = !agendaAcao.Liberada || (!UserIsTeacher && !agendaAcao.Lida);
        }

        private void ProcessarTipoAcao(AgendaAcaoBaseItem agendaAcao, RespostaAgendaDTO acaoResposta)
        {
            // Writes the stored value into the typed item; a null IntegerValue or DateValue
            // becomes the type's default, so a missing Yes/No answer reads as no and a missing
            // hour as zero.
            switch (agendaAcao.TipoAcaoEvento)
            {
                case AgendaTipoAcao.Emoticon:
                    (agendaAcao as AgendaAcaoEmoticonItem).Emoticon = (AgendaEmoticon)acaoResposta.IntegerValue.GetValueOrDefault();
                    break;
                case AgendaTipoAcao.Numero:
                    (agendaAcao as AgendaAcaoNumeroItem).Numero = acaoResposta.IntegerValue.HasValue ? acaoResposta.IntegerValue.ToString() : string.Empty;
                    break;
                case AgendaTipoAcao.YesOrNo:
                    (agendaAcao as AgendaAcaoSimNaoItem).IsSelectedYes = acaoResposta.IntegerValue.GetValueOrDefault() == 1;
                    break;
                case AgendaTipoAcao.TextoCurto:
                    // Text actions are kept enabled and locked through IsReadOnly instead, using
                    // the same released and read rule as ConfigurarAcao.
                    ConfigurarAcaoTexto(agendaAcao);
                    (agendaAcao as AgendaAcaoTextoCurtoItem).TextoCurto = acaoResposta.TextValue;
                    break;
                case AgendaTipoAcao.TextoLongo:
                    ConfigurarAcaoTexto(agendaAcao);
                    (agendaAcao as AgendaAcaoTextoLongoItem).TextoLongo = acaoResposta.TextValue;
                    break;
                case AgendaTipoAcao.Data:
                    (agendaAcao as AgendaAcaoDataItem).Data = acaoResposta.DateValue.GetValueOrDefault();
                    break;
                case AgendaTipoAcao.Hora:
                    // Only the time of day is taken from DateValue, matching how
                    // AjustarAcaoEventoDTO encodes hours on a fixed base date.
                    var data = acaoResposta.DateValue.GetValueOrDefault();
                    (agendaAcao as AgendaAcaoHoraItem).Hora = new TimeSpan(data.Hour, data.Minute, data.Second);
                    break;
            }
        }

        /// <summary>
        /// IsReadOnly is true when the action is released and the user is a teacher or the student
        /// already read it; for example released, student, unread stays editable.
        /// </summary>
        private void ConfigurarAcaoTexto(AgendaAcaoBaseItem agendaAcao)
        {
            agendaAcao.IsEnabled = true;
            agendaAcao.IsReadOnly = agendaAcao.Liberada && (UserIsTeacher || agendaAcao.Lida);
        }

        /// <summary>
        /// Converte o objeto AgendaEventoItem em AgendaRespostaDTO
        /// </summary>
        /// <param name="agendaEventos">Eventos e ações a serem respondidas</param>
        /// <param name="replicarParaTodos">Determina se deve replicar a resposta para todos os alunos (true) ou somente o logado (false)</param>
        /// <param name="Alunos">Alunos</param>
        /// <returns></returns>
        public RespostaAgendaDTO GetRespostaAgendaDTOConverter(IEnumerable<AgendaEventoItem> agendaEventos, bool replicarParaTodos, ObservableCollection<AgendaAluno> Alunos)
        {
            var listEventBatchDTO = new List<EventoAgendaBatchDTO>();
            if (agendaEventos != null)
            {
                // Events whose actions were never loaded are skipped, so unopened events send
                // nothing.
                foreach (var evento in agendaEventos.Where(a => a.AcoesEventoAgenda != null))
                {
                    GetRespostaAcao(evento, out var listActionsDTO);

                    listEventBatchDTO.Add(new EventoAgendaBatchDTO()
                    {
                        EventCode = evento.EventCode,
                        Actions = listActionsDTO
                    });
                }
            }

            List<string> studentsRA;
            // Without replication only the logged student's RA is sent; with it, every RA in
            // Alunos receives the same answers.
            if (!replicarParaTodos)
            {
                studentsRA = new List<string>
                {
                    AgendaParametersDTO.RA
                };
            }
            else
            {
                studentsRA = Alunos.Select(a => a.RA).ToList();
            }

            // All events go under one DisciplineClass built from IdTurmaDisc, stamped with the
            // current time as RegisterDate.
            return new RespostaAgendaDTO()
            {
                ClassDate = AgendaParametersDTO.Data,
                CompanyId = AgendaParametersDTO.CodColigada,
                DisciplineClass = new List<DisciplineClass>()
                {
                    new DisciplineClass()
                    {
                        DisciplineClassCode = AgendaParametersDTO.IdTurmaDisc,
                        Students = studentsRA
                    }
                },
                RegisterDate = DateTime.Now,
                ScheduleCode = AgendaParametersDTO.CodAgenda,
                Events = listEventBatchDTO
            };
        }

        /// <summary>
        /// Busca a reposta das ações
        /// </summary>
        /// <param name="evento">Evento</param>
        /// <param name="listActionsDTO">Lista de Ações</param>
        /// <exception cref="Exception"></exception>
        private void GetRespostaAcao(AgendaEventoItem evento, out List<AcaoEventoBatchDTO> listActionsDTO)
        {
            listActionsDTO = new List<AcaoEventoBatchDTO>();
            foreach (var acao in evento.AcoesEventoAgenda)
            {
                // Each action sends its previous response code and released flag; Read is always
                // sent as "N".
                var actionDTO = new AcaoEventoBatchDTO()
                {
                    ActionCode = acao.Codigo,
                    Code = acao.CodigoResposta,
                    Released = acao.Liberada ? "S" : "N",
                    Read = "N"
                };

                // Fills the typed value; a Numero failure throws here and aborts the whole
                // conversion.
                AjustarAcaoEventoDTO(acao, actionDTO);
                listActionsDTO.Add(actionDTO);
            }
        }

        private void AjustarAcaoEventoDTO(AgendaAcaoBaseItem acao, AcaoEventoBatchDTO actionDTO)
        {
            switch (acao.TipoAcaoEvento)
            {
                case AgendaTipoAcao.Emoticon:
                    actionDTO.IntegerValue = (int?)((AgendaAcaoEmoticonItem)acao).Emoticon;
                    break;
                case AgendaTipoAcao.Numero:
                    var valor = ((AgendaAcaoNumeroItem)acao).Numero;
                    // An empty Numero leaves IntegerValue unset; "12" becomes 12, while "1.5" or
                    // "abc" throws the translated validation message.
                    if (!string.IsNullOrEmpty(valor))
                    {
                        if (!int.TryParse(valor, out var valorInt))
                            throw new Exception(Translator["SEduValidNumeroAgenda"]);
                        actionDTO.IntegerValue = valorInt;
                    }
                    break;
                case AgendaTipoAcao.YesOrNo:
                    actionDTO.IntegerValue = ((AgendaAcaoSimNaoItem)acao).IsSelectedYes ? 1 : 0;
                    break;
                case AgendaTipoAcao.TextoCurto:
                    actionDTO.TextValue = ((AgendaAcaoTextoCurtoItem)acao).TextoCurto;
                    break;
                case AgendaTipoAcao.TextoLongo:
                    actionDTO.TextValue = ((AgendaAcaoTextoLongoItem)acao).TextoLongo;
                    break;
                case AgendaTipoAcao.Data:
                    actionDTO.DateValue = ((AgendaAcaoDataItem)acao).Data;
                    break;
                case AgendaTipoAcao.Hora:
                    var data = ((AgendaAcaoHoraItem)acao).Hora;
                    // Hours are sent as a DateTime on a fixed base date; for example 08:45:00
                    // becomes that date at 08:45:00, and only the time part is read back.
                    actionDTO.DateValue = new DateTime(1900, 1, 1, data.Hours, data.Minutes, data.Seconds);
                    break;
            }
        }

        /// <summary>
        /// Realiza a limpeza do evento e sua resposta
        /// </summary>
        public void LimparRespostaAluno()
        {
            // Only events whose actions were loaded are reset; the others have nothing to clear.
            if (EventosAgenda == null || EventosAgenda.Count < 1)
                return;

            foreach (var evento in EventosAgenda)
            {
                if (evento != null && evento.AcoesEventoAgenda != null)
                {
                    // Setting the changed flag makes the next CheckedEventoCommand or GetAcoes
                    // call fetch responses again for this event.
                    evento.AcoesEventoAgendaChanged = true;
                    evento.IsChecked = evento.IsCollapsed = false;
                    LimpaAcao(evento);
                }
            }
        }

        private void LimpaAcao(AgendaEventoItem evento)
        {
            foreach (var acao in evento.AcoesEventoAgenda)
            {
                // Clears the response link and flags, then restores the same per-type defaults
                // that GetAcaoEvento assigns.
                acao.CodigoResposta = 0;
                acao.IsEnabled = true;
                acao.Liberada = acao.Lida = false;

                switch (acao.TipoAcaoEvento)
                {
                    case AgendaTipoAcao.Emoticon:
                        ((AgendaAcaoEmoticonItem)acao).Emoticon = AgendaEmoticon.Happy;
                        break;
                    case AgendaTipoAcao.Numero:
                        ((AgendaAcaoNumeroItem)acao).Numero = string.Empty;
                        break;
                    case AgendaTipoAcao.YesOrNo:
                        ((AgendaAcaoSimNaoItem)acao).IsSelectedYes = true;
                        break;
                    case AgendaTipoAcao.TextoCurto:
                        ((AgendaAcaoTextoCurtoItem)acao).TextoCurto = string.Empty;
                        break;
                    case AgendaTipoAcao.TextoLongo:
                        ((AgendaAcaoTextoLongoItem)acao).TextoLongo = string.Empty;
                        break;
                    case AgendaTipoAcao.Data:
                        ((AgendaAcaoDataItem)acao).Data = DateTime.Now;
                        break;
                    case AgendaTipoAcao.Hora:
                        ((AgendaAcaoHoraItem)acao).Hora = new TimeSpan();
                        break;
                }
            }
        }

        /// <summary>
        /// Valida todas ações do evento que foram marcadas como obrigatórios
        /// </summary>
        /// <param name="eventos">Lista de eventos da agenda e suas ações</param>
        /// <param name="texto">Texto longo (recado da agenda)</param>
        /// <returns>Retorna válido ou não válido</returns>
        public bool CampoObrigatorioValido(IEnumerable<AgendaEventoItem> eventos, string texto)
        {
            // Returns false only for a null or empty event list; otherwise it either returns true
            // or throws on the first missing required value.
            if (eventos == null || eventos.Any() == false)
                return false;

            foreach (var evento in eventos)
            foreach (var acao in evento.AcoesEventoAgenda.Where(a => a.Obrigatorio))
            {
                // Only short text, long text and number actions are checked; the other types are
                // not examined here.
                switch (acao.TipoAcaoEvento)
                {
                    case AgendaTipoAcao.TextoCurto:
                        ValidaObrigatoriedadeTextoCurto(texto, evento, acao);
                        break;
                    case AgendaTipoAcao.TextoLongo:
                        ValidaObrigatoriedadeTextoLongo(texto, evento, acao);
                        break;
                    case AgendaTipoAcao.Numero:
                        ValidaObrigatoriedadeNumero(texto, evento, acao);
                        break;
                }
            }
            // Reached only when every required text and number field is filled.
            return true;
        }

        /// <summary>
        /// Valida o campo número de acordo com a obrigatoriedade
        /// </summary>
        /// <param name="texto">Texto do recado (usado apenas para o alerta)</param>
        /// <param name="evento">Evento</param>
        /// <param name="acao">Ação</param>
        /// <exception cref="Exception"></exception>
        private void ValidaObrigatoriedadeNumero(string texto, AgendaEventoItem evento, AgendaAcaoBaseItem acao)
        {
            // Whitespace-only input counts as empty; the message is formatted with the action
            // title, a role-dependent label, the event title and texto.
            if (string.IsNullOrWhiteSpace(((AgendaAcaoNumeroItem)acao).Numero))
            {
                throw new Exception(string.Format(SOLRITRATranslator.Instance["SEduCampoObrigatorioAcaoEvento"], acao.Titulo, UserIsTeacher ? SOLRITRATranslator.Instance["SEduEventoAgenda"] : SOLRITRATranslator.Instance["SEduRecadoAgenda"], evento.Titulo, texto));
            }
        }

        /// <summary>
        /// Valida o campo de texto longo de acordo com a obrigatoriedade
        /// </summary>
        /// <param name="texto">Texto do recado (usado apenas para o alerta)</param>
        /// <param name="evento">Evento</param>
        /// <param name="acao">Ação</param>
        /// <exception cref="Exception"></exception>
        private void ValidaObrigatoriedadeTextoLongo(string texto, AgendaEventoItem evento, AgendaAcaoBaseItem acao)
        {
            // Same rule as the number check, applied to the long text value.
            if (string.IsNullOrWhiteSpace(((AgendaAcaoTextoLongoItem)acao).TextoLongo))
            {
                throw new Exception(string.Format(SOLRITRATranslator.Instance["SEduCampoObrigatorioAcaoEvento"], acao.Titulo, UserIsTeacher ? SOLRITRATranslator.Instance["SEduEventoAgenda"] : SOLRITRATranslator.Instance["SEduRecadoAgenda"], evento.Titulo, texto));
            }
        }

        /// <summary>
        /// Valida o campo de texto curto de acordo com a obrigatoriedade
        /// </summary>
        /// <param name="texto">Texto do recado (usado apenas para o alerta)</param>
        /// <param name="evento">Evento</param>
        /// <param name="acao">Ação</param>
        /// <exception cref="Exception"></exception>
        private void ValidaObrigatoriedadeTextoCurto(string texto, AgendaEventoItem evento, AgendaAcaoBaseItem acao)
        {
            // Same rule as the number check, applied to the short text value.
            if (string.IsNullOrWhiteSpace(((AgendaAcaoTextoCurtoItem)acao).TextoCurto))
            {
                throw new Exception(string.Format(SOLRITRATranslator.Instance["SEduCampoObrigatorioAcaoEvento"], acao.Titulo, UserIsTeacher ? SOLRITRATranslator.Instance["SEduEventoAgenda"] : SOLRITRATranslator.Instance["SEduRecadoAgenda"], evento.Titulo, texto));
            }
        }
        #endregion
    }
}

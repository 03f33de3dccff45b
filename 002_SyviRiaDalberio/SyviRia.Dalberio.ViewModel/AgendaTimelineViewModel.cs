/*
 * Loads the day's agenda timeline for a teacher or a guardian and marks received answers as read.
 * GetRespostasAgenda reads every page from the service chosen by UserIsTeacher and turns answer
 * rows into events with read-only actions through CriarAcao. It returns them in an AgendaItem,
 * which the caller assigns to AgendaItem. SalvarEventosComoLido takes those events, keeps the ones
 * from the other side that still have unread actions, saves them with Read "S" and updates the
 * local flags. UserIsTeacher and RAFiltroProfessor must be set before loading, as
 * AgendaProfessorViewModel does.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Linha do tempo da agenda do dia: eventos e respostas (ScheduleStudents) de uma agenda/aluno.
    /// </summary>
    public class AgendaTimelineViewModel : AgendaBaseViewModel, IAgendaTimelineViewModel
    {
        private AgendaItem _agendaItem;
        private bool _isEmptyAgenda;

        public override Type VMType => typeof(IAgendaTimelineViewModel);

        /// <summary>
        /// Selects the teacher or guardian timeline service, and which Destiny counts as received
        /// when marking answers read.
        /// </summary>
        public bool UserIsTeacher { get; set; }

        /// <summary>Aluno das respostas quando o usuário é professor (vazio = todos).</summary>
        public string RAFiltroProfessor { get; set; }

        public AgendaItem AgendaItem
        {
            get => _agendaItem;
            set { _agendaItem = value; RaisePropertyChanged(nameof(AgendaItem)); }
        }

        public bool IsEmptyAgenda
        {
            get => _isEmptyAgenda;
            set { _isEmptyAgenda = value; RaisePropertyChanged(nameof(IsEmptyAgenda)); }
        }

        /// <summary>
        /// Busca todas as respostas do dia (todas as páginas) e monta os eventos com as suas ações.
        /// </summary>
        public async Task<AgendaItem> GetRespostasAgenda(AgendaParametersDTO agendaParametersDTO)
        {
            var linhas = new List<RespostaAgendaDTO>();
            var pagina = 1;
            bool haMais;
            do
            {
                var itens = UserIsTeacher
                    ? await AgendaService.GetRespostaTimelineProfessor(agendaParametersDTO, pagina, RAFiltroProfessor)
                    : await AgendaService.GetRespostaTimelineResponsavel(agendaParametersDTO, pagina);
                if (itens?.items != null)
                    linhas.AddRange(itens.items);
                haMais = itens != null && itens.hasNext;
                pagina++;
            }
            while (haMais);

            var eventos = new ObservableCollection<AgendaEventoItem>();
            // Rows are grouped by schedule, event and destiny, so one event code sent in both
            // directions becomes two items; titles and codes come from each group's first row.
            foreach (var grupo in linhas.GroupBy(l => new { l.ScheduleCode, l.EventCode, l.Destiny }))
            {
                var primeira = grupo.First();
                // ScheduleCode falls back to the parameters' agenda code, or to 0 when that is
                // null as well. Rows of unknown type give null actions, which are dropped, so an
                // event can end up with no actions.
                var evento = new AgendaEventoItem
                {
                    CompanyCode = agendaParametersDTO.CodColigada,
                    ScheduleCode = primeira.ScheduleCode ?? agendaParametersDTO.CodAgenda.GetValueOrDefault(),
                    EventCode = primeira.EventCode,
                    Titulo = primeira.EventDescription,
                    Destiny = primeira.Destiny,
                    AcoesEventoAgenda = new ObservableCollection<AgendaAcaoBaseItem>(grupo.Select(CriarAcao).Where(a => a != null))
                };
                GetImagemEvento(agendaParametersDTO, evento, UserIsTeacher);
                eventos.Add(evento);
            }

            // Leaves AgendaItem and IsEmptyAgenda untouched; the caller sets them from this
            // result.
            return new AgendaItem { AgendaParametersDTO = agendaParametersDTO, EventosAgenda = eventos };
        }

        /// <summary>
        /// Ação (somente leitura) com o valor da resposta, conforme o tipo.
        /// </summary>
        private static AgendaAcaoBaseItem CriarAcao(RespostaAgendaDTO linha)
        {
            AgendaAcaoBaseItem acao;
            switch (linha.Type)
            {
                case "C":
                    acao = new AgendaAcaoTextoCurtoItem { TipoAcaoEvento = AgendaTipoAcao.TextoCurto, TextoCurto = linha.TextValue };
                    break;
                case "L":
                    acao = new AgendaAcaoTextoLongoItem { TipoAcaoEvento = AgendaTipoAcao.TextoLongo, TextoLongo = linha.TextValue };
                    break;
                case "D":
                    // A null DateValue becomes DateTime's default value.
                    acao = new AgendaAcaoDataItem { TipoAcaoEvento = AgendaTipoAcao.Data, Data = linha.DateValue.GetValueOrDefault() };
                    break;
                case "H":
                    // Keeps only the time of day, in whole seconds; for example 14:05:30.250
                    // becomes 14:05:30.
                    var hora = linha.DateValue.GetValueOrDefault();
                    acao = new AgendaAcaoHoraItem { TipoAcaoEvento = AgendaTipoAcao.Hora, Hora = new TimeSpan(hora.Hour, hora.Minute, hora.Second) };
                    break;
                case "N":
                    // The number is kept as text, and a null IntegerValue gives a null string.
                    acao = new AgendaAcaoNumeroItem { TipoAcaoEvento = AgendaTipoAcao.Numero, Numero = linha.IntegerValue?.ToString() };
                    break;
                case "E":
                    // The integer is cast straight to AgendaEmoticon; a null value gives 0.
                    acao = new AgendaAcaoEmoticonItem { TipoAcaoEvento = AgendaTipoAcao.Emoticon, Emoticon = (AgendaEmoticon)linha.IntegerValue.GetValueOrDefault() };
                    break;
                case "S":
                    // Only 1 means yes; 0, 2 or null all mean no.
                    acao = new AgendaAcaoSimNaoItem { TipoAcaoEvento = AgendaTipoAcao.YesOrNo, IsSelectedYes = linha.IntegerValue.GetValueOrDefault() == 1 };
                    break;
                default:
                    return null;
            }

            acao.Codigo = linha.ActionCode;
            acao.Titulo = linha.ActionDescription;
            acao.CodigoResposta = linha.Code;
            // Each flag is true only for an exact "S".
            acao.Liberada = linha.Released == "S";
            acao.Lida = linha.Read == "S";
            // Timeline actions are for display only and cannot be edited.
            acao.IsEnabled = false;
            acao.IsReadOnly = true;
            return acao;
        }

        /// <summary>
        /// Marca como lidas as respostas recebidas (eventos do outro lado: professor para a família e vice-versa).
        /// </summary>
        public async Task SalvarEventosComoLido(AgendaParametersDTO agendaParametersDTO, ObservableCollection<AgendaEventoItem> eventosAgenda)
        {
            var destinoRecebido = UserIsTeacher ? "P" : "R";
            // Only unread actions are sent; each keeps its Released state and gets Read "S".
            // Events whose actions are all read are skipped.
            var eventos = eventosAgenda?
                .Where(e => e.Destiny == destinoRecebido && e.AcoesEventoAgenda != null && e.AcoesEventoAgenda.Any(a => !a.Lida))
                .Select(e => new EventoAgendaBatchDTO
                {
                    EventCode = e.EventCode,
                    Actions = e.AcoesEventoAgenda.Where(a => !a.Lida).Select(a => new AcaoEventoBatchDTO
                    {
                        ActionCode = a.Codigo,
                        Code = a.CodigoResposta,
                        Released = a.Liberada ? "S" : "N",
                        Read = "S"
                    }).ToList()
                }).ToList();

            // A null list or nothing unread means no request is sent.
            if (eventos == null || eventos.Count == 0)
                return;

            // The batch targets one student, agendaParametersDTO.RA, which ContinuarCommand sets
            // to the first ticked student before opening the teacher page.
            var resposta = new RespostaAgendaDTO
            {
                ClassDate = agendaParametersDTO.Data,
                CompanyId = agendaParametersDTO.CodColigada,
                ScheduleCode = agendaParametersDTO.CodAgenda,
                RegisterDate = DateTime.Now,
                DisciplineClass = new List<DisciplineClass>
                {
                    new DisciplineClass { DisciplineClassCode = agendaParametersDTO.IdTurmaDisc, Students = new List<string> { agendaParametersDTO.RA } }
                },
                Events = eventos
            };

            // If the save throws, the local flags below are not changed and the exception reaches
            // the caller.
            await AgendaService.SalvarEventos(agendaParametersDTO, resposta, UserIsTeacher);

            // Marks every action of the received events as read locally, including ones that were
            // already read, to match what was sent.
            foreach (var acao in eventosAgenda.Where(e => e.Destiny == destinoRecebido).SelectMany(e => e.AcoesEventoAgenda))
                acao.Lida = true;
        }
    }
}

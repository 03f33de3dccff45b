/*
 * Declares the agenda operations a service offers on top of the shared REST base contract. They
 * cover permissions, event lists and details, saved replies, reply timelines paged for guardian or
 * teacher, students with unread notes, and loading student photos into any list of IFotoAluno
 * items.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IAgendaService : IServiceBaseREST
    {
        Task<AgendaPermissoes> GetPermissoes(string urlEducaMobile, SocialLoginDTO usuarioLogado);
        Task<ItensEventoAgendaDTO> GetEventos(AgendaParametersDTO agendaParametersDTO, bool userIsTeacher);
        Task<EventoAgendaDTO> GetEvento(AgendaParametersDTO agendaParametersDTO, int scheduleCode, int eventCode, bool userIsTeacher, bool expandAction);
        Task<RespostaAgendaDTO> SalvarEventos(AgendaParametersDTO agendaParametersDTO, RespostaAgendaDTO respostaAgendaBatchDTO, bool userIsTeacher);
        Task<ItensRespostaAgendaDTO> GetRespostaEvento(AgendaParametersDTO agendaParametersDTO, int scheduleCode, int eventCode, string studentCode, bool userIsTeacher);
        Task<ItensRespostaAlunoAgendaDTO> GetRespostaTimelineResponsavel(AgendaParametersDTO agendaParametersDTO, int page);
        Task<ItensRespostaAlunoAgendaDTO> GetRespostaTimelineProfessor(AgendaParametersDTO agendaParametersDTO, int page, string RA);
        Task<ItensAlunoComRecadoAgendaDTO> GetAlunosComRecadoNaoLido(AgendaParametersDTO agendaParametersDTO);
        /// <summary>
        /// Constrained to IFotoAluno so one method serves every list type that carries student
        /// photo fields; it yields a Task with no result value.
        /// </summary>
        Task GetFotoAlunos<T>(List<T> alunos, SocialLoginDTO usuarioLogado) where T : IFotoAluno;
    }
}

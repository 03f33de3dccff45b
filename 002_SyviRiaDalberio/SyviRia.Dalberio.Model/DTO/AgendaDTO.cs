/*
 * Transfer objects for the school agenda: request parameters, permissions read from JSON, a
 * guardian's children with their agenda contexts, and events with their actions. Answers appear
 * both as batches sent and as per-student rows. List results come wrapped with items and hasNext
 * under lower-case property names. Only AgendaPermissoes and AgendaAlunoContexto contain any
 * logic.
 */
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;

namespace SyviRia.Dalberio.Model.DTO
{
    /// <summary>
    /// Parâmetros de acesso aos serviços da agenda
    /// </summary>
    public class AgendaParametersDTO
    {
        /// <summary>
        /// Nullable here, while AgendaTurmaAluno.CodAgenda is a plain int. Copying from a context
        /// is direct, but copying back needs a null check.
        /// </summary>
        public int? CodAgenda { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public int CodTipoCurso { get; set; }
        public int IdTurmaDisc { get; set; }
        public string RA { get; set; }
        public string CodProf { get; set; }
        public DateTime Data { get; set; }
        /// <summary>
        /// Carries the logged-in user's SocialLoginDTO along with the agenda keys.
        /// </summary>
        public SocialLoginDTO UsuarioLogado { get; set; }
    }

    /// <summary>
    /// Read-only view of the flags. JsonToObject returns this type, so callers can read flags but
    /// not set them.
    /// </summary>
    public interface IAgendaPermissoes
    {
        bool IsAcessoProfessor { get; }
        bool IsAcessoResponsavel { get; }
        bool IsAcessoEnviarRecadoRespParaProf { get; }
        bool IsAcessoVisualizarRecadoDoResp { get; }
        bool IsAcessoLiberarEventoEmLote { get; }
    }

    public class AgendaPermissoes : IAgendaPermissoes
    {
        public bool IsAcessoProfessor { get; set; }
        public bool IsAcessoResponsavel { get; set; }
        public bool IsAcessoEnviarRecadoRespParaProf { get; set; }
        public bool IsAcessoVisualizarRecadoDoResp { get; set; }
        public bool IsAcessoLiberarEventoEmLote { get; set; }

        /// <summary>
        /// Deserialization is delegated to SOLRITRAJsonHelper, and the result is typed as the
        /// read-only interface.
        /// </summary>
        public static IAgendaPermissoes JsonToObject(string json) => SOLRITRAJsonHelper<AgendaPermissoes>.JsonToObject(json);

        /// <summary>
        /// Takes the concrete class, so a value obtained through JsonToObject must be cast back
        /// before it is serialized.
        /// </summary>
        public static string ObjectToJson(AgendaPermissoes permissoes) => SOLRITRAJsonHelper<AgendaPermissoes>.ObjectToJson(permissoes);
    }

    /// <summary>
    /// Aluno (filho) do responsável com os contextos de agenda
    /// </summary>
    public class AgendaAlunoContexto
    {
        public string Nome { get; set; }
        public byte[] Imagem { get; set; }
        public string Curso { get; set; }
        public string DataNascimentoStr { get; set; }
        /// <summary>
        /// Each entry carries the same keys AgendaParametersDTO needs: coligada, filial, course
        /// type, IdTurmaDisc, RA and CodAgenda.
        /// </summary>
        public List<AgendaTurmaAluno> Contexto { get; set; }

        public void SetDataNascimentoStr(DateTime? dataNascimento)
        {
            // The "/" in the custom format becomes the current culture's date separator, so under
            // pt-BR 5 March 2010 gives "05/03/2010". No date gives an empty string.
            DataNascimentoStr = dataNascimento.HasValue ? dataNascimento.Value.ToString("dd/MM/yyyy") : string.Empty;
        }
    }

    public class AgendaTurmaAluno
    {
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public int CodTipoCurso { get; set; }
        public int IdTurmaDisc { get; set; }
        public string RA { get; set; }
        public int CodAgenda { get; set; }
        public string NomeAgenda { get; set; }
        public string Disciplina { get; set; }
        public string PeriodoLetivo { get; set; }
    }

    public class AgendaAluno
    {
        public string RA { get; set; }
        public string Nome { get; set; }
    }

    public class ItensEventoAgendaDTO
    {
        /// <summary>
        /// Items plus the hasNext flag returned with them; the other Itens… wrappers here share
        /// this pair.
        /// </summary>
        public List<EventoAgendaDTO> items { get; set; }
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Evento da agenda (ScheduleEvents)
    /// </summary>
    public class EventoAgendaDTO
    {
        public int companyCode { get; set; }
        public int scheduleCode { get; set; }
        public string scheduleDescription { get; set; }
        public int eventCode { get; set; }
        public string eventDescription { get; set; }
        public string eventDetail { get; set; }
        /// <summary>
        /// Visibility is a string, not a bool, as are required and visible on actions.
        /// </summary>
        public string visible { get; set; }
        public string Destiny { get; set; }
        /// <summary>
        /// Expiration is kept as unparsed text.
        /// </summary>
        public string ExpirationTime { get; set; }
        public byte[] EventImage { get; set; }
        public List<AcaoEventoAgendaDTO> actions { get; set; }
    }

    /// <summary>
    /// Ação de um evento da agenda (tipo C, L, D, N, H, E, S)
    /// </summary>
    public class AcaoEventoAgendaDTO
    {
        public int actionCode { get; set; }
        public string actionDescription { get; set; }
        public string detail { get; set; }
        public string type { get; set; }
        public string required { get; set; }
        public string visible { get; set; }
    }

    /// <summary>
    /// Resposta da agenda: lote enviado (ScheduleStudentBatches) e linha de resposta (ScheduleStudents)
    /// </summary>
    public class RespostaAgendaDTO
    {
        /// <summary>
        /// The first group describes a batch sent for a class date, and the fields after it
        /// describe one answer row. Both live on one class, so which fields are set depends on
        /// where the object came from.
        /// </summary>
        public DateTime ClassDate { get; set; }
        public int CompanyId { get; set; }
        public List<DisciplineClass> DisciplineClass { get; set; }
        public DateTime RegisterDate { get; set; }
        public int? ScheduleCode { get; set; }
        public List<EventoAgendaBatchDTO> Events { get; set; }

        public int EventCode { get; set; }
        public string EventDescription { get; set; }
        public int ActionCode { get; set; }
        public string ActionDescription { get; set; }
        public string Type { get; set; }
        public string StudentCode { get; set; }
        public string StudentName { get; set; }
        public string Destiny { get; set; }
        public int Code { get; set; }
        /// <summary>
        /// IntegerValue, TextValue and DateValue are all optional, like the value fields of
        /// AcaoEventoBatchDTO.
        /// </summary>
        public int? IntegerValue { get; set; }
        public string TextValue { get; set; }
        public DateTime? DateValue { get; set; }
        /// <summary>
        /// Released and Read are strings, not booleans.
        /// </summary>
        public string Released { get; set; }
        public string Read { get; set; }
    }

    public class DisciplineClass
    {
        /// <summary>
        /// Students is a list of strings, the same type as StudentCode.
        /// </summary>
        public int DisciplineClassCode { get; set; }
        public List<string> Students { get; set; }
    }

    public class EventoAgendaBatchDTO
    {
        public int EventCode { get; set; }
        public List<AcaoEventoBatchDTO> Actions { get; set; }
    }

    /// <summary>
    /// Per-action part of a batch, repeating RespostaAgendaDTO's answer fields: ActionCode, Code,
    /// Released, Read and the three values.
    /// </summary>
    public class AcaoEventoBatchDTO
    {
        public int ActionCode { get; set; }
        public int Code { get; set; }
        public string Released { get; set; }
        public string Read { get; set; }
        public int? IntegerValue { get; set; }
        public string TextValue { get; set; }
        public DateTime? DateValue { get; set; }
    }

    public class ItensRespostaAgendaDTO
    {
        public List<RespostaAgendaDTO> items { get; set; }
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Same shape as ItensRespostaAgendaDTO and ItensAlunoComRecadoAgendaDTO; the three differ only
    /// by name.
    /// </summary>
    public class ItensRespostaAlunoAgendaDTO
    {
        public List<RespostaAgendaDTO> items { get; set; }
        public bool hasNext { get; set; }
    }

    public class ItensAlunoComRecadoAgendaDTO
    {
        public List<RespostaAgendaDTO> items { get; set; }
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Dados da notificação (push) de agenda
    /// </summary>
    public class NotificacaoAgenda
    {
        public int CodigoAgenda { get; set; }
        public string CodInstituicao { get; set; }
        public string CodUsrDestino { get; set; }
        public string Assunto { get; set; }
        public string Mensagem { get; set; }
    }

    public class AlunoFoto
    {
        /// <summary>
        /// The photo arrives as a string rather than bytes, unlike the Imagem fields elsewhere.
        /// </summary>
        public string Photo { get; set; }
    }

    /// <summary>
    /// The same keys as AgendaParametersDTO minus CodAgenda, IdTurmaDisc, CodProf and Data.
    /// </summary>
    public class ParametrosFotoAlunoApiDTO
    {
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public int CodTipoCurso { get; set; }
        public string RA { get; set; }
        public SocialLoginDTO UsuarioLogado { get; set; }
    }
}

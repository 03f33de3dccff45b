/*
 * Contract for service-room personal messaging, grouped into rooms, room messages and attachments.
 * Every member except the conversation delete takes a MsgPessoalParametrosAtendimentoDTO as its
 * context, and the delete takes the logged-in SocialLoginDTO instead. The panel listing and the
 * room message listing are paged by page and pageSize; the room lookup and the attachment fetch
 * are not paged.
 */
using SyviRia.Dalberio.Model.DTO;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IMensagensPessoaisAtendimentoService : IServiceBaseREST
    {
        // SalaAtendimento
        Task<ItensMsgPessoalSalaAtendimentoDTO> GetSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO);
        /// <summary>
        /// Besides paging, panel messages are narrowed by a free-text search string.
        /// </summary>
        Task<ItensMsgPessoalMensagemPainelDTO> GetMensagensPainel(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, string textoPesquisa, int page, int pageSize);

        // MensagemSalaAtendimento
        Task<ItensMsgPessoalMensagemSalaAtendimentoDTO> GetMensagensSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, int page, int pageSize);
        /// <summary>
        /// Sending and status update each return the same DTO type they receive alongside the
        /// context parameters.
        /// </summary>
        Task<MsgPessoalMensagemEnvioSalaAtendimentoDTO> EnviarMensagemSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, MsgPessoalMensagemEnvioSalaAtendimentoDTO mensagemEnvioSalaAtendimentoDTO);
        Task<MsgPessoalStatusMensagemSalaAtendimentoDTO> AtualizarStatusMensagemSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, MsgPessoalStatusMensagemSalaAtendimentoDTO statusMensagemSalaAtendimentoDTO);
        /// <summary>
        /// Takes and returns the same ItensMsgPessoalExcluirConversaSalaAtendimentoDTO type, so the
        /// result has the shape of the request.
        /// </summary>
        Task<ItensMsgPessoalExcluirConversaSalaAtendimentoDTO> DeletaConversaSalaAtendimento(SocialLoginDTO usuarioLogado, ItensMsgPessoalExcluirConversaSalaAtendimentoDTO conversaSalaAtendimentoDTO);

        // MensagemAnexo
        Task<MsgPessoalAnexoSalaAtendimentoDTO> GetAnexoSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, int idMensagem, int idAnexo);
    }
}

/*
 * Client for the service-room chat API on the educational REST server: a student's rooms, the
 * conversation panel, a room's messages and attachments, sending messages, updating message status
 * and deleting conversations. Most routes hang off a student context segment built from company,
 * branch, course type and RA. Room routes also need the room's internal id, which IdSala resolves
 * lazily by listing the rooms when only the room code is known. Every call sets UsarTokenJwt on
 * the user so the base class authenticates with a Bearer token. LerResposta maps the status to a
 * deserialized object, an empty new object on 404, or an exception.
 */
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service
{
    /// <summary>
    /// Salas de atendimento (conversa do aluno/responsável com a instituição) da API educacional (UrlEducaMobile, token JWT).
    /// </summary>
    public class MensagensPessoaisAtendimentoService : ServiceBaseREST, IMensagensPessoaisAtendimentoService
    {
        private const string ROTA = "api/educational/v1/";

        /// <summary>
        /// Contexto do aluno na rota: {CodColigada}|{CodFilial}|{CodTipoCurso}|{RA}
        /// </summary>
        private string RotaAluno(MsgPessoalParametrosAtendimentoDTO parametros) =>
            $"{ROTA}students/{parametros.CodColigada}|{parametros.CodFilial}|{parametros.CodTipoCurso}|{ReplaceBarOnParameterUrl(parametros.RA)}/";

        /// <summary>
        /// Unlike MensagemService.LeResposta, 2xx and 404 both yield an object and never null: an
        /// empty parse gives new T(), so callers can use the result directly. A 401 has no case of
        /// its own and falls to the default branch.
        /// </summary>
        private static async Task<T> LerResposta<T>(HttpResponseMessage response) where T : class, new()
        {
            if (response == null || response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.BadGateway)
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);

            var json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return SOLRITRAJsonHelper<T>.JsonToObject(json) ?? new T();

            switch (response.StatusCode)
            {
                case HttpStatusCode.NotFound:
                    return new T();
                case HttpStatusCode.ServiceUnavailable:
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                default:
                    // The default covers statuses such as 401, 403 and 500, using the server's
                    // Message when the body maps to ApiExceptionObject, otherwise the generic
                    // text.
                    var erro = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(json);
                    throw new Exception(erro?.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }
        }

        private async Task<T> GetAtendimento<T>(SocialLoginDTO usuario, string rota) where T : class, new()
        {
            // The flag is set on the passed user's token so Autentica sends the JWT, generating or
            // refreshing it if needed; it stays set afterwards.
            usuario.TokenJwt.UsarTokenJwt = true;
            return await LerResposta<T>(await Get(usuario, rota, null, false));
        }

        private async Task<T> PostAtendimento<T>(SocialLoginDTO usuario, string rota, object objeto) where T : class, new()
        {
            usuario.TokenJwt.UsarTokenJwt = true;
            // The body is turned into a JToken first, which Json in the base class writes as is,
            // so null fields are kept rather than dropped; semCache true adds a no-cache header.
            return await LerResposta<T>(await Post(usuario, rota, null, JToken.FromObject(objeto), true));
        }

        /// <summary>
        /// Código interno da sala (rotas e hub). Quando a sala veio só com o código (painel, notificação), busca nas salas do contexto.
        /// </summary>
        private async Task<string> IdSala(MsgPessoalParametrosAtendimentoDTO parametros)
        {
            var sala = parametros.SalaAtendimento;
            // The lookup runs only while the room has no Id: the found id is stored back on
            // SalaAtendimento, so later calls skip it. When no room matches the code, Id stays
            // null and the next call searches again.
            if (string.IsNullOrEmpty(sala.Id))
            {
                var salas = await GetSalaAtendimento(parametros);
                sala.Id = salas.items?.FirstOrDefault(s => s.roomCode == sala.CodSala)?.internalId;
            }
            return sala.Id;
        }

        public async Task<ItensMsgPessoalSalaAtendimentoDTO> GetSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO)
        {
            return await GetAtendimento<ItensMsgPessoalSalaAtendimentoDTO>(parametrosAtendimentoDTO.UsuarioLogado, RotaAluno(parametrosAtendimentoDTO) + "ServiceRooms");
        }

        public async Task<ItensMsgPessoalMensagemPainelDTO> GetMensagensPainel(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, string textoPesquisa, int page, int pageSize)
        {
            // A null search text is sent as an empty search= value; any other text is URL-encoded.
            var rota = RotaAluno(parametrosAtendimentoDTO) + $"ServiceRoomPanel?search={WebUtility.UrlEncode(textoPesquisa ?? string.Empty)}&page={page}&pageSize={pageSize}";
            return await GetAtendimento<ItensMsgPessoalMensagemPainelDTO>(parametrosAtendimentoDTO.UsuarioLogado, rota);
        }

        public async Task<ItensMsgPessoalMensagemSalaAtendimentoDTO> GetMensagensSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, int page, int pageSize)
        {
            // IdSala is awaited before the request and may cost an extra room-list call.
            var rota = RotaAluno(parametrosAtendimentoDTO) + $"ServiceRooms/{await IdSala(parametrosAtendimentoDTO)}/Messages?page={page}&pageSize={pageSize}";
            return await GetAtendimento<ItensMsgPessoalMensagemSalaAtendimentoDTO>(parametrosAtendimentoDTO.UsuarioLogado, rota);
        }

        public async Task<MsgPessoalMensagemEnvioSalaAtendimentoDTO> EnviarMensagemSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, MsgPessoalMensagemEnvioSalaAtendimentoDTO mensagemEnvioSalaAtendimentoDTO)
        {
            var rota = RotaAluno(parametrosAtendimentoDTO) + $"ServiceRooms/{await IdSala(parametrosAtendimentoDTO)}/Messages";
            return await PostAtendimento<MsgPessoalMensagemEnvioSalaAtendimentoDTO>(parametrosAtendimentoDTO.UsuarioLogado, rota, mensagemEnvioSalaAtendimentoDTO);
        }

        public async Task<MsgPessoalStatusMensagemSalaAtendimentoDTO> AtualizarStatusMensagemSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, MsgPessoalStatusMensagemSalaAtendimentoDTO statusMensagemSalaAtendimentoDTO)
        {
            var usuario = parametrosAtendimentoDTO.UsuarioLogado;
            var rota = RotaAluno(parametrosAtendimentoDTO) + $"ServiceRooms/{await IdSala(parametrosAtendimentoDTO)}/Messages/Status";
            // Put is called directly here, so the JWT flag is set by hand; timeout 0 means Send's
            // 100-second default.
            usuario.TokenJwt.UsarTokenJwt = true;
            var retorno = await LerResposta<MsgPessoalStatusMensagemSalaAtendimentoDTO>(await Put(usuario, rota, JToken.FromObject(statusMensagemSalaAtendimentoDTO), timeout: 0));
            // Keeps the batch flag from the request when the server's answer lacks it, which also
            // covers the empty object a 404 produces.
            retorno.BatchMessageUpdate = retorno.BatchMessageUpdate ?? statusMensagemSalaAtendimentoDTO.BatchMessageUpdate;
            return retorno;
        }

        public async Task<ItensMsgPessoalExcluirConversaSalaAtendimentoDTO> DeletaConversaSalaAtendimento(SocialLoginDTO usuarioLogado, ItensMsgPessoalExcluirConversaSalaAtendimentoDTO conversaSalaAtendimentoDTO)
        {
            // Outside the student context: the conversations to delete are identified by the body
            // alone.
            return await PostAtendimento<ItensMsgPessoalExcluirConversaSalaAtendimentoDTO>(usuarioLogado, ROTA + "ServiceRooms/DeleteConversations", conversaSalaAtendimentoDTO);
        }

        public async Task<MsgPessoalAnexoSalaAtendimentoDTO> GetAnexoSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO, int idMensagem, int idAnexo)
        {
            var rota = RotaAluno(parametrosAtendimentoDTO) + $"ServiceRooms/{await IdSala(parametrosAtendimentoDTO)}/Messages/{idMensagem}/Attachments/{idAnexo}";
            return await GetAtendimento<MsgPessoalAnexoSalaAtendimentoDTO>(parametrosAtendimentoDTO.UsuarioLogado, rota);
        }
    }
}

/*
 * Four thin clients for the cloud API's message, image, attachment and routine-usage resources,
 * all built on ServiceBaseREST. Each user-bound call first sets APICloud on the passed user, which
 * makes the base class resolve the cloud address instead of the service's own base address.
 * Responses go through MensagemService.LeResposta, which turns the HTTP status into a body, a null
 * for 404 or an exception. Single objects then go through Item, and list envelopes through the
 * JSON helper, with an empty list object whenever nothing came back. InfoRoutineService sends
 * without a user, picks the cloud address by the version flag, and reports failure as false
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Service
{
    /// <summary>
    /// Notificações da timeline na API cloud (v2/Mensagem).
    /// </summary>
    public class MensagemService : ServiceBaseREST, IMensagemService
    {
        private const string Rota = "v2/Mensagem";

        /// <summary>
        /// Notificações alteradas desde <paramref name="data"/> (sincronização incremental), paginadas.
        /// </summary>
        public async Task<ItensMensagemDTO> GetMensagem(SocialLoginDTO usuario, DateTimeOffset data, int page, int size, bool deleted = false)
        {
            // Marks the user so EnderecoBase in the base class picks the cloud address; the flag
            // is set on the passed object and is not reset here.
            usuario.APICloud = true;
            // The format has no offset part, so only the clock time of the DateTimeOffset as given
            // is sent, with seven fraction digits; bool.ToString gives "False", lowered to "false"
            // for the query.
            string param = $"data={data.ToString("yyyy-MM-dd HH:mm:ss.fffffff")}&page={page}&size={size}&deleted={deleted.ToString().ToLower()}";
            // A 10-second timeout instead of the 100-second default in Send; a failed or timed-out
            // request comes back as null, which LeResposta turns into an exception.
            var response = await Get(usuario, Rota, param, false, timeout: 10);

            string json = await LeResposta(response);
            // A 404 (null json) and a null result from the helper both yield an empty list object,
            // so callers never get null here.
            return json == null ? new ItensMensagemDTO() : SOLRITRAJsonHelper<ItensMensagemDTO>.JsonToObject(json) ?? new ItensMensagemDTO();
        }

        public async Task<MensagemDTO> GetMensagem(SocialLoginDTO usuario, string id)
        {
            usuario.APICloud = true;
            // A 404 reaches Item as null and comes back as null.
            return Item<MensagemDTO>(await LeResposta(await Get(usuario, $"{Rota}/{id}")));
        }

        public async Task<MensagemDTO> PutMensagem(SocialLoginDTO usuario, MensagemDTO mensagemUpdate)
        {
            usuario.APICloud = true;
            // The route takes the DTO's own Id, so mensagemUpdate must carry it.
            return Item<MensagemDTO>(await LeResposta(await Put(usuario, $"{Rota}/{mensagemUpdate.Id}", mensagemUpdate)));
        }

        public async Task<MensagemDTO> DeleteMensagem(SocialLoginDTO usuario, string id, bool converteRetorno = false)
        {
            usuario.APICloud = true;
            var response = await Delete(usuario, $"{Rota}/{id}");
            string json = await LeResposta(response);

            // Without conversion, any 2xx answer is reported as a stub with only Id and Deleted
            // set, and a 404 yields null, whatever the body says.
            if (!converteRetorno)
                return json == null ? null : new MensagemDTO { Id = id, Deleted = true };

            // With conversion the server's body is read as the item, so an empty 2xx body gives
            // null.
            return Item<MensagemDTO>(json);
        }

        /// <summary>
        /// Corpo de uma resposta 2xx; null em 404; exceção nos demais erros (mensagem do servidor).
        /// </summary>
        internal static async Task<string> LeResposta(HttpResponseMessage response)
        {
            // A null response means Send caught a transport error or timeout; 400 and 502 are
            // grouped with it under the same unstable-connection message and never reach the
            // server-message path below.
            if (response == null || response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.BadGateway)
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternetOuServidorInstavel"]);

            // Read before the status checks so the body is available for the server message
            // further down.
            string json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return json;

            // 404 means "nothing there" rather than an error; callers map it to null or an empty
            // list.
            if (response.StatusCode == HttpStatusCode.NotFound)
                return null;

            if (response.StatusCode == HttpStatusCode.Unauthorized)
                throw new UnauthorizedAccessException(SOLRITRATranslator.Instance["SEduUsuarioNaoAutenticado"]);

            if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);

            // Any other status, such as 403 or 500, throws with the server's Message from an
            // ApiExceptionObject body, or with the generic no-internet text when the body has no
            // message or cannot be parsed.
            string mensagem = null;
            try
            {
                mensagem = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(json)?.Message;
            }
            catch (Exception)
            {
                // corpo que não é JSON
            }
            throw new Exception(mensagem ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
        }

        /// <summary>
        /// Um item da resposta: o primeiro de { items } ou o próprio objeto.
        /// </summary>
        internal static T Item<T>(string json) where T : class
        {
            // An empty body, including the null LeResposta returns for 404, gives null.
            if (string.IsNullOrWhiteSpace(json))
                return null;

            var token = JToken.Parse(json);
            // The key match ignores case, so both "items" and "Items" envelopes work; an items
            // value that is not an array, or an empty array, gives null.
            if (token is JObject obj && obj.TryGetValue("items", StringComparison.OrdinalIgnoreCase, out var items))
                return (items as JArray)?.FirstOrDefault()?.ToObject<T>();

            // A body without the items key is taken as the object itself.
            return token.ToObject<T>();
        }
    }

    /// <summary>
    /// Imagens das notificações na API cloud (v2/Imagem).
    /// </summary>
    public class ImagemService : ServiceBaseREST, IImagemService
    {
        private const string Rota = "v2/Imagem";

        public async Task<ItensImagemDTO> GetImagens(SocialLoginDTO usuario, List<string> lstIds)
        {
            usuario.APICloud = true;
            // A null or empty id list returns an empty result without any request, though APICloud
            // has already been set on the user.
            if (lstIds == null || lstIds.Count == 0)
                return new ItensImagemDTO();

            // Each id is escaped on its own and the commas stay literal, e.g. ids "a b" and "c/d"
            // become ids=a%20b,c%2Fd.
            string param = "ids=" + string.Join(",", lstIds.Select(Uri.EscapeDataString));
            string json = await MensagemService.LeResposta(await Get(usuario, Rota, param, false, timeout: 10));
            return json == null ? new ItensImagemDTO() : SOLRITRAJsonHelper<ItensImagemDTO>.JsonToObject(json) ?? new ItensImagemDTO();
        }

        public async Task<ImagemDTO> GetImagem(SocialLoginDTO usuario, string id)
        {
            usuario.APICloud = true;
            return MensagemService.Item<ImagemDTO>(await MensagemService.LeResposta(await Get(usuario, $"{Rota}/{id}")));
        }
    }

    /// <summary>
    /// Lista de anexos de uma notificação na API cloud (v2/MensagemAnexo).
    /// </summary>
    public class MensagemAnexoService : ServiceBaseREST, IMensagemAnexoService
    {
        public async Task<ItensMensagemAnexoDTO> GetMensagemAnexo(SocialLoginDTO usuario, string id)
        {
            usuario.APICloud = true;
            // Same rule as the message list: 404 or a null parse gives an empty object, not null.
            string json = await MensagemService.LeResposta(await Get(usuario, $"v2/MensagemAnexo/{id}"));
            return json == null ? new ItensMensagemAnexoDTO() : SOLRITRAJsonHelper<ItensMensagemAnexoDTO>.JsonToObject(json) ?? new ItensMensagemAnexoDTO();
        }
    }

    /// <summary>
    /// Registro de uso das rotinas do aplicativo na API cloud (v2/InfoRoutine).
    /// </summary>
    public class InfoRoutineService : ServiceBaseREST, IInfoRoutineService
    {
        public async Task<bool> SendInfoRoutine(string guid, string codUsuario, int codColigada, string routine, IDictionary<string, string> parameters)
        {
            try
            {
                // Anonymous body whose property names become the JSON field names; Json in the
                // base class leaves out null fields, such as a null parameters dictionary.
                var body = new
                {
                    Guid = guid,
                    CodUsuario = codUsuario,
                    CodColigada = codColigada,
                    Routine = routine,
                    Parameters = parameters
                };

                // No user is passed, so Autentica falls back to the logged-in user from settings;
                // the version argument, not a user flag, selects the cloud address, and the
                // timeout is 3 seconds.
                var response = await Post(null, "v2/InfoRoutine", null, body, false, 3, eApiVersion.APICloud);
                return response != null && response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                // Any exception becomes false, so routine logging does not interrupt the caller.
                return false;
            }
        }
    }
}

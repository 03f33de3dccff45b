/*
 * Shared HTTP layer for the app's services. Every verb method funnels into Send, which builds the
 * URL from a base address (the service's own, or the institution's cloud API when the call or the
 * user asks for it), adds JSON accept and optional no-cache headers, authenticates through
 * Autentica, and returns a buffered response, or null when the request failed at transport level
 * or timed out. Autentica picks Bearer, Basic or no header, generating or refreshing a JWT through
 * GeraTokenJwt when needed and saving it back to the logged-in user in settings. One static
 * HttpClient and cookie container serve all instances, so session cookies are shared by every
 * service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Service
{
    /// <summary>
    /// Versão da API chamada: APICloud manda a chamada para a API cloud da instituição (Config.APIAdrres).
    /// </summary>
    public enum eApiVersion
    {
        /// <summary>
        /// Default: the address given to InitService.
        /// </summary>
        Padrao,
        /// <summary>
        /// Uses the cloud address only when the stored config has a Host; otherwise the call still
        /// goes to BaseAddress.
        /// </summary>
        APICloud
    }

    /// <summary>
    /// Base dos serviços REST do aplicativo (HttpClient). O endereço base vem de <see cref="InitService"/> (ou, nas
    /// chamadas da API cloud, da configuração da instituição). A sessão do usuário vai em cada chamada: token JWT
    /// (Bearer) quando o serviço pede, senão as credenciais do usuário (Basic), além dos cookies da sessão aberta.
    /// </summary>
    public class ServiceBaseREST : IServiceBaseREST
    {
        /// <summary>
        /// Used when a call passes a timeout of 0 or less, and for the token request.
        /// </summary>
        private const int TimeoutPadraoSegundos = 100;
        private const string RotaToken = "api/connect/token";

        /// <summary>
        /// Static, so session cookies are shared across every service instance for the whole
        /// process.
        /// </summary>
        private static readonly CookieContainer Cookies = new CookieContainer();
        /// <summary>
        /// Redirects are not followed, so a 3xx reaches the caller as a non-success response.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient(
            new HttpClientHandler { CookieContainer = Cookies, UseCookies = true, AllowAutoRedirect = false })
        {
            // Infinite so that only the per-request CancellationTokenSource in Send and
            // GeraTokenJwt sets the time limit.
            Timeout = Timeout.InfiniteTimeSpan
        };

        /// <summary>
        /// Null until InitService runs; cloud calls can still resolve an address from config
        /// without it.
        /// </summary>
        public string BaseAddress { get; protected set; }

        public ServiceBaseREST()
        {
        }

        public void InitService(string address)
        {
            // Stored without checks; Url later trims a trailing slash when joining.
            BaseAddress = address;
        }

        #region HTTP

        public virtual Task<HttpResponseMessage> Get(SocialLoginDTO usuario, string rota, string queryString = null, bool semCache = false, int timeout = 0, eApiVersion apiVersion = eApiVersion.Padrao)
        {
            return Send(HttpMethod.Get, usuario, rota, queryString, null, semCache, timeout, apiVersion);
        }

        public virtual Task<HttpResponseMessage> Post(SocialLoginDTO usuario, string rota, string queryString = null, object body = null, bool semCache = false, int timeout = 0, eApiVersion apiVersion = eApiVersion.Padrao)
        {
            // The body goes through Json, which drops null fields unless the body is already a
            // JToken.
            return Send(HttpMethod.Post, usuario, rota, queryString, Json(body), semCache, timeout, apiVersion);
        }

        public virtual Task<HttpResponseMessage> Put(SocialLoginDTO usuario, string rota, object body, int timeout = 0, eApiVersion apiVersion = eApiVersion.Padrao)
        {
            // Put takes no query string and never sets the no-cache header.
            return Send(HttpMethod.Put, usuario, rota, null, Json(body), false, timeout, apiVersion);
        }

        public virtual Task<HttpResponseMessage> Delete(SocialLoginDTO usuario, string rota, int timeout = 0, eApiVersion apiVersion = eApiVersion.Padrao)
        {
            return Send(HttpMethod.Delete, usuario, rota, null, null, false, timeout, apiVersion);
        }

        /// <summary>
        /// GET de uma lista no envelope { items }; erro do servidor vira exceção com a mensagem dele (ou <paramref name="mensagemErro"/>).
        /// </summary>
        public virtual async Task<ObservableCollection<T>> GetHttpResponseObjectList<T>(SocialLoginDTO usuario, string rota, string queryString, string mensagemErro)
        {
            // A null response means a transport failure or timeout and becomes an exception with
            // the caller's text.
            var response = await Get(usuario, rota, queryString);
            if (response == null)
                throw new Exception(mensagemErro);

            string json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                var itens = SOLRITRAJsonHelper<EduApiReturnType<T>>.JsonToObject(json);
                // A 2xx without a usable envelope gives an empty collection.
                return new ObservableCollection<T>(itens?.items ?? new List<T>());
            }

            if (response.StatusCode == HttpStatusCode.NotFound)
                return new ObservableCollection<T>();

            // The server's Message when the body is a JSON object with one, else the caller's
            // text.
            throw new Exception(MensagemErro(json) ?? mensagemErro);
        }

        #endregion

        #region IServiceBaseREST

        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> Get<T>(SocialLoginDTO usuario, string rota, string queryString) where T : class, new()
        {
            // The 2xx body is always converted here.
            return await Retorno<T>(await Get(usuario, rota, queryString), true);
        }

        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> Post<T>(SocialLoginDTO usuario, string rota, string queryString, object objeto, bool convertResponse = true) where T : class, new()
        {
            return await Retorno<T>(await Post(usuario, rota, queryString, objeto), convertResponse);
        }

        /// <summary>
        /// POST multipart: o objeto em JSON (parte "json") e os arquivos (partes "arquivos").
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> PostWithAttachment<T>(SocialLoginDTO usuario, string rota, object objeto, List<EduMsgAnexoDTO> attachmentConversa, bool convertResponse = true) where T : class, new()
        {
            var content = new MultipartFormDataContent();
            // Serialized with default settings, not through Json, so null fields are sent in the
            // "json" part.
            content.Add(new StringContent(JsonConvert.SerializeObject(objeto), Encoding.UTF8, "application/json"), "json");

            if (attachmentConversa != null)
            {
                foreach (var anexo in attachmentConversa)
                {
                    // A missing byte array sends an empty part instead of skipping the attachment.
                    var arquivo = new ByteArrayContent(anexo.Arquivo ?? new byte[0]);
                    arquivo.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    content.Add(arquivo, "arquivos", anexo.NomeArquivo);
                }
            }

            // Fixed default timeout, no no-cache header and the default version; a user flagged
            // APICloud still goes to the cloud.
            return await Retorno<T>(await Send(HttpMethod.Post, usuario, rota, null, content, false, 0, eApiVersion.Padrao), convertResponse);
        }

        /// <summary>
        /// Indica se a chamada pode ser feita: serviço iniciado com um endereço e, fora das consultas, um usuário identificado.
        /// </summary>
        public virtual Task<bool> CanExecute(SocialLoginDTO usuario, string rota, RequestType requestType)
        {
            // Base and route must both be non-blank; the base comes from EnderecoBase, so a user
            // flagged APICloud is checked against the cloud address when config has a Host.
            bool pode = !string.IsNullOrWhiteSpace(EnderecoBase(usuario, eApiVersion.Padrao)) && !string.IsNullOrWhiteSpace(rota);
            if (pode && requestType != RequestType.GET)
                pode = !string.IsNullOrWhiteSpace((usuario ?? UsuarioLogado())?.CodUsuario);
            return Task.FromResult(pode);
        }

        #endregion

        #region Token JWT

        /// <summary>
        /// Obtém o token JWT da API RM (api/connect/token) para o usuário: pela senha, ou pelo refresh token quando
        /// <paramref name="renovar"/>. Guarda o token no usuário e no usuário logado das configurações.
        /// </summary>
        protected virtual async Task GeraTokenJwt(SocialLoginDTO usuario, bool renovar)
        {
            // Thrown as unauthorized before any request is made.
            if (usuario == null)
                throw new UnauthorizedAccessException();

            var campos = new Dictionary<string, string>();
            // Refresh is used only when asked and a refresh token exists; otherwise the password
            // grant is used, even with renovar true.
            if (renovar && !string.IsNullOrWhiteSpace(usuario.TokenJwt?.refresh_token))
            {
                campos["grant_type"] = "refresh_token";
                campos["refresh_token"] = usuario.TokenJwt.refresh_token;
            }
            else
            {
                campos["grant_type"] = "password";
                campos["username"] = usuario.CodUsuario;
                campos["password"] = usuario.Senha;
            }

            // Posted as a form to EnderecoToken rather than the service's base address, with no
            // Authorization header and outside Send, so transport errors and timeouts throw
            // instead of returning null.
            var request = new HttpRequestMessage(HttpMethod.Post, Url(EnderecoToken(), RotaToken, null)) { Content = new FormUrlEncodedContent(campos) };
            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(TimeoutPadraoSegundos)))
            using (var response = await Client.SendAsync(request, cts.Token))
            {
                string json = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                    throw new UnauthorizedAccessException(MensagemErro(json) ?? response.ReasonPhrase);

                var token = SOLRITRAJsonHelper<TokenJwtDTO>.JsonToObject(json);
                // Expiry is measured from the local clock when the answer arrives, e.g. expires_in
                // 1800 gives now plus 30 minutes; a zero or missing value counts as 3600 seconds.
                token.DataExpiracao = DateTime.Now.AddSeconds(token.expires_in > 0 ? token.expires_in : 3600);
                // Carries the caller's choice of Bearer use over to the new token, since the flag
                // lives on the token object being replaced.
                token.UsarTokenJwt = usuario.TokenJwt?.UsarTokenJwt ?? false;
                usuario.TokenJwt = token;
                // Saved only when this user is the logged-in one in settings.
                GuardaToken(usuario);
            }
        }

        private static void GuardaToken(SocialLoginDTO usuario)
        {
            var settings = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
            var logado = settings?.Usuario;
            // Matched by CodUsuario; the object is assigned back to settings.Usuario so the
            // settings setter runs with the new token.
            if (logado != null && logado.CodUsuario == usuario.CodUsuario)
            {
                logado.TokenJwt = usuario.TokenJwt;
                settings.Usuario = logado;
            }
        }

        #endregion

        /// <summary>
        /// Troca a barra de um código (RA, professor) que vai num segmento do caminho.
        /// </summary>
        protected virtual string ReplaceBarOnParameterUrl(string valor)
        {
            // Only slashes are escaped, e.g. RA 2020/01 becomes 2020%2F01; null stays null.
            return valor?.Replace("/", "%2F");
        }

        #region Envio

        private async Task<HttpResponseMessage> Send(HttpMethod method, SocialLoginDTO usuario, string rota, string queryString, HttpContent content, bool semCache, int timeout, eApiVersion apiVersion)
        {
            try
            {
                // The base comes from EnderecoBase, so a user flagged APICloud sends the call to
                // the cloud even with the default version.
                var request = new HttpRequestMessage(method, Url(EnderecoBase(usuario, apiVersion), rota, queryString)) { Content = content };
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                if (semCache)
                    request.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true };

                // Authentication may itself make a token request before this one goes out.
                await Autentica(request, usuario);

                // A timeout of 0 or less uses the 100-second default; e.g. timeout 10 cancels
                // after 10 seconds.
                using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeout > 0 ? timeout : TimeoutPadraoSegundos)))
                {
                    var response = await Client.SendAsync(request, cts.Token);
                    // The body is buffered within the time limit so callers can read it, even more
                    // than once, after the token source is disposed.
                    await response.Content.LoadIntoBufferAsync();
                    return response;
                }
            }
            catch (HttpRequestException)
            {
                // Transport errors and timeouts both become null, which callers treat as no
                // connection; other exceptions, such as from a malformed URL, propagate.
                return null;
            }
            catch (TaskCanceledException)
            {
                return null;
            }
        }

        /// <summary>
        /// Bearer com o token JWT quando o usuário pede (gera ou renova o token se preciso); senão Basic com as credenciais.
        /// Sem usuário vale o usuário logado.
        /// </summary>
        private async Task Autentica(HttpRequestMessage request, SocialLoginDTO usuario)
        {
            // With no user given and no logged-in user, the request goes without an Authorization
            // header.
            var dto = usuario ?? UsuarioLogado();
            if (dto == null)
                return;

            if (dto.TokenJwt == null)
                dto.TokenJwt = new TokenJwtDTO();

            // Token pedido pelo serviço, ou sessão sem senha (Google/Facebook) com o token vencido: gera ou renova.
            bool semSenha = string.IsNullOrEmpty(dto.Senha);
            bool renova = !string.IsNullOrWhiteSpace(dto.TokenJwt.refresh_token);
            // A token is generated when the service asks for one, or when a passwordless session
            // holds a refresh token, but only if the current token is not valid and a token
            // address exists.
            if ((dto.TokenJwt.UsarTokenJwt || (semSenha && renova)) && !dto.TokenJwt.IsValidToken && !string.IsNullOrWhiteSpace(EnderecoToken()))
            {
                try
                {
                    // Refreshes when a refresh token exists, else uses the password grant; any
                    // failure is swallowed so the request still goes out, falling to Basic or to
                    // no header below.
                    await GeraTokenJwt(dto, renova);
                }
                catch (Exception)
                {
                    // sem token: segue com as credenciais
                }
            }

            // Order: Bearer when asked for and valid; else Basic with base64 of "code:password",
            // e.g. "a:b" for code a and password b; else any valid token even if not asked for;
            // else no header.
            if (dto.TokenJwt.UsarTokenJwt && dto.TokenJwt.IsValidToken)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", dto.TokenJwt.access_token);
            else if (!string.IsNullOrEmpty(dto.CodUsuario) && !string.IsNullOrEmpty(dto.Senha))
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(dto.CodUsuario + ":" + dto.Senha)));
            else if (dto.TokenJwt.IsValidToken)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", dto.TokenJwt.access_token);
        }

        private static SocialLoginDTO UsuarioLogado()
        {
            // Builds a new DTO holding only code, password, institution and token from the
            // settings user, so APICloud and other fields are not carried over.
            var usuario = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>()?.Usuario;
            if (usuario == null)
                return null;

            return new SocialLoginDTO
            {
                CodUsuario = usuario.CodUsuario,
                Senha = usuario.Senha,
                CodInstituicao = usuario.CodInstituicao,
                TokenJwt = usuario.TokenJwt ?? new TokenJwtDTO()
            };
        }

        /// <summary>
        /// Endereço do REST RM da instituição, que emite o token (api/connect/token): Parametros.UrlEducaMobile,
        /// ou o endereço do serviço.
        /// </summary>
        private string EnderecoToken()
        {
            // The settings value wins over BaseAddress, so tokens come from the educational server
            // even when the call targets another address.
            string url = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>()?.Parametros?.UrlEducaMobile;
            return string.IsNullOrWhiteSpace(url) ? BaseAddress : url;
        }

        private string EnderecoBase(SocialLoginDTO usuario, eApiVersion apiVersion)
        {
            // Either the call's version or the user's flag selects the cloud.
            if (apiVersion == eApiVersion.APICloud || (usuario != null && usuario.APICloud))
            {
                var config = SOLRITRADependencyResolver.Container.GetService<IConfigDataAccess>()?.Get();
                // Checks Host but returns APIAdrres; without a Host the call falls back to
                // BaseAddress.
                if (!string.IsNullOrWhiteSpace(config?.Host))
                    return config.APIAdrres;
            }
            return BaseAddress;
        }

        private static string Url(string baseAddress, string rota, string queryString)
        {
            // Joins with exactly one slash, e.g. base "x/" and route "/api" give "x/api"; no route
            // gives the base as is, no base gives the route alone.
            string url = string.IsNullOrEmpty(rota)
                ? baseAddress
                : string.IsNullOrEmpty(baseAddress) ? rota : baseAddress.TrimEnd('/') + "/" + rota.TrimStart('/');

            // The query is joined with ? or & depending on whether the URL already has a ?, after
            // stripping its own leading ? or &: route "a?b=1" and query "&c=2" give "a?b=1&c=2".
            if (!string.IsNullOrEmpty(queryString))
                url += (url.Contains("?") ? "&" : "?") + queryString.TrimStart('?', '&');

            return url;
        }

        private static HttpContent Json(object body)
        {
            // A null body means no content, so the request goes out empty.
            if (body == null)
                return null;

            // Campos nulos não vão (datas de controle ainda não preenchidas, por exemplo): o servidor usa os seus padrões.
            string json = body is JToken token ? token.ToString(Formatting.None)
                : JsonConvert.SerializeObject(body, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            return new StringContent(json, Encoding.UTF8, "application/json");
        }

        private static string MensagemErro(string json)
        {
            try
            {
                // Only a JSON object can carry a message; an array or scalar body, a null Message,
                // or an empty or non-JSON body that fails to parse gives null.
                return JToken.Parse(json) is JObject ? SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(json)?.Message : null;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// Resposta HTTP em SOLRITRAWebServiceReturn: 2xx lê o envelope { items } (quando <paramref name="converte"/>);
        /// erro guarda a mensagem do servidor e, se o corpo é JSON, uma exceção com o corpo.
        /// </summary>
        private static async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> Retorno<T>(HttpResponseMessage response, bool converte)
        {
            var retorno = new SOLRITRAWebServiceReturn<EduApiReturnType<T>>();
            // A null response (transport failure or timeout) is reported as 503 with the
            // unstable-connection message, without throwing.
            if (response == null)
            {
                retorno.Success = false;
                retorno.StatusCode = HttpStatusCode.ServiceUnavailable;
                retorno.Message = SOLRITRATranslator.Instance["SEduSemAcessoInternetOuServidorInstavel"];
                return retorno;
            }

            string json = await response.Content.ReadAsStringAsync();
            retorno.StatusCode = response.StatusCode;
            retorno.Success = response.IsSuccessStatusCode;

            if (retorno.Success)
            {
                // An empty 2xx body, or converte false, gives an empty envelope instead of a
                // parse.
                retorno.Content = converte && !string.IsNullOrWhiteSpace(json)
                    ? SOLRITRAJsonHelper<EduApiReturnType<T>>.JsonToObject(json)
                    : new EduApiReturnType<T>();
            }
            else
            {
                string mensagem = MensagemErro(json);
                // ReasonPhrase is used when the body has no server message, e.g. "Not Found" for a
                // bare 404.
                retorno.Message = mensagem ?? response.ReasonPhrase;
                // The exception exists only when the body carried a server message, and holds the
                // whole body as its text.
                if (mensagem != null)
                    retorno.Exception = new Exception(json);
            }

            return retorno;
        }

        #endregion
    }
}

/*
 * Sends REST requests relative to one base URL and reports each outcome in a result object instead
 * of throwing. Each public method creates its result and calls Send with a callback that reads a
 * successful body into that result's Content. Send builds the request, attaches any body as JSON
 * or form fields, and records the status, success flag and error message. All requests use the
 * single HttpClient made in the constructor. When useCookies is true, its cookie container carries
 * cookies from one call to the next.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace SyviRia.Lib.Xamarin.Service
{
    /// <summary>
    /// Cliente REST de um endereço base (+ caminho). Uma instância guarda os cookies recebidos, de modo que a sessão
    /// aberta por uma requisição vale para as seguintes (ex.: login e depois download).
    /// </summary>
    public class SOLRITRAWebServiceBase<T>
    {
        private readonly HttpClient _client;
        private readonly string _baseUrl;

        public SOLRITRAWebServiceBase(string baseAddress, string path, bool useCookies)
        {
            _baseUrl = Combine(baseAddress, path);
            _client = new HttpClient(new HttpClientHandler { UseCookies = useCookies, CookieContainer = new CookieContainer() });
        }

        /// <summary>Envia <paramref name="body"/> em JSON e lê a resposta como <typeparamref name="T"/>.</summary>
        public async Task<SOLRITRAWebServiceReturn<T>> RequestServiceAsync(string url, RequestType type, object body)
        {
            var result = new SOLRITRAWebServiceReturn<T>();
            await Send(result, url, type, body, true, "application/json", async content => result.Content = await Read<T>(content));
            return result;
        }

        /// <summary>
        /// Envia <paramref name="body"/> (em JSON, ou como formulário quando <paramref name="serializeJson"/> é false) e lê a
        /// resposta como lista (<paramref name="returnList"/>) ou como um único objeto.
        /// </summary>
        public async Task<SOLRITRAWebServiceListReturn<T>> RequestListServiceAsync(string url, RequestType type, object body, bool serializeJson, string contentType, bool returnList)
        {
            var result = new SOLRITRAWebServiceListReturn<T>();
            await Send(result, url, type, body, serializeJson, contentType, async content =>
            {
                string json = await content.ReadAsStringAsync();
                // When returnList is false, the single parsed object is wrapped in a one-item
                // list. An empty body, or the literal null, gives an empty list when a list is
                // expected.
                result.Content = returnList
                    ? JsonConvert.DeserializeObject<List<T>>(json) ?? new List<T>()
                    : new List<T> { JsonConvert.DeserializeObject<T>(json) };
            });
            return result;
        }

        /// <summary>Baixa o conteúdo de <paramref name="url"/> (com a sessão desta instância).</summary>
        public async Task<SOLRITRAWebServiceReturn<byte[]>> RequestDownload(string url, string contentType = null)
        {
            var result = new SOLRITRAWebServiceReturn<byte[]>();
            // A GET sends no body, so only contentType matters here, and it only sets the Accept
            // header.
            await Send(result, url, RequestType.GET, null, false, contentType, async content => result.Content = await content.ReadAsByteArrayAsync());
            return result;
        }

        private async Task Send(SOLRITRAWebServiceBaseReturn result, string url, RequestType type, object body, bool serializeJson, string contentType, Func<HttpContent, Task> read)
        {
            try
            {
                // The verb is the enum member's name; for example, RequestType.PUT sends PUT.
                var request = new HttpRequestMessage(new HttpMethod(type.ToString()), Combine(_baseUrl, url));
                if (!string.IsNullOrEmpty(contentType))
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(contentType));

                if (body != null && type != RequestType.GET)
                {
                    // Form encoding sends each top-level property of the body as one field. For
                    // example, new { Id = 3, Name = (string)null } becomes Id=3&Name=, and a
                    // nested object is sent as its JSON text. A body that is not an object makes
                    // JObject.FromObject throw, and the catch below turns that into a failed
                    // result.
                    request.Content = serializeJson
                        ? new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, string.IsNullOrEmpty(contentType) ? "application/json" : contentType)
                        : new FormUrlEncodedContent(JObject.FromObject(body).Properties().Select(p => new KeyValuePair<string, string>(p.Name, p.Value.Type == JTokenType.Null ? null : p.Value.ToString())));
                }

                // The response and its content are disposed when this block ends, so the read
                // callback is awaited inside it.
                using (HttpResponseMessage response = await _client.SendAsync(request))
                {
                    result.StatusCode = response.StatusCode;
                    result.Success = response.IsSuccessStatusCode;

                    if (result.Success)
                        await read(response.Content);
                    else
                        ReadError(result, response.ReasonPhrase, await response.Content.ReadAsStringAsync());
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                // An exception before any response leaves StatusCode at 0, so it becomes 417
                // ExpectationFailed. An exception thrown while reading a successful body keeps the
                // real code, for example 200, with Success set to false.
                if (result.StatusCode == 0)
                    result.StatusCode = HttpStatusCode.ExpectationFailed;
                result.Message = ex.Message;
                result.Exception = ex;
            }
        }

        /// <summary>Mensagem e código de erro de uma resposta de erro ({"Message": ..., "ErrorCode": ...}) ou o motivo HTTP.</summary>
        private static void ReadError(SOLRITRAWebServiceBaseReturn result, string reason, string body)
        {
            result.Message = reason;
            try
            {
                // Only a JSON object is searched, with case-insensitive keys. For example,
                // {"message":"Denied","errorCode":12} gives Message "Denied" and ErrorCode 12. An
                // array, a JSON string or a body that fails to parse keeps the reason phrase.
                if (JToken.Parse(body) is JObject error)
                {
                    var message = error.GetValue("Message", StringComparison.OrdinalIgnoreCase);
                    var errorCode = error.GetValue("ErrorCode", StringComparison.OrdinalIgnoreCase);
                    // A number in Message, or a text ErrorCode such as "12", is not converted.
                    if (message != null && message.Type == JTokenType.String)
                        result.Message = message.ToString();
                    if (errorCode != null && errorCode.Type == JTokenType.Integer)
                        result.ErrorCode = errorCode.Value<int>();
                }
            }
            catch (JsonException)
            {
                // corpo que não é JSON: fica o motivo HTTP
            }
        }

        private static async Task<TContent> Read<TContent>(HttpContent content)
        {
            // byte[] and string bodies are returned as received. Other types are parsed as JSON,
            // and an empty or whitespace body gives default.
            if (typeof(TContent) == typeof(byte[]))
                return (TContent)(object)await content.ReadAsByteArrayAsync();

            string text = await content.ReadAsStringAsync();
            if (typeof(TContent) == typeof(string))
                return (TContent)(object)text;

            return string.IsNullOrWhiteSpace(text) ? default(TContent) : JsonConvert.DeserializeObject<TContent>(text);
        }

        private static string Combine(string baseUrl, string path)
        {
            // An empty part falls back to the other one. Otherwise exactly one slash joins them;
            // for example, "a/" and "/b" give "a/b".
            if (string.IsNullOrEmpty(path))
                return baseUrl ?? string.Empty;
            if (string.IsNullOrEmpty(baseUrl))
                return path;
            return baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');
        }
    }
}

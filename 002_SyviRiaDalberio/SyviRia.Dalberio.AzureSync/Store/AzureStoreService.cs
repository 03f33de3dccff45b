/*
 * Talks to the Azure Mobile backend over HTTP. AzureStoreClient builds each request from the
 * configured AzureAddress, adds the API version header and, when a token is set, the X-ZUMO-AUTH
 * header. AzureStoreService owns one client and exposes table reads and deletions through it.
 * SetAuthToClient has to run before calls that need the session, because the token is read when
 * each request is sent.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using SyviRia.Dalberio.AzureSync.Store.Interface;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.AzureSync.Store
{
    /// <summary>
    /// Cliente do serviço Azure Mobile (Config.AzureAddress): sessão (X-ZUMO-AUTH) e tabelas.
    /// </summary>
    public class AzureStoreClient
    {
        /// <summary>
        /// One static HttpClient serves every client instance and every request.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        public string UserId { get; internal set; }
        public string Token { get; internal set; }

        /// <summary>
        /// Read from the stored configuration on each access, so a changed AzureAddress applies to
        /// the next request.
        /// </summary>
        public string BaseAddress => SOLRITRADependencyResolver.Container.GetService<IConfigDataAccess>()?.Get()?.AzureAddress;

        internal async Task<HttpResponseMessage> SendAsync(HttpMethod method, string caminho)
        {
            // Trimming the base's trailing slashes and adding one slash gives a single separator:
            // a base ending in "/" plus "tables/Foo" yields base + "tables/Foo", not
            // "//tables/Foo".
            var request = new HttpRequestMessage(method, BaseAddress.TrimEnd('/') + "/" + caminho);
            request.Headers.Add("ZUMO-API-VERSION", "2.0.0");
            if (!string.IsNullOrEmpty(Token))
                request.Headers.Add("X-ZUMO-AUTH", Token);
            return await Http.SendAsync(request);
        }

        /// <summary>
        /// Encerra a sessão no serviço (/.auth/logout) e esquece o token.
        /// </summary>
        public async Task LogoutAsync()
        {
            try
            {
                // The server call is skipped when there is no session or no address; the response
                // is disposed without checking its status.
                if (!string.IsNullOrEmpty(Token) && !string.IsNullOrEmpty(BaseAddress))
                    (await SendAsync(HttpMethod.Post, ".auth/logout")).Dispose();
            }
            catch (HttpRequestException)
            {
                // sem conexão: a sessão local é encerrada mesmo assim
            }
            finally
            {
                // Clearing in finally ends the local session whether or not the logout request
                // succeeded.
                UserId = null;
                Token = null;
            }
        }
    }

    public class AzureStoreService : IAzureStoreService
    {
        public AzureStoreClient Client { get; } = new AzureStoreClient();

        public void SetAuthToClient(string userId, string token)
        {
            // Empty strings are stored as null, so SendAsync treats an empty token the same as no
            // token.
            Client.UserId = string.IsNullOrEmpty(userId) ? null : userId;
            Client.Token = string.IsNullOrEmpty(token) ? null : token;
        }

        public async Task<List<T>> GetTableAsync<T>(string tabela)
        {
            using (var response = await Client.SendAsync(HttpMethod.Get, "tables/" + tabela))
            {
                // A non-success status throws HttpRequestException here instead of being parsed as
                // data.
                response.EnsureSuccessStatusCode();
                // A JSON body that deserializes to null gives an empty list, so callers get no
                // null.
                return SOLRITRAJsonHelper<List<T>>.JsonToObject(await response.Content.ReadAsStringAsync()) ?? new List<T>();
            }
        }

        public async Task<bool> DeleteAsync(string tabela, string id)
        {
            // The id is escaped so characters such as '/' or spaces stay inside one path segment.
            using (var response = await Client.SendAsync(HttpMethod.Delete, $"tables/{tabela}/{Uri.EscapeDataString(id)}"))
            {
                // A failed status returns false instead of throwing; errors raised while sending
                // still propagate.
                return response.IsSuccessStatusCode;
            }
        }
    }
}

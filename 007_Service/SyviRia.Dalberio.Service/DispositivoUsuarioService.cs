/*
 * Reads, creates, updates and deletes a user's device record through the cloud API route
 * v2/DispositivoUsuario. Each public method sets APICloud on the user, sends one request with
 * timeout 3, and passes the response to GetDispositivoUsuarioDeParaDTO. That method throws on a
 * null response, 400 or 502, returns a blank DispositivosUsuario for other failures, and on
 * success copies the first item of the returned list into the entity. Put and Post copy the same
 * eleven fields from the entity into a DispositivoUsuarioDTO before sending.
 */
#region using

using System;
using System.Net.Http;
using System.Threading.Tasks;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;

#endregion

namespace SyviRia.Dalberio.Service
{
    public class DispositivoUsuarioService : ServiceBaseREST, IDispositivoUsuarioService
    {
        #region Methods

        /// <summary>
        /// Shared by all four public methods, so every response, whether from GET, PUT, POST or
        /// DELETE, is turned into an entity the same way.
        /// </summary>
        private async Task<DispositivosUsuario> GetDispositivoUsuarioDeParaDTO(HttpResponseMessage request)
        {
            DispositivosUsuario dispositivoUsuario = new DispositivosUsuario();

            // A null response, 400 and 502 throw the localized no-internet-or-unstable-server
            // message, whichever verb was used.
            if (request == null || request.StatusCode == System.Net.HttpStatusCode.BadRequest || request.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternetOuServidorInstavel"]);
            }

            if (request != null && request.IsSuccessStatusCode)
            {
                // Every success body is parsed as the list wrapper ItensDispositivoUsuarioDTO,
                // including the bodies returned by Put, Post and Delete.
                var dispositivos = SOLRITRAJsonHelper<ItensDispositivoUsuarioDTO>.JsonToObject(await request.Content.ReadAsStringAsync());

                // Only the first item is used: a list of three returns the first, and a missing or
                // empty list leaves an entity with default field values.
                if (dispositivos?.items != null && dispositivos?.items.Count > 0)
                {
                    // Copies, field by field, the same eleven values that Put and Post send.
                    DispositivoUsuarioDTO dispositivoDTO = dispositivos.items[0];
                    dispositivoUsuario.Id = dispositivoDTO.Id;
                    dispositivoUsuario.CodInstituicao = dispositivoDTO.CodInstituicao;
                    dispositivoUsuario.CodColigada = dispositivoDTO.CodColigada;
                    dispositivoUsuario.CodFilial = dispositivoDTO.CodFilial;
                    dispositivoUsuario.CodUsuario = dispositivoDTO.CodUsuario;
                    dispositivoUsuario.CodDispostivo = dispositivoDTO.CodDispostivo;
                    dispositivoUsuario.CodInstalacaoAzure = dispositivoDTO.CodInstalacaoAzure;
                    dispositivoUsuario.VersaoAPP = dispositivoDTO.VersaoAPP;
                    dispositivoUsuario.CreatedAt = dispositivoDTO.CreatedAt;
                    dispositivoUsuario.UpdatedAt = dispositivoDTO.UpdatedAt;
                    dispositivoUsuario.Deleted = dispositivoDTO.Deleted;
                }
            }
            else
            {
                // Failure statuses other than 400 and 502 return the blank entity instead of
                // throwing.
                return dispositivoUsuario;
            }
            return dispositivoUsuario;
        }
        #endregion

        #region Methods Cloud

        public async Task<DispositivosUsuario> GetDispositivoUsuarioPorParametro(SocialLoginDTO usuario, int codColigada, int codFilial, string codDispositivo)
        {
            string apiController = $"v2/DispositivoUsuario";
            // Values are inserted as they are; for example, codColigada 1, codFilial 2 and
            // codDispositivo "abc" give codColigada=1&codFilial=2&codDispositivo=abc.
            string param = $"codColigada={codColigada}&codFilial={codFilial}&codDispositivo={codDispositivo}";

            ((UsuarioDTO)usuario).APICloud = true;

            HttpResponseMessage request = await Get(usuario, apiController, param, false, timeout: 3);

            // When nothing matches, the result is a blank entity, either because of a 404 or
            // because the success body has an empty list.
            return await GetDispositivoUsuarioDeParaDTO(request);
        }

        public async Task<DispositivosUsuario> PutDispositivoUsuario(SocialLoginDTO usuario, DispositivosUsuario dispositivoUsuarioUpdate)
        {
            // The record Id goes into the route and is also sent in the body below.
            string apiController = $"v2/DispositivoUsuario/{dispositivoUsuarioUpdate.Id}";

            ((UsuarioDTO)usuario).APICloud = true;

            DispositivoUsuarioDTO dispositivoDTO = new DispositivoUsuarioDTO()
            {
                Id = dispositivoUsuarioUpdate.Id,
                CodInstituicao = dispositivoUsuarioUpdate.CodInstituicao,
                CodColigada = dispositivoUsuarioUpdate.CodColigada,
                CodFilial = dispositivoUsuarioUpdate.CodFilial,
                CodUsuario = dispositivoUsuarioUpdate.CodUsuario,
                CodDispostivo = dispositivoUsuarioUpdate.CodDispostivo,
                CreatedAt = dispositivoUsuarioUpdate.CreatedAt,
                UpdatedAt = dispositivoUsuarioUpdate.UpdatedAt,
                Deleted = dispositivoUsuarioUpdate.Deleted,
                CodInstalacaoAzure = dispositivoUsuarioUpdate.CodInstalacaoAzure,
                VersaoAPP = dispositivoUsuarioUpdate.VersaoAPP
            };

            // Put receives the typed DTO directly and has no query or flag arguments.
            HttpResponseMessage request = await Put(usuario, apiController, dispositivoDTO, timeout: 3);

            return await GetDispositivoUsuarioDeParaDTO(request);
        }

        public async Task<DispositivosUsuario> PostDispositivoUsuario(SocialLoginDTO usuario, DispositivosUsuario dispositivoUsuarioInsert)
        {
            string apiController = $"v2/DispositivoUsuario";

            ((UsuarioDTO)usuario).APICloud = true;

            DispositivoUsuarioDTO dispositivoDTO = new DispositivoUsuarioDTO()
            {
                Id = dispositivoUsuarioInsert.Id,
                CodInstituicao = dispositivoUsuarioInsert.CodInstituicao,
                CodColigada = dispositivoUsuarioInsert.CodColigada,
                CodFilial = dispositivoUsuarioInsert.CodFilial,
                CodUsuario = dispositivoUsuarioInsert.CodUsuario,
                CodDispostivo = dispositivoUsuarioInsert.CodDispostivo,
                CreatedAt = dispositivoUsuarioInsert.CreatedAt,
                UpdatedAt = dispositivoUsuarioInsert.UpdatedAt,
                Deleted = dispositivoUsuarioInsert.Deleted,
                CodInstalacaoAzure = dispositivoUsuarioInsert.CodInstalacaoAzure,
                VersaoAPP = dispositivoUsuarioInsert.VersaoAPP
            };

            // Post passes null for the query and false for the flag, like the GET calls in this
            // class.
            HttpResponseMessage request = await Post(usuario, apiController, null, dispositivoDTO, false, timeout: 3);

            return await GetDispositivoUsuarioDeParaDTO(request);
        }

        public async Task<DispositivosUsuario> DeleteDispositivoUsuario(SocialLoginDTO usuario, string id)
        {
            // Deletion is by route id; the response is still mapped, so a success body with items
            // returns that record and any other outcome returns a blank entity or throws as above.
            string apiController = $"v2/DispositivoUsuario/{id}";

            ((UsuarioDTO)usuario).APICloud = true;

            HttpResponseMessage request = await Delete(usuario, apiController, timeout: 3);

            return await GetDispositivoUsuarioDeParaDTO(request);
        }
        #endregion
    }
}

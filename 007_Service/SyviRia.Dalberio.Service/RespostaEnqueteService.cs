/*
 * Reads and posts poll answers against the cloud API's v2/RespostaEnquete routes. Each public
 * method flags the user as APICloud, sends the request with the APICloud version, and hands the
 * response to GetRespostaEnqueteDTO. That method throws on a null, BadRequest or BadGateway
 * response, returns the first item on success, and otherwise returns an empty DTO.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace SyviRia.Dalberio.Service
{
    public class RespostaEnqueteService : ServiceBaseREST, IRespostaEnqueteService
    {
        /// <summary>
        /// Obtém resposta enquete por chave
        /// </summary>
        public async Task<RespostaEnqueteDTO> GetRespostaEnquetePorChave(SocialLoginDTO usuario, string id)
        {
            string queryEndPoint = $"v2/RespostaEnquete/{id}";
            usuario.APICloud = true;

            var _request = await Get(usuario, queryEndPoint, apiVersion: eApiVersion.APICloud);

            return await GetRespostaEnqueteDTO(_request);
        }

        /// <summary>
        /// Obtém resposta enquete por id mensagem origem
        /// </summary>
        public async Task<RespostaEnqueteDTO> GetRespostaEnquetePorIdMensagemOrigem(SocialLoginDTO usuario, string idMensagemOrigem)
        {

            // The {0} inside the interpolated string is the literal 0, so idMensagemOrigem "m1"
            // gives "v2/RespostaEnquete/0/m1".
            string queryEndPoint = $"v2/RespostaEnquete/{0}/{idMensagemOrigem}";
            usuario.APICloud = true;

            var _request = await Get(usuario, queryEndPoint, apiVersion: eApiVersion.APICloud);

            return await GetRespostaEnqueteDTO(_request);
        }

        /// <summary>
        /// The reads and the post both use this method, so a post also returns the first item of
        /// the server's response.
        /// </summary>
        private async Task<RespostaEnqueteDTO> GetRespostaEnqueteDTO(HttpResponseMessage request)
        {
            RespostaEnqueteDTO respostaEnquete = new RespostaEnqueteDTO();

            // These three cases throw with the translated connectivity message instead of
            // returning.
            if (request == null || request.StatusCode == HttpStatusCode.BadRequest || request.StatusCode == HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternetOuServidorInstavel"]);
            }
            else if (request.IsSuccessStatusCode)
            {
                ItensRespostaEnqueteDTO enquetes = SOLRITRAJsonHelper<ItensRespostaEnqueteDTO>.JsonToObject(await request.Content.ReadAsStringAsync());

                // A success with no items returns a new, empty DTO rather than null.
                if (enquetes?.items != null && enquetes?.items.Count > 0)
                {
                    respostaEnquete = enquetes.items[0];
                }
            }
            else
            {
                return respostaEnquete;
            }

            return respostaEnquete;
        }

        /// <summary>
        /// Enviar resposta inicial da enquete
        /// </summary>
        public async Task<RespostaEnqueteDTO> PostRespostaEnquete(SocialLoginDTO usuario, RespostaEnqueteDTO respostaEnquete)
        {
            string queryEndPoint = $"v2/RespostaEnquete";
            usuario.APICloud = true;

            // The DTO is sent as the request body, and the response is parsed the same way as a
            // read.
            var _request = await Post(usuario, queryEndPoint, body: respostaEnquete, apiVersion: eApiVersion.APICloud);

            return await GetRespostaEnqueteDTO(_request);
        }
    }
}

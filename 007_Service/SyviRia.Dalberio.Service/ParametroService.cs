/*
 * Fetches a single parameter record for a guid from the cloud API and maps it into an
 * AzureModel.Parametros. A null response or a BadRequest or BadGateway status throws with a
 * translated connectivity message. Any other non-success status returns an empty object, and a
 * success copies the first item's fields across.
 */
namespace SyviRia.Dalberio.Service
{
    using System;
    using System.Threading.Tasks;
    using SyviRia.Dalberio.Model.DTO;
    using SyviRia.Dalberio.Service.Interface;
    using SyviRia.Lib.Xamarin.Service;
    using System.Net;
    using AzureModel = SyviRia.Dalberio.Model.AzureModel;
    using System.Web;
    using SyviRia.Dalberio.Model;
    using SyviRia.Lib.Xamarin.Common.DependencyService;
    using SyviRia.Lib.Xamarin.Localization;

    public class ParametroService : ServiceBaseREST, IParametroService
    {
        public async Task<AzureModel.Parametros> GetParametro(SocialLoginDTO usuario, string guid)
        {
            // Starts empty, so a success with no items or any other non-success status still
            // returns a non-null object with default fields.
            AzureModel.Parametros parametro = new AzureModel.Parametros();

            // The guid goes into the path unencoded; for example "abc" gives "v2/Parametro/abc".
            string queryEndPoint = $"v2/Parametro/{guid}";
            // This sets APICloud on the caller's usuario object, so the flag stays set after the
            // call; the request also passes the APICloud api version to Get.
            usuario.APICloud = true;

            var request = await Get(usuario, queryEndPoint, apiVersion: eApiVersion.APICloud);            
            
            if (request == null || request.StatusCode == HttpStatusCode.BadRequest || request.StatusCode == HttpStatusCode.BadGateway)
            {
                throw new System.Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternetOuServidorInstavel"]);
            }
            else if (request.IsSuccessStatusCode)
            {
                // The body is read as a string and deserialized into the item wrapper before
                // mapping.
                ItensParametrosDTO itensParametrosDTO = SOLRITRAJsonHelper<ItensParametrosDTO>.JsonToObject(await request.Content.ReadAsStringAsync());

                if (itensParametrosDTO?.items != null && itensParametrosDTO?.items.Count > 0)
                {
                    // Only the first item is used, and any further items are ignored.
                    ParametrosDTO parametrosDTO = itensParametrosDTO?.items[0];

                    parametro.Id = parametrosDTO.Id;
                    parametro.CodColigada = parametrosDTO.CodColigada;
                    parametro.CodFilial = parametrosDTO.CodFilial;
                    parametro.NivelEnsino = parametrosDTO.NivelEnsino;
                    parametro.Nome = parametrosDTO.Nome;
                    parametro.RequerAtualizacaoApp = parametrosDTO.RequerAtualizacaoApp;
                    parametro.RouteLoginEducaMobile = parametrosDTO.RouteLoginEducaMobile;
                    parametro.RouteLogoutEducaMobile = parametrosDTO.RouteLogoutEducaMobile;
                    parametro.UrlEducaMobile = parametrosDTO.UrlEducaMobile;
                    parametro.VersaoRM = parametrosDTO.VersaoRM;
                    parametro.CreatedAt = parametrosDTO.CreatedAt;
                    parametro.UpdatedAt = parametrosDTO.UpdatedAt;
                    parametro.RouteLogoutEducaMobile = parametrosDTO.RouteLogoutEducaMobile;
                }
            }
            else
            {
                return parametro;
            }

            return parametro;
        }
    }
}

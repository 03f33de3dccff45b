/*
 * Client calls for class check-in: a menu-permission check, JWT generation, reading a date and
 * time from the server, and posting check-in data to get a geolocation token back. GetPermissoes
 * uses the same profile-service pattern and menu query as the digital card check, but it looks for
 * a different item id. GeraTokenJwt points this service at urlEducaMobile and asks the base class
 * for the user's JWT. GetDateTime and GetGeolocalizationToken set UsarTokenJwt on the user and
 * handle responses the same way: a null response, 400, 502 and 503 throw, 404 returns an empty
 * DTO, success is deserialized, and other statuses throw the API's message.
 */
#region using

using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;

#endregion

namespace SyviRia.Dalberio.Service
{
    public class CheckInAulaService : ServiceBaseREST, ICheckInAulaService
    {
        public async Task<CheckInAulaPermissoes> GetPermissoes(string urlEducaMobile, SocialLoginDTO usuarioLogado)
        {
            // Denied by default; stays false when the profile service returns null or no menu
            // list.
            var checkIn = new CheckInAulaPermissoes() { PermiteAcesso = false };

            var servicePerfil = SOLRITRADependencyResolver.Container.GetService<IPerfilService>();
            servicePerfil.InitService(urlEducaMobile);

            // The menu query id is the same one the digital card permission check sends; only the
            // item id searched below differs.
            var permissoesDTO = await servicePerfil.GetPermissaoMenu(usuarioLogado, "dd6626a5aa1e3c2c2ad79198824f67a4");

            if (permissoesDTO != null && permissoesDTO.menuItems != null)
                checkIn.PermiteAcesso = permissoesDTO.menuItems.Any(a => a.id == "d032589d31345d6e3b3a70c3ba14baa9");

            return checkIn;
        }

        public async Task GeraTokenJwt(string urlEducaMobile, SocialLoginDTO usuario)
        {
            // InitService runs before the inherited token request, with the same URL that
            // GetPermissoes gives the profile service.
            InitService(urlEducaMobile);
            try
            {
                await base.GeraTokenJwt(usuario, false);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as UnauthorizedAccessException whose message joins the
                // localized not-authenticated text, ". " and the original message; the original
                // exception is not passed on as InnerException.
                throw new UnauthorizedAccessException(SOLRITRATranslator.Instance["SEduUsuarioNaoAutenticado"] + ". " + ex.Message);
            }
        }

        public async Task<ItensCheckInAulaDateTimeDTO> GetDateTime(SocialLoginDTO usuario, double latitude, double longitude)
        {
            ItensCheckInAulaDateTimeDTO checkInAulaDateTime = new ItensCheckInAulaDateTimeDTO();

            string apiController = $"api/educational/v1/GeolocalizationDateTime";

            ((UsuarioDTO)usuario).TokenJwt.UsarTokenJwt = true;

            // This GET sends no query string and uses a timeout argument of 0.
            HttpResponseMessage result = await Get(usuario, apiController, null, false, timeout: 0);

            // A null response, 400 and 502 all raise the same no-internet message.
            if (result == null || result.StatusCode == HttpStatusCode.BadRequest || result.StatusCode == HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }

            if (result != null && result.IsSuccessStatusCode)
            {
                checkInAulaDateTime = SOLRITRAJsonHelper<ItensCheckInAulaDateTimeDTO>.JsonToObject(await result.Content.ReadAsStringAsync());
            }
            else
            {
                // A 404 returns the empty DTO made at the top instead of throwing.
                if (result.StatusCode == HttpStatusCode.NotFound)
                {
                    return checkInAulaDateTime;
                }
                else if (result.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                }
                else
                {
                    var apiExceptionObject = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(await result.Content.ReadAsStringAsync());
                    // When the error body's Message is null, the localized no-internet text is
                    // used instead.
                    throw new Exception(apiExceptionObject.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                }
            }

            return checkInAulaDateTime;
        }

        public async Task<CheckInAulaTokenDTO> GetGeolocalizationToken(SocialLoginDTO usuario, CheckInAulaTokenDTO checkInAulaTokenDTO)
        {
            CheckInAulaTokenDTO tokenDTO = new CheckInAulaTokenDTO();

            string apiController = $"api/educational/v1/GeolocalizationToken";

            ((UsuarioDTO)usuario).TokenJwt.UsarTokenJwt = true;

            // The DTO is serialized and parsed back, so Post receives a JObject tree rather than
            // the typed object.
            JObject objJson = SOLRITRAJsonHelper<JObject>.JsonToObject(SOLRITRAJsonHelper<CheckInAulaTokenDTO>.ObjectToJson(checkInAulaTokenDTO));

            // Unlike the GET calls in this file, this Post passes true for its boolean argument.
            HttpResponseMessage result = await Post(usuario, apiController, null, objJson, true, timeout: 0);

            if (result == null || result.StatusCode == HttpStatusCode.BadRequest || result.StatusCode == HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }

            if (result != null && result.IsSuccessStatusCode)
            {
                tokenDTO = SOLRITRAJsonHelper<CheckInAulaTokenDTO>.JsonToObject(await result.Content.ReadAsStringAsync());
            }
            else
            {
                // As in GetDateTime, a 404 yields the blank token DTO, and 503 gets its own
                // service-unavailable message.
                if (result.StatusCode == HttpStatusCode.NotFound)
                {
                    return tokenDTO;
                }
                else if (result.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                }
                else
                {
                    var apiExceptionObject = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(await result.Content.ReadAsStringAsync());

                    // Other failure statuses surface the server's error message when it has one.
                    throw new Exception(apiExceptionObject.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                }
            }

            return tokenDTO;
        }
    }
}

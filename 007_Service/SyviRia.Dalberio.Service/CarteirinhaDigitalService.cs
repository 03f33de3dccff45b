/*
 * Asks remote services two things about the digital student card: whether the signed-in user may
 * open it, and what the card's items are. GetPermissoes takes the profile service from the
 * dependency container, points it at the given base URL and searches the returned menu items for
 * one fixed id. GetCarteirinhaDigital builds a student route from the user's codes and calls the
 * inherited Get with the JWT flag switched on. HTTP failures become exceptions with localized
 * messages, except 404, which returns an empty result.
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
    public class CarteirinhaDigitalService : ServiceBaseREST, ICarteirinhaDigitalService
    {
        public async Task<CarteirinhaDigitalPermissoes> GetPermissoes(string urlEducaMobile, SocialLoginDTO usuarioLogado)
        {
            // Access starts out denied, so a null permission response or a missing menu list
            // leaves it false.
            var carteira = new CarteirinhaDigitalPermissoes() { PermiteAcesso = false };

            var servicePerfil = SOLRITRADependencyResolver.Container.GetService<IPerfilService>();
            // InitService is called before GetPermissaoMenu so that the profile query goes to
            // urlEducaMobile.
            servicePerfil.InitService(urlEducaMobile);

            var permissoesDTO = await servicePerfil.GetPermissaoMenu(usuarioLogado, "dd6626a5aa1e3c2c2ad79198824f67a4");

            if (permissoesDTO != null && permissoesDTO.menuItems != null)
                carteira.PermiteAcesso = permissoesDTO.menuItems.Any(a => a.id == "46b3aaf5ce56499db698d3e6fa3c7dbe");

            return carteira;
        }

        /// <summary>
        /// This is an explicit interface implementation, so callers reach it only through an
        /// ICarteirinhaDigitalService reference.
        /// </summary>
        async Task<ItensCarteirinhaDigitalDTO> ICarteirinhaDigitalService.GetCarteirinhaDigital(SocialLoginDTO usuarioLogado)
        {
            ItensCarteirinhaDigitalDTO carteirinhasDTO = new ItensCarteirinhaDigitalDTO();

            // Both casts throw InvalidCastException when the user is not a UsuarioDTO; if
            // ReplaceBarOnParameterUrl returns "123" and CodInstituicao is 1, the route segment
            // becomes "123|1".
            string codColigada = ReplaceBarOnParameterUrl(((UsuarioDTO)usuarioLogado).CodUsuario) + "|" + ((UsuarioDTO)usuarioLogado).CodInstituicao;

            var APIController = $"api/educational/v1/students/{codColigada}/carteirinhadigital";

            ((UsuarioDTO)usuarioLogado).TokenJwt.UsarTokenJwt = true;

            // The JWT flag set just above is changed on the caller's own user object, so it stays
            // set after this method returns.
            HttpResponseMessage result = await Get(usuarioLogado, APIController, null, false, timeout: 0);

            // A null response, 400 and 502 all raise the same no-internet message.
            if (result == null || result.StatusCode == HttpStatusCode.BadRequest || result.StatusCode == HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }

            if (result != null && result.IsSuccessStatusCode)
            {
                carteirinhasDTO = SOLRITRAJsonHelper<ItensCarteirinhaDigitalDTO>.JsonToObject(await result.Content.ReadAsStringAsync());
            }
            else
            {
                // A 404 means no card and returns the empty DTO created at the start.
                if (result.StatusCode == HttpStatusCode.NotFound)
                {
                    return carteirinhasDTO;
                }
                else if (result.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                }
                else
                {
                    // Any other error status reads the body as an API error; its Message is used,
                    // and the no-internet text replaces it when Message is null.
                    var apiExceptionObject = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(await result.Content.ReadAsStringAsync());
                    throw new Exception(apiExceptionObject.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                }
            }

            return carteirinhasDTO;
        }
    }
}

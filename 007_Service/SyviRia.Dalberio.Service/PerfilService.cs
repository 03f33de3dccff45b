/*
 * Checks menu permissions by querying the framework menus endpoint with a filter on tagMenu,
 * optionally narrowed to one company. Any returned menu item counts as access granted.
 * GetPermissaoMenu makes the request with the user's JWT and returns an empty DTO when the call
 * fails.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service
{
    public class PerfilService : ServiceBaseREST, IPerfilService
    {
        public async Task<bool> PermissaoValida(SocialLoginDTO usuarioLogado, int codColigada, string parentId, int tagMenu)
        {
            bool resultado = false;
            // For parentId "p1", tagMenu 5 and codColigada 1 this builds "p1?$filter=tagMenu eq
            // '5'&companyId=1"; parentId is inserted without encoding.
            string queryStringFilterId = $"{parentId}?$filter=tagMenu eq '{tagMenu}'&companyId={codColigada}";

            var permissaoMenuDTO = await GetPermissaoMenu(usuarioLogado, queryStringFilterId);

            resultado = HasMenuItens(permissaoMenuDTO);

            return resultado;
        }

        public async Task<bool> PermissaoGlobalValida(SocialLoginDTO usuarioLogado, string parentId, int tagMenu)
        {
            bool resultado = false;
            // Uses the same filter without companyId, so the check is not tied to a company.
            string queryStringFilterId = $"{parentId}?$filter=tagMenu eq '{tagMenu}'";

            var permissaoMenuDTO = await GetPermissaoMenu(usuarioLogado, queryStringFilterId);

            resultado = HasMenuItens(permissaoMenuDTO);

            return resultado;
        }

        /// <summary>
        /// True only when the DTO and its menuItems exist and menuItems holds at least one entry.
        /// </summary>
        private static bool HasMenuItens(PermissaoMenuDTO permissoesMenu)
        {
            return permissoesMenu != null
                && permissoesMenu.menuItems != null
                && permissoesMenu.menuItems.Count > 0;
        }

        public async Task<PermissaoMenuDTO> GetPermissaoMenu(SocialLoginDTO usuarioLogado, string queryStringFilterId)
        {
            PermissaoMenuDTO permissaoMenuDTO = new PermissaoMenuDTO();

            string queryEndPoint = $"api/framework/v1/menus/{queryStringFilterId}";
            // Turns on JWT use on the caller's token object, and the setting stays on after this
            // call.
            usuarioLogado.TokenJwt.UsarTokenJwt = true;

            var request = await Get(usuarioLogado, queryEndPoint);

            if (request != null && request.IsSuccessStatusCode)
            {
                permissaoMenuDTO = SOLRITRAJsonHelper<PermissaoMenuDTO>.JsonToObject(await request.Content.ReadAsStringAsync());

                return permissaoMenuDTO;
            }

            return permissaoMenuDTO;
        }
    }
}

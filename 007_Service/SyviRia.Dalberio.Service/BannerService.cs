/*
 * Fetches the app's banner list over REST using the GET helper and InitService inherited from
 * ServiceBaseREST. GetBanners first asks for context-specific banners for a user. Only when that
 * answer is 404 does it fall back to a query by company, branch, course type and institution. A
 * private helper then turns the response into a list, throws on missing or 400/502 responses, and
 * yields an empty list otherwise.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Service;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SyviRia.Lib.Xamarin.Localization;

namespace SyviRia.Dalberio.Service
{
    public class BannerService : ServiceBaseREST, IBannerService
    {
        /// <summary>
        /// Returns an empty list without any request when urlBase is null or empty. Otherwise it
        /// points the base service at urlBase before calling Get.
        /// </summary>
        public async Task<List<BannerDTO>> GetBanners(string urlBase, int codColigada, int codFilial, string codTipoCurso, string guid, SocialLoginDTO usuario)
        {
            List<BannerDTO> lstReturn = new List<BannerDTO>();
            if (!string.IsNullOrEmpty(urlBase))
            {
                InitService(urlBase);

                var authCodeRoute = "BannerApp/GetBannerApp";
                // The guid argument is sent as codInstituicao here. Example: 1, 2, "X", "g" gives
                // "codColigada=1&codFilial=2&codTipoCurso=X&codInstituicao=g".
                string queryString = string.Format("codColigada={0}&codFilial={1}&codTipoCurso={2}&codInstituicao={3}", codColigada, codFilial, codTipoCurso, guid);
                var bannerRota = "BannerApp/GetBannerAppContexto";
                // Reads usuario.CodUsuario, so a null usuario throws before any request is made.
                string bannerQuery = $"codUsuario={usuario.CodUsuario}&guid={guid}";

                HttpResponseMessage request = await Get(null, bannerRota, bannerQuery);

                // Only a 404 triggers the second route. A null response skips the fallback and
                // reaches the helper, which throws.
                if (request != null && request.StatusCode == HttpStatusCode.NotFound)
                {
                    request = await Get(null, authCodeRoute, queryString);
                }
                lstReturn = await TrataRequestAsync(request);
            }
            return lstReturn;
        }

        /// <summary>
        /// Maps the response to a list. Null, 400 and 502 throw an Exception with a translated
        /// message, success deserializes the list-return wrapper, and every other status returns an
        /// empty list.
        /// </summary>
        private async Task<List<BannerDTO>> TrataRequestAsync(HttpResponseMessage request)
        {
            List<BannerDTO> lstBanner = new List<BannerDTO>();

            if (request == null ||
                request.StatusCode == HttpStatusCode.BadRequest ||
                request.StatusCode == HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternetOuServidorInstavel"]);
            }

            else if (request.IsSuccessStatusCode)
            {
                var objResult = SOLRITRAJsonHelper<SOLRITRAWebServiceListReturn<BannerDTO>>.JsonToObject(await request.Content.ReadAsStringAsync());
                // A wrapper with null Content leaves the empty list in place.
                if (objResult.Content != null)
                {
                    lstBanner = objResult.Content;
                }

            }
            else
            {
                switch (request.StatusCode)
                {
                    default:
                        return lstBanner;
                }
            }
            return lstBanner;
        }
    }
}

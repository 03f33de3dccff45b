/*
 * Fetches one page of categories from the cloud API, filtered by a date, and deserializes them. A
 * null response, 400 or 502 throws with a localized message, while any other non-success status
 * returns an empty ItensCategoriaDTO.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Service
{
    public class CategoriaService : ServiceBaseREST, ICategoriaService
    {
        public async Task<ItensCategoriaDTO> GetCategorias(SocialLoginDTO usuario, DateTimeOffset data,
         int page, int size)
        {
            var categorias = new ItensCategoriaDTO();

            var apiController = "v2/Categoria";
            // The format drops the offset and keeps seven fractional digits, so only the
            // DateTimeOffset's own clock value reaches the server.
            var param = $"data={data.ToString("yyyy-MM-dd HH:mm:ss.fffffff")}&page={page}&size={size}";
            ((UsuarioDTO)usuario).APICloud = true;
            // APICloud is set on the shared user object just before this request and stays set
            // afterwards.
            var result = await Get(usuario, apiController, param, false, timeout: 5);
            if (result == null || result.StatusCode == System.Net.HttpStatusCode.BadRequest || result.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternetOuServidorInstavel"]);
            }

            if (result != null && result.IsSuccessStatusCode)
            {
                categorias = SOLRITRAJsonHelper<ItensCategoriaDTO>.JsonToObject(await result.Content.ReadAsStringAsync());
            }
            else
            {
                // Statuses other than 400 and 502 return the empty DTO instead of throwing.
                return categorias;
            }
            return categorias;
        }
    }
}

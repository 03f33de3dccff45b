/*
 * Wraps the educational location endpoints of the REST API. The country and state lists go through
 * the shared GetHttpResponseObjectList helper, each with its own translated error message. The
 * zip-code lookup issues its own GET, maps the response itself and returns null for an unknown
 * code.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.DTO.Financeiro;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Service
{
    public class EduLocalizacaoService : ServiceBaseREST, IEduLocalizacaoService
    {

        #region Paises
        /// <summary>
        ///     Método para buscar os países na API.
        /// </summary>
        public async Task<ObservableCollection<T>> GetPaises<T>(SocialLoginDTO usuarioLogado) where T : PaymentCountryDto, new()
        {
            // Countries are requested as a single page of up to 1000 entries.
            string queryString = "api/educational/v1/location/countries?pagesize=1000";
            return (await GetHttpResponseObjectList<T>(usuarioLogado, queryString, null, SOLRITRATranslator.Instance["SEduErroListagemPaises"]));
        }
        #endregion

        #region Estados
        /// <summary>
        ///     Método para buscar os estados de um país na API.
        /// </summary>
        public async Task<ObservableCollection<T>> GetEstados<T>(SocialLoginDTO usuarioLogado, string countryAbbreviation) where T : PaymentStateDto, new()
        {
            string queryString = $"api/educational/v1/location/states?countryAbbreviation={countryAbbreviation}&pagesize=1000";
            return (await GetHttpResponseObjectList<T>(usuarioLogado, queryString, null, SOLRITRATranslator.Instance["SEduErroListagemEstados"]));
        }
        #endregion

        #region Cep
        /// <summary>
        ///     Método para buscar um CEP sobre a API.
        /// </summary>
        public async Task<PaymentZipCodeDto> GetCep(SocialLoginDTO usuarioLogado, string cep)
        {
            // This sets the JWT flag on the caller's own SocialLoginDTO, so the change stays on
            // that object after the call.
            usuarioLogado.TokenJwt.UsarTokenJwt = true;
            string queryString = $"api/educational/v1/location/zip-code/{ cep }";
            HttpResponseMessage requisicao = await Get(usuarioLogado, queryString, null, false, 0);

            // The body is read before the status check because both the zip-code DTO and the error
            // object are parsed from it.
            string json = await requisicao.Content.ReadAsStringAsync();

            if (requisicao.IsSuccessStatusCode)
            {
                return SOLRITRAJsonHelper<PaymentZipCodeDto>.JsonToObject(json);
            }

            var exception = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(json);

            // A 404 returns null, so callers must handle a null result. Any other failure status
            // throws with the message parsed from the API's error body.
            if (requisicao.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            throw new Exception(exception.Message);
        }
        #endregion
    }
}

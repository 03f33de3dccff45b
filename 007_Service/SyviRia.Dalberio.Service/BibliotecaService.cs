/*
 * Calls a library REST API under api/educational/v1 for library units, search fields, publication
 * searches, a publication's cover and its copies. Every call sets UsarTokenJwt to true on the
 * passed user's token, then issues Get through ServiceBaseREST with that user. Every call maps the
 * response the same way: null or 400 throws WebException, success deserializes the target DTO, and
 * 404 returns a new empty DTO. Any other status deserializes an ApiExceptionObject from the body
 * and throws an Exception with its Message. The search-field call reuses a private helper, while
 * the other four repeat that mapping inline.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service
{
    public class BibliotecaService : ServiceBaseREST, IBibliotecaService
    {
        /// <summary>
        /// Shared by GetTipo. rota is used as given, so it must already contain any path segments
        /// and query.
        /// </summary>
        private async Task<CampoPesquisaBibliotecaDTO> GetTipoCamposPesquisaAsync(SocialLoginDTO usuarioLogado, string rota)
        {
            CampoPesquisaBibliotecaDTO searchFieldDTO = new CampoPesquisaBibliotecaDTO();

            // This writes to the caller's object, so the flag stays true on usuarioLogado after
            // the call returns. A null usuarioLogado or TokenJwt throws here.
            usuarioLogado.TokenJwt.UsarTokenJwt = true; // Assinando para utilizar o TokenJwt

            HttpResponseMessage request = await Get(usuarioLogado, rota);

            if (request == null || request.StatusCode == HttpStatusCode.BadRequest)
            {
                throw new WebException();
            }
            if (request.IsSuccessStatusCode)
            {
                searchFieldDTO = SOLRITRAJsonHelper<CampoPesquisaBibliotecaDTO>.JsonToObject(await request.Content.ReadAsStringAsync());
            }
            else
            {
                if (request.StatusCode == HttpStatusCode.NotFound)
                {
                    return searchFieldDTO;
                }
                else
                {
                    // Error bodies are expected to deserialize as ApiExceptionObject; its Message
                    // becomes the thrown exception's text.
                    var obj = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(await request.Content.ReadAsStringAsync());
                    throw new Exception(obj.Message);
                }
            }
            return searchFieldDTO;
        }

        /// <summary>
        /// Explicit interface implementation, so it is callable only through an IBibliotecaService
        /// reference. It lists library units ordered by libraryUnitDescription.
        /// </summary>
        async Task<ItensUnidadeBibliotecaDTO> IBibliotecaService.GetUnidades(SocialLoginDTO usuarioLogado)
        {
            ItensUnidadeBibliotecaDTO unidadesDTO = new ItensUnidadeBibliotecaDTO();
            var qstring = $"order=libraryUnitDescription";
            var rota = "api/educational/v1/libraryunitcontexts?" + qstring;

            usuarioLogado.TokenJwt.UsarTokenJwt = true; // Assinando para utilizar o TokenJwt

            HttpResponseMessage request = await Get(usuarioLogado, rota);

            if (request == null || request.StatusCode == HttpStatusCode.BadRequest)
            {
                throw new WebException();
            }
            if (request.IsSuccessStatusCode)
            {
                unidadesDTO = SOLRITRAJsonHelper<ItensUnidadeBibliotecaDTO>.JsonToObject(await request.Content.ReadAsStringAsync());
                return unidadesDTO;
            }
            else
            {
                // A 404 yields the freshly constructed DTO rather than an exception, so callers
                // must treat an empty result as "none found".
                if (request.StatusCode == HttpStatusCode.NotFound)
                {
                    return unidadesDTO;
                }
                else
                {
                    var obj = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(await request.Content.ReadAsStringAsync());
                    throw new Exception(obj.Message);
                }
            }
        }

        /// <summary>
        /// Joins the three codes with pipes into one path segment. Example: 1, 2, 3 gives
        /// "api/educational/v1/searchfields/1|2|3".
        /// </summary>
        async Task<CampoPesquisaBibliotecaDTO> IBibliotecaService.GetTipo(SocialLoginDTO usuarioLogado, int CodColigada, int CodFilial, int CodUnidadeBib)
        {
            var qstring = $"{CodColigada}|{CodFilial}|{CodUnidadeBib}";
            var rota = "api/educational/v1/searchfields/" + qstring;

            return await GetTipoCamposPesquisaAsync(usuarioLogado, rota);
        }

        async Task<ItensPublicacaoBibliotecaDTO> IBibliotecaService.GetPublicacoes(SocialLoginDTO usuarioLogado, int libraryUnitCode, string tipoFiltro, string filtro)
        {
            ItensPublicacaoBibliotecaDTO itensPublicationDTO = new ItensPublicacaoBibliotecaDTO();
            // Company and branch come from the logged-in user, not from parameters. tipoFiltro
            // becomes the parameter name and filtro its value, both inserted verbatim. Example:
            // unit 5, "title", "abc" with company 1 and branch 2 gives
            // "CompanyCode=1&BranchCode=2&LibraryUnitCode=5&title=abc".
            var qstring = $"CompanyCode={usuarioLogado.CodColigada}&BranchCode={usuarioLogado.CodFilial}&LibraryUnitCode={libraryUnitCode}&{tipoFiltro}={filtro}";
            var rota = "api/educational/v1/publications?" + qstring;

            usuarioLogado.TokenJwt.UsarTokenJwt = true; // Assinando para utilizar o TokenJwt

            HttpResponseMessage request = await Get(usuarioLogado, rota);

            if (request == null || request.StatusCode == HttpStatusCode.BadRequest)
            {
                throw new WebException();
            }
            if (request.IsSuccessStatusCode)
            {
                itensPublicationDTO = SOLRITRAJsonHelper<ItensPublicacaoBibliotecaDTO>.JsonToObject(await request.Content.ReadAsStringAsync());
                return itensPublicationDTO;
            }
            else
            {
                if (request.StatusCode == HttpStatusCode.NotFound)
                {
                    return itensPublicationDTO;
                }
                else
                {
                    var obj = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(await request.Content.ReadAsStringAsync());
                    throw new Exception(obj.Message);
                }
            }
        }

        async Task<PublicacaoBibliotecaDTO> IBibliotecaService.GetCapaPublicacao(SocialLoginDTO usuarioLogado, string id)
        {
            PublicacaoBibliotecaDTO itensPublicationDTO = new PublicacaoBibliotecaDTO();
            // The fields=cover query asks only for the cover. The id is appended to the path as
            // passed.
            var rota = "api/educational/v1/publications/" + id + "?fields=cover";

            usuarioLogado.TokenJwt.UsarTokenJwt = true; // Assinando para utilizar o TokenJwt

            HttpResponseMessage request = await Get(usuarioLogado, rota);

            if (request == null || request.StatusCode == HttpStatusCode.BadRequest)
            {
                throw new WebException();
            }
            if (request.IsSuccessStatusCode)
            {
                itensPublicationDTO = SOLRITRAJsonHelper<PublicacaoBibliotecaDTO>.JsonToObject(await request.Content.ReadAsStringAsync());
                return itensPublicationDTO;
            }
            else
            {
                if (request.StatusCode == HttpStatusCode.NotFound)
                {
                    return itensPublicationDTO;
                }
                else
                {
                    var obj = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(await request.Content.ReadAsStringAsync());
                    throw new Exception(obj.Message);
                }
            }
        }

        async Task<PublicacaoBibliotecaDTO> IBibliotecaService.GetExemplaresPublicacao(SocialLoginDTO usuarioLogado, string id)
        {
            PublicacaoBibliotecaDTO itensPublicationDTO = new PublicacaoBibliotecaDTO();
            // The expand=Exemplaries query asks for the publication's copies. It deserializes into
            // the same DTO type as the cover call.
            var rota = "api/educational/v1/publications/" + id + "?expand=Exemplaries";

            usuarioLogado.TokenJwt.UsarTokenJwt = true; // Assinando para utilizar o TokenJwt

            HttpResponseMessage request = await Get(usuarioLogado, rota);

            // As in the other calls, a missing response and a 400 both surface as a WebException
            // without a message, unlike other errors, which carry the API's message.
            if (request == null || request.StatusCode == HttpStatusCode.BadRequest)
            {
                throw new WebException();
            }
            if (request.IsSuccessStatusCode)
            {
                itensPublicationDTO = SOLRITRAJsonHelper<PublicacaoBibliotecaDTO>.JsonToObject(await request.Content.ReadAsStringAsync());
                return itensPublicationDTO;
            }
            else
            {
                if (request.StatusCode == HttpStatusCode.NotFound)
                {
                    return itensPublicationDTO;
                }
                else
                {
                    var obj = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(await request.Content.ReadAsStringAsync());
                    throw new Exception(obj.Message);
                }
            }
        }
    }
}

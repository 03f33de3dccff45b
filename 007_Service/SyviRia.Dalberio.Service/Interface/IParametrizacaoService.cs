/*
 * Contract for configuration fetched by base URL and guid: one call returns the ParametrizacaoDTO,
 * the other a list of MenuContextoAppDTO.
 */
using SyviRia.Lib.Xamarin.Service;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.AzureModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IParametrizacaoService : IServiceBaseREST
    {
        Task<ParametrizacaoDTO> GetParametrizacao(string urlBase, string guid);
        Task<List<MenuContextoAppDTO>> GetMenuContextoApp(string urlBase, string guid);
    }
}

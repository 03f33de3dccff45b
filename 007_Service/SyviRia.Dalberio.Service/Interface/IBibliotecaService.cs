/*
 * Contract for library lookups, each taking the logged-in SocialLoginDTO. GetTipo and
 * GetPublicacoes take unit codes, while the cover and copies lookups both take a publication id
 * string and return the same PublicacaoBibliotecaDTO type.
 */
using SyviRia.Dalberio.Model.DTO;
using System.Threading.Tasks;
namespace SyviRia.Dalberio.Service.Interface
{
    public interface IBibliotecaService : IServiceBaseREST
    {
        Task<ItensUnidadeBibliotecaDTO> GetUnidades(SocialLoginDTO usuarioLogado);
        Task<CampoPesquisaBibliotecaDTO> GetTipo(SocialLoginDTO usuarioLogado, int CodColigada, int CodFilial, int CodUnidadeBib);
        Task<ItensPublicacaoBibliotecaDTO> GetPublicacoes(SocialLoginDTO usuarioLogado, int libraryUnitCode, string tipoFiltro, string filtro);
        Task<PublicacaoBibliotecaDTO> GetCapaPublicacao(SocialLoginDTO usuarioLogado, string id);
        Task<PublicacaoBibliotecaDTO> GetExemplaresPublicacao(SocialLoginDTO usuarioLogado, string id);
    }
}

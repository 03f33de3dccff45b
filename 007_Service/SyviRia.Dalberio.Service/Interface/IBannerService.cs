/*
 * Contract that fetches a list of BannerDTO for a coligada, filial and course type, with the base
 * URL, guid and user supplied by the caller.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IBannerService : IServiceBaseREST
    {
        Task<List<BannerDTO>> GetBanners(string urlBase, int codColigada, int codFilial, string codTipoCurso, string guid, SocialLoginDTO usuario);
    }
}

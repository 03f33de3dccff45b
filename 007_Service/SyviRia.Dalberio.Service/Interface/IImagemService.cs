/*
 * Contract that fetches images for a user, either many at once from a list of string ids or a
 * single image by id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SyviRia.Dalberio.Model.DTO;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IImagemService : IServiceBaseREST
    {
        Task<ItensImagemDTO> GetImagens(SocialLoginDTO usuario, List<string> lstIds);
        Task<ImagemDTO> GetImagem(SocialLoginDTO usuario, string id);
    }
}

/*
 * Contract with two calls: permissions resolved against an explicit Educa Mobile URL, and card
 * items fetched using only the logged-in user.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface ICarteirinhaDigitalService:IServiceBaseREST
    {
        Task<CarteirinhaDigitalPermissoes> GetPermissoes(string urlEducaMobile, SocialLoginDTO usuarioLogado);
        Task<ItensCarteirinhaDigitalDTO> GetCarteirinhaDigital(SocialLoginDTO usuarioLogado);

    }
}

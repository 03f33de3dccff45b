/*
 * Contract with a single Revoke call that takes EduUserInfoDTO and returns a bool.
 */
using SyviRia.Dalberio.Model.DTO;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IEduOAuthService : IServiceBaseREST
    {
        Task<bool> Revoke(EduUserInfoDTO userInfoDTO);
    }
}

/*
 * Contract derived from IServiceBase rather than IServiceBaseREST, where both operations wrap
 * their result in a list return of SocialLoginDTO.
 */
using System.Threading.Tasks;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IAuthenticationService : IServiceBase
    {
        Task<SOLRITRAWebServiceListReturn<SocialLoginDTO>> LoginDependentes(SocialLoginDTO usuario);
        Task<SOLRITRAWebServiceListReturn<SocialLoginDTO>> ChangePassword(TrocaSenhaDTO usuario);
    }
}

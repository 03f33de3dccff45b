/*
 * Declares a single REST operation that posts a service cache log entry for a user and reports
 * success as a bool.
 */
using System.Threading.Tasks;
using SyviRia.Dalberio.Model.DTO;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IUtilsService : IServiceBaseREST
    {
        Task<bool> PostServiceCacheLog(SocialLoginDTO usuario, ServiceCacheDTO serviceCache);
    }
}

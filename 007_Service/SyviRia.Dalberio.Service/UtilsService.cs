/*
 * Posts a ServiceCacheDTO to the v2/ServiceCache route through the inherited Post helper, marking
 * the user for the cloud API first, and reduces the outcome to a bool. The result is true only
 * when the response reports a success status; a null response, any other status or any exception
 * gives false.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service
{
    public class UtilsService : ServiceBaseREST, IUtilsService
    {
        public UtilsService()
        {
        }

        public async Task<bool> PostServiceCacheLog(SocialLoginDTO usuario, ServiceCacheDTO serviceCache)
        {
            try
            {
                var rota = "v2/ServiceCache";
                // APICloud is set on the passed SocialLoginDTO before the post. A null usuario
                // throws here and ends in the catch, which returns false.
                usuario.APICloud = true;
                var result = await Post(usuario, rota, null, serviceCache);
                if (result == null)
                    return false;

                // BadRequest (400) and BadGateway (502) return false at this point; any other
                // unsuccessful status also reaches false through the final return.
                if (result.StatusCode == System.Net.HttpStatusCode.BadRequest || result.StatusCode == System.Net.HttpStatusCode.BadGateway)
                    return false;

                if (result.IsSuccessStatusCode)
                    return true;

                return false;
            }
            catch (Exception)
            {
                // Every exception, whether from a null user or a failing request, becomes false,
                // so callers cannot tell failure causes apart.
                return false;
            }
        }
    }
}

/*
 * Looks up the device's public IP address through the registered IEduFinanceiroService and returns
 * its ip field, or null if the call or the read fails.
 */
using System;
using System.Threading.Tasks;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Dalberio.Model.DTO;

namespace SyviRia.Dalberio
{
    public class ServiceUtils
    {
        public static async Task<string> GetIPAddress()
        {
            try
            {
                // Any exception, including a null service or a null DTO, falls into the empty
                // catch, so callers must expect null rather than an error.
                return (await SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>().GetIPAddress<DadosIpDTO>()).ip;
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}

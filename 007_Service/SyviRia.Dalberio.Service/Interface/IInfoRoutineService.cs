/*
 * Contract that sends a named routine with string key-value parameters for a guid, user code and
 * coligada, returning a bool; no SocialLoginDTO is involved.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Lib.Xamarin.Service;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IInfoRoutineService : IServiceBaseREST
    {
        Task<bool> SendInfoRoutine(string guid, string codUsuario, int codColigada, string routine, IDictionary<string, string> parameters);
    }
}

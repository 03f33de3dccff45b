/*
 * Contract for per-user DispositivosUsuario records: lookup by coligada, filial and device code,
 * update, insert, and delete by string id. Every operation, the delete included, returns a
 * DispositivosUsuario.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IDispositivoUsuarioService : IServiceBaseREST
    {
        Task<DispositivosUsuario> GetDispositivoUsuarioPorParametro(SocialLoginDTO usuario, int codColigada, int codFilial, string codDispositivo);
        Task<DispositivosUsuario> PutDispositivoUsuario(SocialLoginDTO usuario, DispositivosUsuario dispositivoUsuarioUpdate);
        Task<DispositivosUsuario> PostDispositivoUsuario(SocialLoginDTO usuario, DispositivosUsuario dispositivoUsuarioInsert);
        Task<DispositivosUsuario> DeleteDispositivoUsuario(SocialLoginDTO usuario, string id);
    }
}

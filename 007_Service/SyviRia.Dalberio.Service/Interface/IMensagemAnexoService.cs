/*
 * Contract that returns the attachment items of the message identified by a string id, for the
 * given user.
 */
using System.Threading.Tasks;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IMensagemAnexoService : IServiceBaseREST
    {
        Task<ItensMensagemAnexoDTO> GetMensagemAnexo(SocialLoginDTO usuario, string id);
    }
}

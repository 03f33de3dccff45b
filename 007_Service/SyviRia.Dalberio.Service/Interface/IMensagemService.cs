/*
 * Contract for user messages: a listing paged by page and size from a DateTimeOffset, with deleted
 * defaulting to false, plus fetch, update and delete by string id. The delete has a
 * converteRetorno flag that defaults to false.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IMensagemService : IServiceBaseREST
    {
        Task<ItensMensagemDTO> GetMensagem(SocialLoginDTO usuario, DateTimeOffset data, int page, int size, bool deleted = false);
        Task<MensagemDTO> GetMensagem(SocialLoginDTO usuario, string id);
        Task<MensagemDTO> PutMensagem(SocialLoginDTO usuario, MensagemDTO mensagemUpdate);
        Task<MensagemDTO> DeleteMensagem(SocialLoginDTO usuario, string id, bool converteRetorno = false);
    }
}

/*
 * Contract that fetches an AttachmentDTO by idMensagemComum, idArquivo and nomeArquivo, with no
 * user parameter.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Lib.Xamarin.Service;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface INotificationAttachmentService : IServiceBaseREST
    {
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<AttachmentDTO>>> GetAttachment(string idMensagemComum, int idArquivo, string nomeArquivo);
    }
}

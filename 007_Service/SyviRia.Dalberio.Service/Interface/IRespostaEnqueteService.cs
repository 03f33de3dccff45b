using SyviRia.Dalberio.Model.DTO;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    /// <summary>
    /// Only one operation is exposed. Like every other service here, it needs the logged-in user on
    /// each call.
    /// </summary>
    public interface IRespostaEnqueteService : IServiceBaseREST
    {
        /// <summary>
        /// cadastrar a resposta de uma enquete
        /// </summary>
        /// <param name="usuario">usuario</param>
        /// <param name="respostaEnquete">modelo de RespostaEnqueteDTO</param>
        /// <returns>modelo de RespostaEnqueteDTO</returns>
        Task<RespostaEnqueteDTO> PostRespostaEnquete(SocialLoginDTO usuario, RespostaEnqueteDTO respostaEnquete);
    }
}

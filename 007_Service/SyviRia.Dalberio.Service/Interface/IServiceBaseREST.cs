using SyviRia.Dalberio.Model.DTO;
using SyviRia.Lib.Xamarin.Service;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    /// <summary>
    /// Every call takes the SocialLoginDTO because it is turned into the request payload. T must be
    /// a class with a public parameterless constructor, so interfaces or types lacking one cannot
    /// be requested.
    /// </summary>
    public interface IServiceBaseREST : IServiceBase
    {
        /// <summary>
        /// Essa é a rota GET que tem QueryString, o SocialLoginDTO será transformado em payload na chamada da Azure ou REST padrão
        /// </summary>
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> Get<T>(SocialLoginDTO usuario, string rota, string queryString) where T : class, new();

      

        /// <summary>
        /// Unlike PostWithAttachment, this overload also takes a query string. convertResponse
        /// defaults to true in both.
        /// </summary>
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> Post<T>(SocialLoginDTO usuario, string rota, string queryString, object objeto, bool convertResponse = true) where T : class, new();

      

        /// <summary>
        /// Rota POST que recebe um objeto e convete ele em String Json para ser inserido
        /// </summary>
        /// <typeparam name="T">Tipo que vai ser convertido o retorno do REST</typeparam>
        /// <param name="usuario">Usuario que esta acessando o serviço paar convertido em payload</param>
        /// <param name="rota">URI que vai receber o POST</param>
        /// <param name="objeto">Objeto c# para ser convertido em JSON e ser inserido</param>
        /// <param name="convertResponse">Se true converte o retorno para o modelo de EduApiReturnType</param>
        /// <returns>EduApiReturnType do tipo T se a conversão do objeto no Parameterconvert for true</returns>
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> PostWithAttachment<T>(SocialLoginDTO usuario, string rota, object objeto, List<EduMsgAnexoDTO> attachmentConversa, bool convertResponse = true) where T : class, new();

        Task<bool> CanExecute(SocialLoginDTO usuario, string rota, RequestType requestType);
    }
}

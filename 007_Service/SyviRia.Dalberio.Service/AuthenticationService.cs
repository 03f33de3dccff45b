/*
 * Wraps two POST calls, login and password change, that return a uniform list-style result object.
 * BaseAddress must be set, usually through InitService, before either call; otherwise the call
 * returns early with a translated message and makes no request. Each call builds a new
 * SOLRITRAWebServiceBase for BaseAddress and awaits RequestListServiceAsync on its route. It then
 * copies the response's fields onto a pre-filled NotFound result, so callers always get a non-null
 * object with a non-null Content list.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Net;
using System.Net.Http;
using SyviRia.Lib.Xamarin.Localization;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service
{
    public class AuthenticationService : IAuthenticationService
    {
        /// <summary>
        /// Backing store for BaseAddress. No validation happens on set; a null or whitespace-only
        /// value only takes effect as "unset" when a request method checks it.
        /// </summary>
        private string _baseAddress;
        public string BaseAddress { get { return _baseAddress; } set { _baseAddress = value; } }

        public AuthenticationService()
        {
        }

        /// <summary>
        /// Only assigns BaseAddress. Calling it again replaces the address used by all later
        /// requests on this instance.
        /// </summary>
        public void InitService(string address)
        {
            BaseAddress = address;
        }

        /// <summary>
        /// Posts usuario to the "Auth" route relative to BaseAddress. The caller can read the
        /// outcome from Success, StatusCode and Message, not from an exception.
        /// </summary>
        public async Task<SOLRITRAWebServiceListReturn<SocialLoginDTO>> LoginDependentes(SocialLoginDTO usuario)
        {
            // Default outcome: NotFound, Success false, an empty list and the
            // SEduMessageServicoNaoEncontrado text. It is returned unchanged when the request call
            // yields null.
            SOLRITRAWebServiceListReturn<SocialLoginDTO> retorno = new SOLRITRAWebServiceListReturn<SocialLoginDTO>()
            {
                Message = SOLRITRATranslator.Instance["SEduMessageServicoNaoEncontrado"],
                StatusCode = HttpStatusCode.NotFound,
                Success = false,
                Content = new System.Collections.Generic.List<SocialLoginDTO>()
            };

            // A null, empty or whitespace-only address keeps the NotFound status and swaps only
            // the message.
            if (string.IsNullOrWhiteSpace(BaseAddress))
            {
                retorno.Message = SOLRITRATranslator.Instance["SEduMessageBaseAddressNaoDefinido"];
                return retorno;
            }
            SOLRITRAWebServiceBase<SocialLoginDTO> servicoLogin = new SOLRITRAWebServiceBase<SocialLoginDTO>(BaseAddress, "", true);
            SOLRITRAWebServiceListReturn<SocialLoginDTO> request = await servicoLogin.RequestListServiceAsync("Auth", RequestType.POST, usuario, true, "application/json", true);
            if (request != null)
            {
                retorno.Message = request.Message;
                retorno.StatusCode = request.StatusCode;
                retorno.Success = request.Success;
                // A null Content from the response is replaced with an empty list, so callers can
                // enumerate it without a null check.
                retorno.Content = request.Content != null ? request.Content : new System.Collections.Generic.List<SocialLoginDTO>();
                retorno.Exception = request.Exception;
                retorno.ErrorCode = request.ErrorCode;
            }

            return retorno;
        }

        /// <summary>
        /// Same flow as LoginDependentes, but it sends a TrocaSenhaDTO to the "ChangePassword"
        /// route. The result is still typed as a SocialLoginDTO list.
        /// </summary>
        public async Task<SOLRITRAWebServiceListReturn<SocialLoginDTO>> ChangePassword(TrocaSenhaDTO usuario)
        {
            SOLRITRAWebServiceListReturn<SocialLoginDTO> retorno = new SOLRITRAWebServiceListReturn<SocialLoginDTO>()
            {
                Message = SOLRITRATranslator.Instance["SEduMessageServicoNaoEncontrado"],
                StatusCode = HttpStatusCode.NotFound,
                Success = false,
                Content = new System.Collections.Generic.List<SocialLoginDTO>()
            };

            if (string.IsNullOrWhiteSpace(BaseAddress))
            {
                retorno.Message = SOLRITRATranslator.Instance["SEduMessageBaseAddressNaoDefinido"];
                return retorno;
            }
            SOLRITRAWebServiceBase<SocialLoginDTO> servicoLogin = new SOLRITRAWebServiceBase<SocialLoginDTO>(BaseAddress, "", true);
            SOLRITRAWebServiceListReturn<SocialLoginDTO> request = await servicoLogin.RequestListServiceAsync("ChangePassword", RequestType.POST, usuario, true, "application/json", true);
            if (request != null)
            {
                retorno.Message = request.Message;
                retorno.StatusCode = request.StatusCode;
                retorno.Success = request.Success;
                retorno.Content = request.Content != null ? request.Content : new System.Collections.Generic.List<SocialLoginDTO>();
                retorno.Exception = request.Exception;
                retorno.ErrorCode = request.ErrorCode;
            }

            return retorno;
        }
    }
}

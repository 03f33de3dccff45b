/*
 * Revokes a user's OAuth access token at the sign-in provider. It reports whether the provider
 * accepted the request and never throws to the caller.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service
{
    public class EduOAuthService : ServiceBaseREST, IEduOAuthService
    {
        /// <summary>
        /// Método para revogar o token de acesso OAuth do usuário no provedor
        /// </summary>
        public async Task<bool> Revoke(EduUserInfoDTO userInfoDTO)
        {
            var revoke = false;

            try
            {
                // Without a user or an access token there is nothing to revoke, so false is
                // returned.
                if (userInfoDTO != null && !string.IsNullOrEmpty(userInfoDTO.OAuthAccessToken))
                {
                    string url = string.Empty;
                    var tipoProvedor = RMSOAuthType.Enum(Convert.ToInt32(userInfoDTO.OAuthType));

                    // Only Google has a revoke URL. Any other provider type leaves url empty, so
                    // no request is sent and the method returns false.
                    switch (tipoProvedor)
                    {
                        case RMSOAuthTypeEnum.Google:
                            url = Common.DalberioConstants.UrlInstituicao(Common.DalberioConstants.GOOGLE_SIGNIN_PATH + "o/oauth2/revoke");
                            break;
                    }

                    if (!string.IsNullOrEmpty(url))
                    {
                        // The service is initialised with the provider's revoke URL before
                        // posting. The access token travels in the token= string passed to Post.
                        InitService(url);
                        var response = await Post<EduUserInfoDTO>(null, null,
                            string.Format("token={0}", userInfoDTO.OAuthAccessToken), null, false);

                        revoke = response.Success;
                    }
                }
            }
            catch (Exception) { }

            // Any exception, including a failed conversion of OAuthType, is swallowed and reported
            // as false.
            return revoke;
        }
    }
}

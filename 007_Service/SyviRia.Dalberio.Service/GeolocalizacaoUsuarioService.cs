using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Net;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service
{
    /// <summary>
    /// Classe para envio de dados de refistro dos usuários em segundo plano.
    /// </summary>
    public class GeolocalizacaoUsuarioService : ServiceBaseREST, IGeolocalizacaoUsuarioService
    {
        /// <summary>
        /// Atualiza os dados da geolocalização e modelo de dispositivo para o usuário caso os mesmos tenham alterado.
        /// </summary>
        /// <param name="usuario">dados do usuário logado no sistema.</param>
        /// <param name="geolocalizacaoUsuario">dados de latitude, longitude e modelo do dispositivo para atualização.</param>
        /// <returns>sucesso do processo de atualização.</returns>
        public async Task<bool> PostDispositivoUsuario(SocialLoginDTO usuario, GeolocalizacaoUsuario geolocalizacaoUsuario)
        {
            bool success = false;
            string url = "v2/GeolocalizacaoUsuario";
            // Sets the flag on the caller's object, so it stays set after this method returns.
            usuario.APICloud = true;

            var response = await Post(usuario, url, (string)null, (object)geolocalizacaoUsuario, false, 3);
            // A missing response, a 400 or a 502 throws an exception with the translated message
            // instead of returning false.
            if (response == null || response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.BadGateway)
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternetOuServidorInstavel"]);

            // Only a 2xx status yields true. A 404 and every other status not handled above yield
            // false.
            if (response.IsSuccessStatusCode)
            {
                success = true;
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                success = false;
            }
            return success;
        }
    }
}

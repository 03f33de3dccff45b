/*
 * Contract that posts a GeolocalizacaoUsuario for the given user through PostDispositivoUsuario,
 * which returns a bool.
 */
using SyviRia.Dalberio.Model.DTO;
using System.Threading.Tasks;
using SyviRia.Lib.Xamarin.Service;
using SyviRia.Dalberio.Model.AzureModel;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IGeolocalizacaoUsuarioService : IServiceBaseREST
    {
        Task<bool> PostDispositivoUsuario(SocialLoginDTO usuario, GeolocalizacaoUsuario geolocalizacaoUsuario);
    }
}

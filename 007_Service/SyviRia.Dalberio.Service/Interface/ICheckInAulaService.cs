/*
 * Contract for class check-in. The permission lookup and GeraTokenJwt both take an explicit Educa
 * Mobile URL, and GeraTokenJwt returns no value. The date-time lookup takes latitude and
 * longitude, and the geolocation token call sends and receives a CheckInAulaTokenDTO.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface ICheckInAulaService : IServiceBaseREST
    {
        Task<CheckInAulaPermissoes> GetPermissoes(string urlEducaMobile, SocialLoginDTO usuarioLogado);

        Task GeraTokenJwt(string urlEducaMobile, SocialLoginDTO usuario);

        Task<ItensCheckInAulaDateTimeDTO> GetDateTime(SocialLoginDTO usuario, double latitude, double longitude);
        Task<CheckInAulaTokenDTO> GetGeolocalizationToken(SocialLoginDTO usuario, CheckInAulaTokenDTO checkInAulaTokenDTO);
    }
}

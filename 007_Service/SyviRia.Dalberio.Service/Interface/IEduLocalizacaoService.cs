/*
 * Contract for address lookups. Countries and states are returned as generic collections whose
 * element type the caller picks via new(). States are filtered by a country abbreviation string,
 * and GetCep returns a single PaymentZipCodeDto for a postal code.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.DTO.Financeiro;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IEduLocalizacaoService : IServiceBaseREST
    {
        Task<System.Collections.ObjectModel.ObservableCollection<T>> GetPaises<T>(SocialLoginDTO usuarioLogado) where T : PaymentCountryDto, new();
        Task<System.Collections.ObjectModel.ObservableCollection<T>> GetEstados<T>(SocialLoginDTO usuarioLogado, string countryAbbreviation) where T : PaymentStateDto, new();
        Task<PaymentZipCodeDto> GetCep(SocialLoginDTO usuarioLogado, string cep);
    }
}

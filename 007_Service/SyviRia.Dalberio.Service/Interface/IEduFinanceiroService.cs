/*
 * Contract for the financial area: billet listing, credit card payment, wallet cards, recurring
 * charges, debt negotiation and payment permission checks. Every member except GetIPAddress takes
 * the logged-in SocialLoginDTO. The generic members constrain T with new(), which lets an
 * implementation construct the caller's chosen derived DTO. Wallet and recurrence changes return
 * SOLRITRAWebServiceReturn wrapping EduApiReturnType, while reads return DTOs, bools or
 * ObservableCollections that can raise change notifications to bound views.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IEduFinanceiroService : IServiceBaseREST
    {
        /// <summary>
        /// The simpler GetBoletos overload has no company or billet filter; the overload further
        /// down adds nullable companyCode and bankBilletCode.
        /// </summary>
        Task<ObservableCollection<BoletoItem>> GetBoletos(SocialLoginDTO usuario, bool returnPicture);
        Task<PaymentCardDto> EfetuarPagamentoCredito(DadosCartaoDTO dadosCartaoTela, SocialLoginDTO usuarioLogado);
        /// <summary>
        /// Billets are passed as pairs of ints. The second overload adds a nullable
        /// FinFormaPagtoCartaoEnum to each entry, so the card payment form can be given per billet
        /// or left null.
        /// </summary>
        Task<T> GetValorLiquidoBoleto<T>(List<Tuple<int, int>> boletos, SocialLoginDTO usuario) where T : PaymentSummaryDto, new();
        Task<T> GetValorLiquidoBoleto<T>(List<Tuple<int, int, FinFormaPagtoCartaoEnum?>> boletos, SocialLoginDTO usuario) where T : PaymentSummaryDto, new();
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<DigitalWalletDto>>> InclusaoDeCartaoNaCarteira(DigitalWalletDto digitalWalletDto, SocialLoginDTO usuarioLogado);
        Task<ObservableCollection<DigitalWalletDto>> GetCarteiraDigital(SocialLoginDTO usuario);
        /// <summary>
        /// Two ExcluiCartao overloads exist. This one receives the card DTO together with the
        /// current wallet collection, and the other receives only an int wallet code.
        /// </summary>
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<DigitalWalletDto>>> ExcluiCartao(SocialLoginDTO usuarioLogado, DigitalWalletDto digitalWalledDto, ObservableCollection<DigitalWalletDto> listaCarteiraDigital);
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<DigitalWalletDto>>> ExcluiCartao(SocialLoginDTO usuarioLogado, int digitalWalletCode);
        Task<BankBilletDto> RegistraBoleto(SocialLoginDTO usuarioLogado, BankBilletDto boleto);
        /// <summary>
        /// The negotiation members share DTO types. The template lookup takes and returns
        /// TemplateNegociacaoDTO, the values lookup takes an int template code, and simulation,
        /// terms and generation each take and return SimulacaoNegociacaoDTO.
        /// </summary>
        Task<TemplateNegociacaoDTO> GetTemplatesNegociacao(SocialLoginDTO usuarioLogado, TemplateNegociacaoDTO parametroTemplate);
        Task<TemplateValoresNegociacaoDTO> GetTemplateValoresNegociacao(SocialLoginDTO usuarioLogado, int codigoTemplate);
        Task<SimulacaoNegociacaoDTO> SimularNegociacao(SocialLoginDTO usuarioLogado, SimulacaoNegociacaoDTO parametroSimularNegociacao);
        Task<SimulacaoNegociacaoDTO> GetTermoNegociacao(SocialLoginDTO usuarioLogado, SimulacaoNegociacaoDTO parametroTermo);
        Task<SimulacaoNegociacaoDTO> GerarNegociacao(SocialLoginDTO usuarioLogado, SimulacaoNegociacaoDTO parametroSimularNegociacao);
        Task<ObservableCollection<BoletoItem>> GetBoletos(SocialLoginDTO usuario, int? companyCode, int? bankBilletCode, bool returnPicture);
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> InsereRecorrenciaCartao<T>(SocialLoginDTO usuarioLogado, T recorrenciaDto) where T : RecorrenciaDTO, new();
        Task<ObservableCollection<T>> GetRecorrencias<T>(SocialLoginDTO usuarioLogado) where T : PaymentRecurringDto, new();
        /// <summary>
        /// Like the first ExcluiCartao overload, this receives the current list as well as the
        /// item, here typed as ObservableCollection&lt;T&gt;.
        /// </summary>
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> ExcluiRecorrencia<T>(SocialLoginDTO usuarioLogado, T paymentRecurringDto, ObservableCollection<T> listaRecorrencias) where T : PaymentRecurringDto, new();
        Task<FlexibleTokenTokenizeResponseDto> GetFlexibleToken(SocialLoginDTO usuarioLogado, DadosCartaoDTO dadosCartao);
        Task<FinancialParametersDto> ParametrosFinanceiro(SocialLoginDTO usuarioLogado, int codColigada, int codFilial);
        Task<bool> AmbienteProducao(SocialLoginDTO usuarioLogado, int codColigada, int codFilial);
        /// <summary>
        /// GetIPAddress is the only member without a SocialLoginDTO. The caller picks T, which must
        /// derive from DadosIpDTO.
        /// </summary>
        Task<T> GetIPAddress<T>() where T : DadosIpDTO, new();
        Task<T> ReciboDePagamento<T>(SocialLoginDTO usuarioLogado, int codColigada, int idBoleto) where T : PaymentReceiptDto, new();
        /// <summary>
        /// The permission checks return bool. slotPermitePay comes from the caller in both menu
        /// checks, and the general payment check also takes a flag that says whether to verify
        /// financial statement permission.
        /// </summary>
        Task<bool> PermissaoValidaMenuDalbeRioPayPorColigada(SocialLoginDTO usuarioLogado, int codColigada, bool slotPermitePay);
        Task<bool> PermissaoValidaNegociacaoOnline(SocialLoginDTO usuarioLogado, int codColigada);
        Task<bool> PermissaoValidaMenuPagamento(SocialLoginDTO usuarioLogado, bool slotPermitePay, bool verificarPermissaoExtratoFinanceiro);
        Task<DefinedDataAntifraudeDto> GetAntiFraudeData(SocialLoginDTO usuarioLogado, DefinedDataAntifraudeDto definedDataAntifraudeDto);
        /// <summary>
        /// Unlike InsereRecorrenciaCartao and ExcluiRecorrencia, the result is fixed to
        /// PaymentRecurringDto instead of T, so the specific T passed in is not reflected in the
        /// return type.
        /// </summary>
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<PaymentRecurringDto>>> AlteraRecorrenciaCartao<T>(SocialLoginDTO usuarioLogado, T paymentRecurringDto) where T : PaymentRecurringDto, new();
        Task<Dalberio.Model.DTO.Financeiro.FopParametersDto> ParametrosFolhaPagamento(SocialLoginDTO usuarioLogado, int codColigada);
        /// <summary>
        /// The user is the last parameter here, as in EfetuarPagamentoCredito and
        /// GetValorLiquidoBoleto, while most other members take it first.
        /// </summary>
        Task<Dalberio.Model.DTO.Financeiro.PaymentLinkDto> PaymentLink(int codColigada, int codFilial, int idBoleto, SocialLoginDTO usuarioLogado);

    }
}

/*
 * Carries card, holder, bill and installment data from page to page through the card payment flow,
 * as one object the pages bind to under the path DadosCartao. Most members are plain
 * auto-properties with no change notification. Only NumeroParcelas and ListaCarteiraDigital raise
 * PropertyChanged through the SOLRITRANotifyObject base, and NumeroParcelas also signals its
 * derived ValorDasParcelas. FuncaoPagina selects the flow: the computed IsInclusaoCartao,
 * LabelConfirmacaoPorFuncao and HabilitarPagamentoAutomaticoEnabled read it, and the confirmation
 * and success pages bind to those to switch button text and visibility.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    /// <summary>
    /// Função da página de dados do cartão (o que o fluxo de cartão está fazendo)
    /// </summary>
    public enum FuncaoPaginaDadosCartaoEnum
    {
        PagarCartao,
        PagarBoletosSelecionados,
        PagamentoCarteiraDigital,
        FinanceiroPag,
        CadastroCartaoCarteiraDigital,
        IncluirCarteiraDigital,
        /// <summary>
        /// Incluir is one of the three functions IsInclusaoCartao treats as card inclusion, and the
        /// only function for which HabilitarPagamentoAutomaticoEnabled is false.
        /// </summary>
        Incluir,
        DadosCartao
    }

    /// <summary>
    /// Explicit values tie each flag to a fixed number; NaoIdentificado is 0, the default, so a
    /// CardFlag that was never set reads as not identified.
    /// </summary>
    public enum CardFlagEnum
    {
        NaoIdentificado = 0,
        Visa = 1,
        MasterCard = 2,
        Amex = 3,
        Elo = 4,
        Dinners = 5,
        HiperCard = 6,
        JCB = 7,
        Aura = 8,
        Discover = 9
    }

    public enum CardTypeEnum
    {
        /// <summary>
        /// The only named value is 1, so default(CardTypeEnum) is 0 and has no name; this is why
        /// CardType is initialized to CartaoCredito below.
        /// </summary>
        CartaoCredito = 1
    }

    /// <summary>
    /// Forma de pagamento enviada no cálculo do valor líquido do boleto
    /// </summary>
    public enum FinFormaPagtoCartaoEnum
    {
        CartaoCredito = 1,
        QrCodePix = 2
    }

    /// <summary>
    /// Dados do cartão e do pagamento que passam de página em página no fluxo de pagamento por cartão
    /// (avisa as páginas quando a carteira ou as parcelas mudam)
    /// </summary>
    public class DadosCartaoDTO : SOLRITRANotifyObject
    {
        private ObservableCollection<DigitalWalletDto> _listaCarteiraDigital = new ObservableCollection<DigitalWalletDto>();
        private int _numeroParcelas;

        public FuncaoPaginaDadosCartaoEnum FuncaoPagina { get; set; }
        public string TituloPagina { get; set; }
        public bool HabilitaPagamento { get; set; } = true;

        public BoletoItem BoletoSelecionado { get; set; }
        public List<BankBilletDto> BankBilletList { get; set; } = new List<BankBilletDto>();
        public decimal ValorLiquidoBoleto { get; set; }
        /// <summary>
        /// Divides only for more than one installment, so 0 or 1 installments give the whole amount
        /// and never divide by zero. Example: ValorLiquidoBoleto 100 with NumeroParcelas 3 gives
        /// Math.Round(33.333…, 2) = 33.33.
        /// </summary>
        public decimal ValorDasParcelas => NumeroParcelas > 1 ? Math.Round(ValorLiquidoBoleto / NumeroParcelas, 2) : ValorLiquidoBoleto;
        public string Amount { get; set; }
        public int MaxNumberInstallments { get; set; }
        public int NumeroParcelas
        {
            get => _numeroParcelas;
            // Also raises ValorDasParcelas because that property is computed from this one and has
            // no setter of its own; without it, a label bound to the installment value would keep
            // showing the old amount.
            set { _numeroParcelas = value; RaisePropertyChanged(nameof(NumeroParcelas)); RaisePropertyChanged(nameof(ValorDasParcelas)); }
        }
        public string PaymentType { get; set; }
        public string ProductDescription { get; set; }
        public DateTime DataVencimento { get; set; }
        public byte[] ImagemUsuario { get; set; }

        public ObservableCollection<DigitalWalletDto> ListaCarteiraDigital
        {
            get => _listaCarteiraDigital;
            set { _listaCarteiraDigital = value; RaisePropertyChanged(nameof(ListaCarteiraDigital)); }
        }
        public int? DigitalWalletCode { get; set; }
        public bool? SaveCard { get; set; }
        public bool EscolheuPagamentoAutomatico { get; set; }
        public bool HabilitarPagamentoAutomatico { get; set; }
        public bool HabilitarPagamentoAutomaticoEnabled => HabilitaPagamento && FuncaoPagina != FuncaoPaginaDadosCartaoEnum.Incluir;

        public CardFlagEnum CardFlag { get; set; }
        public CardTypeEnum CardType { get; set; } = CardTypeEnum.CartaoCredito;
        public string CardNumber { get; set; }
        public string CardHolderName { get; set; }
        public int ExpirationMonth { get; set; }
        public int ExpirationYear { get; set; }
        public string SecurityCode { get; set; }
        public string CardToken { get; set; }
        public bool CopiedCard { get; set; }

        public string EncryptedCardNumber { get; set; }
        public string EncryptedExpiryMonth { get; set; }
        public string EncryptedExpiryYear { get; set; }
        public string EncryptedSecurityCode { get; set; }

        public string EmailHolder { get; set; }
        public string PhoneHolder { get; set; }
        public string AddressHolder { get; set; }
        public string AddressNumberHolder { get; set; }
        public string AddresComplementHolder { get; set; }
        public string ZipCodeHolder { get; set; }
        public string NeighbourhoodHolder { get; set; }
        public string CityHolder { get; set; }
        public string StateHolder { get; set; }
        public string CountryHolder { get; set; }
        public string CpfHolder { get; set; }

        public string SessionCode { get; set; }
        public string IpAddress { get; set; }
        public List<KeyValuePair<string, string>> AntifraudFields { get; set; }

        /// <summary>
        /// Texto do botão de confirmação conforme a função da página
        /// </summary>
        public string LabelConfirmacaoPorFuncao => IsInclusaoCartao
            ? SOLRITRATranslator.Instance["SEduTituloInclusaoCartao"]
            : SOLRITRATranslator.Instance["SEduTituloPagamento"];

        /// <summary>
        /// Fluxo de inclusão de cartão na carteira (sem pagamento)
        /// </summary>
        public bool IsInclusaoCartao => FuncaoPagina == FuncaoPaginaDadosCartaoEnum.CadastroCartaoCarteiraDigital
            || FuncaoPagina == FuncaoPaginaDadosCartaoEnum.IncluirCarteiraDigital
            || FuncaoPagina == FuncaoPaginaDadosCartaoEnum.Incluir;
    }
}

/*
 * Financial and negotiation data shapes: bank billets, payment summaries, wallet cards, recurring
 * payment, tokenisation keys, receipts, address lookups, and negotiation templates with their
 * instalment options. BoletoItem, DigitalWalletDto, TemplateNegociacao and ParcelaNegociacao
 * derive from SOLRITRANotifyObject and raise change notifications from their selection setters, so
 * bound views refresh. BoletoItem also works out overdue state and colour strings from its fields
 * on each read. Negotiation uses three carriers: TemplateNegociacaoDTO for billets and templates,
 * TemplateValoresNegociacaoDTO for a template's instalment options, and SimulacaoNegociacaoDTO for
 * simulation and generated billets. Command properties are marked JsonIgnore, so serialised output
 * holds only data.
 */
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace SyviRia.Dalberio.Model.DTO
{
    /// <summary>
    /// Boleto do extrato financeiro (financial/bankbillets)
    /// </summary>
    public class BoletoItem : SOLRITRANotifyObject
    {
        /// <summary>
        /// Backing field for IsSelected. Inside this class only the setter writes it, so every
        /// change goes through the notifications.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Codes are nullable, so a missing company, branch or billet code stays null rather than
        /// 0.
        /// </summary>
        public int? companyCode { get; set; }
        public int? branchCode { get; set; }
        public int? bankBilletCode { get; set; }
        public DateTime? dueDate { get; set; }
        public DateTime? paymentDate { get; set; }
        /// <summary>
        /// The amounts are non-nullable decimals and read as 0 when never set.
        /// </summary>
        public decimal paymentValue { get; set; }
        public decimal paymentNetAmount { get; set; }
        public decimal paymentNetTotalAmount { get; set; }
        public string completeServiceTypeDescription { get; set; }
        public string ipte { get; set; }
        public bool paid { get; set; }
        public bool canPayWithCredit { get; set; }
        public bool canPayWithBarCode { get; set; }
        public bool canPayWithPix { get; set; }
        public bool outSourcedBankBillet { get; set; }
        public bool bankBilletCanceled { get; set; }
        public bool bankBilletInactive { get; set; }
        public bool RecurrenceEnabled { get; set; }
        public byte[] ImagemUsuario { get; set; }

        /// <summary>
        /// Boleto vencido e não pago
        /// </summary>
        public bool Vencido => !paid && dueDate.HasValue && dueDate.Value.Date < DateTime.Today;

        /// <summary>
        /// Selection takes priority over overdue state. A selected billet gets the first string, an
        /// unselected overdue one the second, and any other the third. Vencido needs an unpaid
        /// billet whose due date falls strictly before today's date. Due yesterday and unpaid gives
        /// overdue; due today, or with no due date, does not. These values are computed on each
        /// read, so only the IsSelected setter announces ColorFrame.
        /// </summary>
        public string ColorFrame => IsSelected ? "#2196F3" : (Vencido ? "#D32F2F" : "#ECECEC");

        /// <summary>
        /// Depends on Vencido alone; selection does not change it.
        /// </summary>
        public string CorCalendario => Vencido ? "#D32F2F" : "#808080";

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                // ColorFrame reads IsSelected, so both names are raised. Without the second, a
                // bound frame would keep its old colour. Both fire even when the value is
                // unchanged.
                RaisePropertyChanged(nameof(IsSelected));
                RaisePropertyChanged(nameof(ColorFrame));
            }
        }
    }

    /// <summary>
    /// Minimal billet reference: company, code, due date and digitable line. SimulacaoNegociacaoDTO
    /// uses it for the billets it sends and the billets it gets back.
    /// </summary>
    public class BankBilletDto
    {
        public int? CompanyCode { get; set; }
        public int? BankBilletCode { get; set; }
        public DateTime? DueDate { get; set; }
        public string Ipte { get; set; }
    }

    /// <summary>
    /// Resumo do pagamento (valor líquido) de um ou mais boletos
    /// </summary>
    public class PaymentSummaryDto
    {
        /// <summary>
        /// The total is nullable, so an absent total stays null rather than 0.
        /// </summary>
        public decimal? paymentNetTotalAmount { get; set; }
        public int maxNumberInstallments { get; set; }
        public List<PaymentSummaryBankBilletDto> bankBilletsList { get; set; }
    }

    public class PaymentSummaryBankBilletDto
    {
        /// <summary>
        /// These codes are plain ints, unlike the nullable codes on BoletoItem, so a missing one
        /// reads as 0.
        /// </summary>
        public int companyCode { get; set; }
        public int branchCode { get; set; }
        public int bankBilletCode { get; set; }
        /// <summary>
        /// Breaks one billet's net amount into its financial entries.
        /// </summary>
        public List<FinancialEntry> financialEntriesList { get; set; }
    }

    /// <summary>
    /// Lançamento financeiro de um boleto
    /// </summary>
    public class FinancialEntry
    {
        public string serviceTypeDescription { get; set; }
        public string completeServiceTypeDescription { get; set; }
        public decimal paymentNetAmount { get; set; }
    }

    /// <summary>
    /// Carries a card transaction's identifiers (transaction id, authorisation code, NSU) with the
    /// wallet code and amount.
    /// </summary>
    public class PaymentCardDto
    {
        public int? DigitalWalletCode { get; set; }
        public string TransactionID { get; set; }
        public string AuthorizationCode { get; set; }
        public string Nsu { get; set; }
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// Cartão da carteira digital
    /// </summary>
    public class DigitalWalletDto : SOLRITRANotifyObject
    {
        /// <summary>
        /// Backing field written only through the IsSelected setter.
        /// </summary>
        private bool _isSelected;

        public int DigitalWalletCode { get; set; }
        public int? CardFlag { get; set; }
        public int? CardType { get; set; }
        public string CardNumber { get; set; }
        public string CardHolderName { get; set; }
        public string Token { get; set; }
        public string ExpirationMonth { get; set; }
        public string ExpirationYear { get; set; }
        public string SecurityCode { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Number { get; set; }
        public string Complement { get; set; }
        public string ZipCode { get; set; }
        public string Neighbourhood { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string CPFCNPJ { get; set; }
        public string UserCode { get; set; }

        /// <summary>
        /// Any CardType value, 0 included, gives the translated text for key SEduCartaoCredito;
        /// only null gives an empty string. The lookup runs on every read.
        /// </summary>
        public string TextoTipoCartao => CardType.HasValue ? SOLRITRATranslator.Instance["SEduCartaoCredito"] : string.Empty;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                // No other property here depends on selection, so only IsSelected is raised.
                RaisePropertyChanged(nameof(IsSelected));
            }
        }
    }

    /// <summary>
    /// Links a billet to a wallet card for a user. The codes are nullable, so any one left unset
    /// stays null.
    /// </summary>
    public class RecorrenciaDTO
    {
        public int? CompanyCode { get; set; }
        public int? BankBilletCode { get; set; }
        public int? DigitalWalletCode { get; set; }
        public string UserCode { get; set; }
    }

    /// <summary>
    /// Pagamento automático (recorrência) de um cartão
    /// </summary>
    public class PaymentRecurringDto
    {
        public int Id { get; set; }
        public int? DigitalWalletCode { get; set; }
        public string UserCode { get; set; }
        public string CardNumber { get; set; }
        public int? CardFlag { get; set; }
        public string HeaderText { get; set; }
        public string StudentName { get; set; }
        public string CourseName { get; set; }
    }

    public class FinancialParametersDto
    {
        /// <summary>
        /// Numeric code used as it comes, since no enum limits its values here.
        /// </summary>
        public int TransactionModel { get; set; }

        /// <summary>Chave pública (JWK) da criptografia dos dados do cartão no Adyen (TransactionModel 7).</summary>
        public FlexibleTokenJwkDto AdyenPublicKey { get; set; }
    }

    /// <summary>
    /// Holds antifraud data for one billet payment.
    /// </summary>
    public class DefinedDataAntifraudeDto
    {
        public int CompanyCode { get; set; }
        public int BranchCode { get; set; }
        public string ChannelCode { get; set; }
        public int BankBilletCode { get; set; }
        public bool CopiedCard { get; set; }
        public bool DigitalWalletCard { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// A list of key/value pairs rather than a dictionary, so duplicate keys and their order
        /// are kept.
        /// </summary>
        public List<KeyValuePair<string, string>> AntifraudFields { get; set; }
    }

    /// <summary>
    /// Pairs a key identifier with its key material.
    /// </summary>
    public class FlexibleTokenKeysDto
    {
        public string KeyId { get; set; }
        public FlexibleTokenJwkDto Jwk { get; set; }
    }

    /// <summary>
    /// Field names follow the JSON Web Key members kty, use, kid, n and e. For an RSA key, N and E
    /// hold the modulus and exponent.
    /// </summary>
    public class FlexibleTokenJwkDto
    {
        public string Kty { get; set; }
        public string Use { get; set; }
        public string Kid { get; set; }
        public string N { get; set; }
        public string E { get; set; }
    }

    /// <summary>
    /// Result of tokenising a card: a token, a masked card number and a card type, with KeyId for
    /// the key involved.
    /// </summary>
    public class FlexibleTokenTokenizeResponseDto
    {
        public string KeyId { get; set; }
        public string Token { get; set; }
        public string MaskedPan { get; set; }
        public string CardType { get; set; }
    }

    /// <summary>
    /// Comprovante (recibo) de um boleto pago por cartão
    /// </summary>
    public class PaymentReceiptDto
    {
        public string authorizationCode { get; set; }
        public int? cardFlag { get; set; }
        public string cardNumber { get; set; }
        public string companyName { get; set; }
        public DateTime? dueDate { get; set; }
        /// <summary>
        /// Non-nullable, so an absent count reads as 0.
        /// </summary>
        public int installments { get; set; }
        public string nsu { get; set; }
        public DateTime? paymentDateTime { get; set; }
        public string paymentType { get; set; }
        /// <summary>
        /// The name is kept as it is spelled, since renaming it can change the serialised key.
        /// </summary>
        public decimal totalAmmount { get; set; }
        public string transactionID { get; set; }
    }

    /// <summary>
    /// Switches reached through ParametrizacaoDTO.Educacional. Each bool reads false when absent.
    /// </summary>
    public class ParametrizacaoEducacionalDTO
    {
        public bool PermiteAlterarSenha { get; set; }
        public bool HabilitarFinanceiroDalbeRio { get; set; }
        public bool HabilitarTokenFlexivel { get; set; }
        public bool PermitePagamentoAutomatico { get; set; }
        public bool VerificarPermissaoPayExtratoFinanceiro { get; set; }
        public string UrlFrameHTML { get; set; }
        public string ServiceAlias { get; set; }
        public bool UtilizaReconhecimentoFacial { get; set; }
    }

    /// <summary>
    /// ToString returns Name, so a control that shows items through ToString shows the country
    /// name. A null Name yields null text.
    /// </summary>
    public class PaymentCountryDto
    {
        public string Abbreviation { get; set; }
        public string Name { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// Same display rule as PaymentCountryDto.
    /// </summary>
    public class PaymentStateDto
    {
        public string Abbreviation { get; set; }
        public string Name { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// Address split into the same parts DigitalWalletDto holds, keyed by ZipCode.
    /// </summary>
    public class PaymentZipCodeDto
    {
        public string ZipCode { get; set; }
        public string Street { get; set; }
        public string Neighbourhood { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
    }

    #region Negociação

    /// <summary>
    /// Modelo (template) de negociação de boletos vencidos
    /// </summary>
    public class TemplateNegociacao : SOLRITRANotifyObject
    {
        /// <summary>
        /// Backing field written only through the Marcado setter.
        /// </summary>
        private bool _marcado;
        /// <summary>
        /// Backing field for the instalment options. It may be null until a list is assigned.
        /// </summary>
        private ObservableCollection<ParcelaNegociacao> _listaParcelasNegociacao;

        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public int QuantidadeParcelas { get; set; }
        public string Icone { get; set; }

        /// <summary>Opções de parcelamento do modelo (carregadas ao selecioná-lo).</summary>
        public ObservableCollection<ParcelaNegociacao> ListaParcelasNegociacao
        {
            get => _listaParcelasNegociacao;
            set
            {
                _listaParcelasNegociacao = value;
                RaisePropertyChanged(nameof(ListaParcelasNegociacao));
                // The list height derives from the list, so replacing the collection raises both
                // names. Adding or removing items inside the same collection raises neither from
                // this class.
                RaisePropertyChanged(nameof(TamanhoListaParcelaNegociacao));
            }
        }

        /// <summary>
        /// Row height used in the list-height product. Setting it raises no notification here.
        /// </summary>
        public int TamanhoLinhaParcelaNegociacao { get; set; }
        /// <summary>
        /// Option count times row height. For example, 4 options with rows of 45 give 180. A null
        /// list counts as 0, so the result is 0 whatever the row height.
        /// </summary>
        public double TamanhoListaParcelaNegociacao => (ListaParcelasNegociacao?.Count ?? 0) * TamanhoLinhaParcelaNegociacao;

        /// <summary>
        /// Keeps the command out of Newtonsoft.Json output and input, so only data is serialised.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ICommand SelecionarParcelaCommand { get; set; }

        public bool Marcado
        {
            get => _marcado;
            set
            {
                _marcado = value;
                RaisePropertyChanged(nameof(Marcado));
            }
        }
    }

    /// <summary>
    /// Billets and the negotiation templates offered for them, with their overall total.
    /// </summary>
    public class TemplateNegociacaoDTO
    {
        /// <summary>
        /// Holds full BoletoItem objects, including their selection state.
        /// </summary>
        public List<BoletoItem> BankBilletList { get; set; }
        public List<TemplateNegociacao> Templates { get; set; }
        public decimal ValorTotal { get; set; }
    }

    /// <summary>
    /// Opção de parcelamento de um template de negociação
    /// </summary>
    public class ParcelaNegociacao : SOLRITRANotifyObject
    {
        /// <summary>
        /// Backing field written only through the Marcado setter.
        /// </summary>
        private bool _marcado;

        public int QuantidadeParcelas { get; set; }
        /// <summary>
        /// Per-instalment value and total are separate fields; nothing here computes one from the
        /// other.
        /// </summary>
        public decimal ValorParcela { get; set; }
        public decimal ValorTotal { get; set; }
        public string Descricao { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public ICommand SelecionarParcelaCommand { get; set; }

        public bool Marcado
        {
            get => _marcado;
            set
            {
                _marcado = value;
                RaisePropertyChanged(nameof(Marcado));
            }
        }
    }

    /// <summary>
    /// Instalment options for one template, sharing the Codigo field of TemplateNegociacao. The
    /// list here is a plain List, while the template exposes an ObservableCollection, so callers
    /// convert when copying it across.
    /// </summary>
    public class TemplateValoresNegociacaoDTO
    {
        public int Codigo { get; set; }
        public decimal ValorTotal { get; set; }
        public List<ParcelaNegociacao> ListaParcelasNegociacao { get; set; }
    }

    /// <summary>
    /// Simulação, termo e geração de uma negociação
    /// </summary>
    public class SimulacaoNegociacaoDTO
    {
        /// <summary>
        /// Fields filled across simulation, term and generation. The nullable SimulationCode and
        /// NegotiationCode stay null until set.
        /// </summary>
        public int TemplateCode { get; set; }
        public int NumeroParcelas { get; set; }
        public List<BankBilletDto> BankBilletList { get; set; }
        public int? SimulationCode { get; set; }
        /// <summary>
        /// The original, charges, discount and total values are separate fields; no relation
        /// between them is computed here.
        /// </summary>
        public decimal ValorOriginal { get; set; }
        public decimal ValorEncargos { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorTotal { get; set; }
        public string ReportNegotiationCode { get; set; }
        public string Html { get; set; }
        public int? NegotiationCode { get; set; }
        /// <summary>
        /// Billets produced by the negotiation, separate from the input BankBilletList.
        /// </summary>
        public List<BankBilletDto> BankBilletGeneratedList { get; set; }
    }

    #endregion
}

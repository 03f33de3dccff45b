/*
 * Collects a new card's number, holder name, expiry and security code, then hands them on in a
 * DadosCartaoDTO. CardNumberTextChangedCommand updates the card brand as the number is typed.
 * ProximoButtonCommand checks the number, name, expiry and CVV in that order and stops at the
 * first failure with an alert. When all pass it writes the cleaned values into DadosCartao and
 * opens the cardholder-address page with the same DTO instance. BeforeBinding picks the title from
 * DadosCartao.IsInclusaoCartao, so that flag must be set before binding.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Dados do cartão novo (número, nome, validade, CVV) para pagar ou incluir na carteira digital.
    /// </summary>
    public class DadosCartaoViewModel : BaseViewModel, IDadosCartaoViewModel
    {
        private string _nome;
        private string _numeroCartao;
        private string _cvv;
        private string _expiraEm;
        private string _textoTipoCartao;
        private ICommand _cardNumberTextChangedCommand;
        private ICommand _proximoButtonCommand;

        /// <summary>
        /// This same instance goes to the address page, and BeforeBinding reads its
        /// IsInclusaoCartao flag to choose between the add-card title and the payment title.
        /// </summary>
        public DadosCartaoDTO DadosCartao { get; set; } = new DadosCartaoDTO();

        /// <summary>
        /// Resolved from the container on every read, so the colours follow whatever theme the
        /// settings hold at that moment.
        /// </summary>
        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
        public string MenuTextColorProp => Theme?.MenuTextColor;
        public string MenuBackGroundColorProp => Theme?.MenuBackGroundColor;

        public string Nome
        {
            get => _nome;
            set { _nome = value; RaisePropertyChanged(nameof(Nome)); }
        }

        public string NumeroCartao
        {
            get => _numeroCartao;
            set { _numeroCartao = value; RaisePropertyChanged(nameof(NumeroCartao)); }
        }

        public string Cvv
        {
            get => _cvv;
            set { _cvv = value; RaisePropertyChanged(nameof(Cvv)); }
        }

        /// <summary>Validade no formato MM/AA.</summary>
        public string ExpiraEm
        {
            get => _expiraEm;
            set { _expiraEm = value; RaisePropertyChanged(nameof(ExpiraEm)); }
        }

        public string TextoTipoCartao
        {
            get => _textoTipoCartao;
            set { _textoTipoCartao = value; RaisePropertyChanged(nameof(TextoTipoCartao)); }
        }

        /// <summary>
        /// Reconhece a bandeira enquanto o número é digitado.
        /// </summary>
        public ICommand CardNumberTextChangedCommand => _cardNumberTextChangedCommand ?? (_cardNumberTextChangedCommand = new Command(() =>
        {
            // Runs on the raw text, which may still contain spaces or dashes. The brand is read
            // again from the digits-only number at confirmation.
            DadosCartao.CardFlag = new CardFlagReader().Ler(NumeroCartao);
        }));

        /// <summary>
        /// Valida os dados e segue para o endereço do titular.
        /// </summary>
        public ICommand ProximoButtonCommand => _proximoButtonCommand ?? (_proximoButtonCommand = new Command(async () =>
        {
            // Keeps only the digits, so "4111 1111-1111 1111" becomes a 16-digit string. A null
            // entry becomes empty and then fails the length check.
            var numero = new string((NumeroCartao ?? string.Empty).Where(char.IsDigit).ToArray());
            // The accepted lengths run from 13 to 19 digits, both ends included.
            if (numero.Length < 13 || numero.Length > 19)
            {
                SOLRITRADialogUtils.ShowAlert(Translator["SEduValidNumeroCartaoInvalido"]);
                return;
            }
            if (string.IsNullOrWhiteSpace(Nome))
            {
                SOLRITRADialogUtils.ShowAlert(Translator["SEduValidNomeCartaoNaoInformado"]);
                return;
            }
            // On failure mes and ano may hold partly parsed values, but they are only used after a
            // true result.
            if (!LerValidade(ExpiraEm, out var mes, out var ano))
            {
                SOLRITRADialogUtils.ShowAlert(Translator["SEduValidValidadeCartaoInvalida"]);
                return;
            }
            try
            {
                // This validator reports a bad code by throwing. Its message becomes the alert
                // text, and the flow stops there.
                FinanceiroUtils.ValidaCodigoDeSegurancaCartao(Cvv);
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
                return;
            }

            DadosCartao.CardNumber = numero;
            // The name is stored trimmed and in upper case. The CVV is stored exactly as typed.
            DadosCartao.CardHolderName = Nome.Trim().ToUpper();
            DadosCartao.ExpirationMonth = mes;
            DadosCartao.ExpirationYear = ano;
            DadosCartao.SecurityCode = Cvv;
            DadosCartao.CardFlag = new CardFlagReader().Ler(numero);
            DadosCartao.CardType = CardTypeEnum.CartaoCredito;
            // Clearing the wallet code and token marks this as a freshly typed card, so no earlier
            // saved card carries over in the DTO.
            DadosCartao.DigitalWalletCode = null;
            DadosCartao.CardToken = null;

            // The address page receives the same DTO object rather than a copy, so its later
            // changes are seen by anyone holding DadosCartao.
            await PageContext.PushAsync<IDadosCartaoEnderecoPage, IDadosCartaoEnderecoViewModel>(vm =>
            {
                vm.DadosCartao = DadosCartao;
            });
        }));

        /// <summary>
        /// Parses "MM/AA" and checks it is not in the past. "07/29" gives month 7 and year 2029. A
        /// card valid through the current month and year is still accepted. More or fewer than one
        /// '/', a non-number, or a month outside 1–12 fails.
        /// </summary>
        private static bool LerValidade(string validade, out int mes, out int ano)
        {
            mes = ano = 0;
            var partes = (validade ?? string.Empty).Split('/');
            if (partes.Length != 2 || !int.TryParse(partes[0], out mes) || !int.TryParse(partes[1], out ano) || mes < 1 || mes > 12)
                return false;
            // Years below 100 count as 20xx, so "12/5" means 2005, which is rejected as past. A
            // four-digit year such as "07/2031" is kept as given.
            if (ano < 100)
                ano += 2000;
            return ano > DateTime.Today.Year || (ano == DateTime.Today.Year && mes >= DateTime.Today.Month);
        }

        public override void BeforeBinding()
        {
            Title = DadosCartao.IsInclusaoCartao ? Translator["SEduTituloInclusaoCartao"] : Translator["SEduTituloPagamento"];
            TextoTipoCartao = Translator["SEduCartaoCredito"];
            base.BeforeBinding();
        }

        /// <summary>Leitura da bandeira pelo número (regras de BaseCardValidator).</summary>
        private class CardFlagReader : BaseCardValidator
        {
            /// <summary>
            /// Exposes the base validator's protected brand lookup to this view model.
            /// </summary>
            public CardFlagEnum Ler(string numero) => GetCardFlagInternal(numero);
        }
    }
}

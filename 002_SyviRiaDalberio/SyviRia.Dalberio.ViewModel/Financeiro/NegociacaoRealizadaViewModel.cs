/*
 * Drives the screen shown after a negotiation for a single Boleto, where the user picks how to pay
 * it. PagarCommand first works out, per company code, whether card payment is permitted, caching
 * the answer until BeforeBinding clears it. It then raises change notices for the three payment
 * flags and either opens the choice popup or shows a toast when none is enabled. Choosing Pix asks
 * ServiceFinanceiro for a payment link and shows its QR data in a second popup. Choosing card or
 * bar code pushes the payment page with the Boleto and the payment kind, and every payment path
 * closes the choice popup at the end.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.DTO.Financeiro;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Financeiro
{
    public class NegociacaoRealizadaViewModel : BaseViewModel, INegociacaoRealizadaViewModel
    {
        private IDictionary<int, bool> _cacheCanPayBoletoSelecionadoPorColigada;

        /// <summary>
        /// Created on first read, so callers never see null; BeforeBinding only clears the backing
        /// field when it already exists.
        /// </summary>
        private IDictionary<int, bool> CacheCanPayBoletoSelecionadoPorColigada
            => _cacheCanPayBoletoSelecionadoPorColigada ?? (_cacheCanPayBoletoSelecionadoPorColigada = new Dictionary<int, bool>());

        /// <summary>
        /// Answers true with no service call when the VerificarPermissaoPayExtratoFinanceiro
        /// setting is off. Otherwise a null companyCode becomes 0 and is used as the cache key, and
        /// a stored answer is returned before the service is asked. Example: for two Boletos of
        /// company 5 in turn, the first awaits the service and stores its answer (say false) under
        /// key 5, and the second returns false straight from the cache.
        /// </summary>
        private async Task<bool> CanPayBoletoSelecionadoWithPayments()
        {
            if (this.Settings.Parametrizacao.Educacional.VerificarPermissaoPayExtratoFinanceiro)
            {
                var codColigadaBoleto = Boleto.companyCode ?? default;
                if (CacheCanPayBoletoSelecionadoPorColigada.ContainsKey(codColigadaBoleto))
                {
                    return CacheCanPayBoletoSelecionadoPorColigada[codColigadaBoleto];
                }
                                                                                 
                var validarParametrizacao = Settings.Parametrizacao.Educacional.HabilitarFinanceiroDalbeRio;
                // The HabilitarFinanceiroDalbeRio setting goes to the service together with the
                // logged-in user and the company code.
                var result = await ServiceFinanceiro.PermissaoValidaMenuDalbeRioPayPorColigada(GetUsuario(), Boleto.companyCode ?? default, validarParametrizacao);
                CacheCanPayBoletoSelecionadoPorColigada.Add(codColigadaBoleto, result);
                return result;
            }
            return true;
        }
        protected ILoginViewModel LoginVM;

        private string _menuTextColorProp;

        private string _menuBackGroundColorProp;

        private string _qrCode;

        public string QrCode
        {
            get => _qrCode;
            set
            {
                _qrCode = value;
                RaisePropertyChanged(nameof(QrCode));
            }
        }

        private string _qrCodeText;

        public string QrCodeText
        {
            get => _qrCodeText;
            set
            {
                _qrCodeText = value;
                RaisePropertyChanged(nameof(QrCodeText));
            }
        }

        /// <summary>
        /// Backing field for QrCodeAmount; the Pix path fills it from the payment link's Amount.
        /// </summary>
        private decimal? _valorLiquidoBoletoSelecionado;

        public decimal? QrCodeAmount
        {
            get => _valorLiquidoBoletoSelecionado;
            set
            {
                _valorLiquidoBoletoSelecionado = value;
                RaisePropertyChanged(nameof(QrCodeAmount));
            }
        }

        /// <summary>
        /// Set to true only after the QR image, text and amount have been assigned, so the popup
        /// opens with its data already in place.
        /// </summary>
        private bool _popupPagamentoPixVisible;

        public bool PopupPagamentoPixVisible
        {
            get => _popupPagamentoPixVisible;
            set
            {
                _popupPagamentoPixVisible = value;
                RaisePropertyChanged(nameof(PopupPagamentoPixVisible));
            }
        }

        /// <summary>
        /// Asks ServiceFinanceiro for a payment link for one Boleto, identified by company, branch
        /// and Boleto id, on behalf of the logged-in user.
        /// </summary>
        private async Task<PaymentLinkDto> EfetuarPagamentoPix(int codColigadaBoleto, int codFilialBoleto, int idBoleto)
        {
            var result = await ServiceFinanceiro.PaymentLink(codColigadaBoleto, codFilialBoleto, idBoleto, GetUsuario());
            return result;
        }

        private ICommand _pagarPixCommand;

        /// <summary>
        /// Its can-execute always returns true; whether Pix counts as an available method comes
        /// from PaymentWithPixEnabled instead.
        /// </summary>
        public ICommand PagarPixCommand
        {
            get
            {
                return _pagarPixCommand ?? (_pagarPixCommand = new Command
                        (
                            async () =>
                            {
                                await PagarBoletosSelecionados(FinFormaPagtoCartaoEnum.QrCodePix);
                            },
                            () =>
                            {
                                return true;
                            }
                        ));
            }
        }

        /// <summary>
        /// False when no Boleto is set.
        /// </summary>
        public bool PaymentWithPixEnabled
            => Boleto?.canPayWithPix ?? false;

        /// <summary>
        /// LoginVM is assigned in BeforeBinding, so this relies on that having run first.
        /// </summary>
        public virtual SocialLoginDTO GetUsuario()
        {
            return LoginVM.GetUsuarioLogadoDTO();
        }

        /// <summary>
        /// Resolved from the dependency container on every read, not stored.
        /// </summary>
        public IAppTheme Theme { get { return SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<Model.IDalbeRioSettings>().Theme; } }
        /// <summary>
        /// Takes the theme colour on first read and again whenever the stored value is null or
        /// empty; a value that has been set is kept, and setting it raises no change notice.
        /// </summary>
        public string MenuTextColorProp { get { if (string.IsNullOrEmpty(_menuTextColorProp)) { _menuTextColorProp = Theme.MenuTextColor; } return _menuTextColorProp; } set => _menuTextColorProp = value; }
        public string MenuBackGroundColorProp { get { if (string.IsNullOrEmpty(_menuBackGroundColorProp)) { _menuBackGroundColorProp = Theme.MenuBackGroundColor; } return _menuBackGroundColorProp; } set => _menuBackGroundColorProp = value; }

        private bool _popupVisible;

        public bool PopupVisible
        {
            get => _popupVisible;
            set
            {
                _popupVisible = value;
                RaisePropertyChanged(nameof(PopupVisible));
            }
        }

        /// <summary>
        /// Card needs both the Boleto's own canPayWithCredit flag and the permission result stored
        /// by PagarCommand, so it can be false even for a Boleto that allows credit.
        /// </summary>
        public bool PaymentWithCardEnabled
            => Boleto != null && Boleto.canPayWithCredit && _canPayBoletoSelecionadoWithPayments;

        public bool PaymentWithBarCodeEnabled
            => Boleto?.canPayWithBarCode ?? false;

        /// <summary>
        /// Starts as true, so card counts as permitted until PagarCommand has run the check; each
        /// run of that command overwrites it.
        /// </summary>
        private bool _canPayBoletoSelecionadoWithPayments = true;

        private ICommand _pagarCommand;
        public ICommand PagarCommand
        {

            get
            {
                return _pagarCommand ?? (_pagarCommand = new Command
                (
                    async () =>
                    {
                        try
                        {
                            // The permission must be stored before ExibePopupPagamento raises the
                            // notice for PaymentWithCardEnabled, or the popup would show the
                            // previous result. If the check throws, an alert is shown and the
                            // popup is not opened.
                            _canPayBoletoSelecionadoWithPayments = await CanPayBoletoSelecionadoWithPayments();
                            await ExibePopupPagamento();
                        }
                        catch (Exception ex)
                        {
                            SOLRITRADialogUtils.ShowAlert(ex.Message);
                        }
                    },
                    () =>
                    {
                        return true;
                    }
                ));
            }
        }

        private ICommand _pagarCartaoCreditoCommand;
        public ICommand PagarCartaoCreditoCommand
        {

            get
            {
                return _pagarCartaoCreditoCommand ?? (_pagarCartaoCreditoCommand = new Command
                (
                    async () =>
                    {
                        await PagarBoletosSelecionados(FinFormaPagtoCartaoEnum.CartaoCredito);
                        PopupVisible = false;
                    },
                    () =>
                    {
                        return true;
                    }
                ));
            }
        }

        private ICommand _pagarBoletoCommand;
        public ICommand PagarBoletoCommand
        {

            get
            {
                return _pagarBoletoCommand ?? (_pagarBoletoCommand = new Command
                (
                    async () =>
                    {
                        // A null payment kind takes the non-Pix branch, so the payment page
                        // receives a null TipoPagamento.
                        await PagarBoletosSelecionados(null);
                        PopupVisible = false;
                    },
                    () =>
                    {
                        return true;
                    }
                ));
            }
        }

        /// <summary>
        /// Returns silently when there is no Boleto. For Pix it stays on this page, while any other
        /// kind navigates to the payment page. Errors become alerts, and the finally block closes
        /// the choice popup whether or not a step failed.
        /// </summary>
        private async Task PagarBoletosSelecionados(FinFormaPagtoCartaoEnum? tipoPagamento)
        {
            if (Boleto == null)
            {
                return;
            }

            try
            {
                // Navegar para a página de pagamento passando os boletos selecionados.
                if (tipoPagamento == FinFormaPagtoCartaoEnum.QrCodePix)
                {
                    // The loading indicator is disposed when the using block ends, including when
                    // the service call throws.
                    using (SOLRITRADialogUtils.ShowLoading(Translator["SEduGerandoQrCode"]))
                    {
                        // Null company, branch or Boleto codes are sent to the service as 0.
                        var codColigada = Boleto.companyCode ?? default;
                        var codFilial = Boleto.branchCode ?? default;
                        var idBoleto = Boleto.bankBilletCode ?? default;
                        var paymentLinkDto = await EfetuarPagamentoPix(codColigada, codFilial, idBoleto);
                        QrCode = paymentLinkDto.QrCode;
                        QrCodeText = paymentLinkDto.QrCodeText;
                        QrCodeAmount = paymentLinkDto.Amount;
                        PopupPagamentoPixVisible = true;
                    }
                }
                else
                {
                    // The initializer runs against the payment page's view model.
                    // DadosCartao.BoletoSelecionado is copied from vm.BoletoSelecionado, so the
                    // Boleto must be assigned first; a null dueDate becomes the default date
                    // value.
                    await PageContext.PushAsync<IPagamentoPage, IPagamentoViewModel>(new Action<IPagamentoViewModel>(vm =>
                    {
                        vm.BoletoSelecionado = Boleto;
                        vm.DadosCartao.BoletoSelecionado = vm.BoletoSelecionado;
                        vm.DadosCartao.ImagemUsuario = vm.BoletoSelecionado.ImagemUsuario;
                        vm.DadosCartao.DataVencimento = vm.BoletoSelecionado.dueDate ?? default;
                        vm.TipoPagamento = tipoPagamento;
                    }));
                }
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                PopupVisible = false;
            }
        }
        /// <summary>
        /// Completes synchronously. It raises notices for all three flags before checking them, so
        /// bound controls re-read the current Boleto and permission.
        /// </summary>
        private Task ExibePopupPagamento()
        {
            RaisePropertyChanged(nameof(PaymentWithCardEnabled));
            RaisePropertyChanged(nameof(PaymentWithPixEnabled));
            RaisePropertyChanged(nameof(PaymentWithBarCodeEnabled));

            ValidarExibicaoFormasPagamento();

            return Task.CompletedTask;
        }
        private bool PossuiFormaPagamentoHabilitada()
        {
            return PaymentWithBarCodeEnabled || PaymentWithCardEnabled || PaymentWithPixEnabled;
        }
        /// <summary>
        /// Opens the choice popup when at least one method is enabled; otherwise only a toast is
        /// shown and PopupVisible keeps its current value.
        /// </summary>
        private void ValidarExibicaoFormasPagamento()
        {
            if (PossuiFormaPagamentoHabilitada())
            {
                PopupVisible = true;
            }
            else
            {
                SOLRITRADialogUtils.ShowToast(Translator["SEduNaoExistemFormasDePagamentoBoletoSelecionado"]);
            }
        }

        /// <summary>
        /// Runs on each binding: it sets the title, disables the back button, resolves LoginVM
        /// again and empties the permission cache, so permissions are asked for again on the next
        /// payment.
        /// </summary>
        public override void BeforeBinding()
        {
            SetaTituloPagina();
            BackButtonEnabled = false;
            LoginVM = SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
            _cacheCanPayBoletoSelecionadoPorColigada?.Clear();

            base.BeforeBinding();
        }

        private void SetaTituloPagina()
        {
            Title = Translator["SEduTituloNegociacao"];
        }

        /// <summary>
        /// Set by the caller; all payment flags and payment paths read it.
        /// </summary>
        public BoletoItem Boleto { get; set; }

        private ICommand _voltarPaginaInicialCommand;
        public ICommand VoltarPaginaInicialCommand
        {
            get
            {
                return _voltarPaginaInicialCommand ?? (_voltarPaginaInicialCommand = new Command
                        (
                            async () =>
                            {
                                try
                                {
                                    // The flag is set before the pop and stays set even if
                                    // PopToRootAsync throws.
                                    Settings.RefreshViewModelOnRootPage = true;
                                    await PageContext.PopToRootAsync();
                                }
                                catch (Exception ex)
                                {
                                    SOLRITRADialogUtils.ShowAlert(ex.Message);
                                }
                            }
                        ));
            }
        }

        public NegociacaoRealizadaViewModel() { }
    }
}

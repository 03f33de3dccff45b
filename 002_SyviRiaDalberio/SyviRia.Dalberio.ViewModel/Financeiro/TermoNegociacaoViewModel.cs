/*
 * Runs the last step of a debt negotiation: it shows either an acceptance term or a plain
 * confirmation, then creates the negotiation and sends the user on to the resulting billet. If the
 * simulation has a report code, the user must tick the term; otherwise the continue button is
 * enabled at once. When continued, the negotiation is generated, the first new billet is fetched
 * again, and payment permission is checked. From there the user goes to either the "negotiation
 * completed" page or the card wallet page, which gets its payment data from a net-value
 * simulation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using SOLRITRAForms = SyviRia.Lib.Xamarin.Forms.Cross;
using static SyviRia.Dalberio.Views.Page.Financeiro.DadosCartaoDTO;

namespace SyviRia.Dalberio.ViewModel.Financeiro
{
    class TermoNegociacaoViewModel : BaseViewModel, ITermoNegociacaoViewModel
    {
        /// <summary>
        /// Resolved in the constructor. Used by GetUsuario, which the payment-permission check
        /// passes to the finance service.
        /// </summary>
        protected ILoginViewModel LoginVM;

        private ObservableCollection<BoletoItem> _listaBoletosVencidos;

        public SocialLoginDTO UsuarioLogado { get; set; }

        public SimulacaoNegociacaoDTO SimulacaoNegociacaoDTO { get; set; }

        public ObservableCollection<TemplateNegociacao> ListaTemplateNegociacao { get; set; }

        public ObservableCollection<BoletoItem> ListaBoletosVencidos
        {
            get
            {
                return _listaBoletosVencidos;
            }
            set
            {
                _listaBoletosVencidos = value;
                RaisePropertyChanged(nameof(ListaBoletosVencidos));
            }
        }

        public virtual SocialLoginDTO GetUsuario() => LoginVM.GetUsuarioLogadoDTO();

        private HtmlWebViewSource _html;
        public HtmlWebViewSource Html
        {
            get
            {
                return _html;
            }
            set
            {
                _html = value;
                RaisePropertyChanged(nameof(Html));
            }
        }

        private string _menuBackGroundColorProp;
        /// <summary>
        /// Falls back to the theme's menu colour whenever the stored value is null or empty, so an
        /// empty assignment still shows the theme colour.
        /// </summary>
        public string MenuBackGroundColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuBackGroundColorProp))
                {
                    _menuBackGroundColorProp = this.Theme.MenuBackGroundColor;
                }

                return _menuBackGroundColorProp;
            }
            set
            {
                _menuBackGroundColorProp = value;
            }
        }

        private string _menuTextColorProp;
        public string MenuTextColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuTextColorProp))
                {
                    _menuTextColorProp = this.Theme.MenuTextColor;
                }

                return _menuTextColorProp;
            }
            set
            {
                _menuTextColorProp = value;
            }
        }

        public string TituloEtapaTermoDeAceite { get; set; }

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        private ICommand _continuarCommand;
        /// <summary>
        /// Created once and cached. Its canExecute reads PodeConfirmar, so the button state only
        /// refreshes when ChangeCanExecute is called, as the TermoAceito setter does.
        /// </summary>
        public ICommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new Xamarin.Forms.Command(
                    async (execute) =>
                    {
                        await FinalizarNegociacao();
                    },
                    (canExecute) =>
                    {
                        return this.PodeConfirmar;
                    }));
            }
        }

        public decimal CornerRadiusStepValue => EduLayoutUtils.CornerRadiusNegociacaoStepValue;

        /// <summary>
        /// True when the term is accepted or no term is shown. For example, with no
        /// ReportNegotiationCode, ConfirmacaoIsVisible is true and the user can continue without
        /// ticking anything.
        /// </summary>
        public bool PodeConfirmar
        {
            get
            {
                return TermoAceito || ConfirmacaoIsVisible;
            }
        }

        private bool _termoAceito;
        /// <summary>
        /// Ticking the term updates both ways the button is gated: the bound HabilitaBtnConfirmar
        /// flag and the command's CanExecute.
        /// </summary>
        public bool TermoAceito
        {
            get
            {
                return _termoAceito;
            }
            set
            {
                _termoAceito = value;
                RaisePropertyChanged(nameof(TermoAceito));
                HabilitaBtnConfirmar = PodeConfirmar;
                (ContinuarCommand as Command).ChangeCanExecute();
            }
        }

        /// <summary>
        /// A term needs acceptance only when the simulation carries a ReportNegotiationCode. A null
        /// simulation counts as "no term".
        /// </summary>
        public bool TermoAceitoIsVisible
        {
            get
            {
                bool visible = false;

                if (SimulacaoNegociacaoDTO?.ReportNegotiationCode != null)
                    visible = true;

                return visible;
            }
        }

        private bool _HabilitaBtnConfirmar = true;
        public bool HabilitaBtnConfirmar
        {
            get => _HabilitaBtnConfirmar;
            set
            {
                _HabilitaBtnConfirmar = value;
                RaisePropertyChanged(nameof(HabilitaBtnConfirmar));
            }
        }

        public bool ConfirmacaoIsVisible => !TermoAceitoIsVisible;

        public TermoNegociacaoViewModel()
        {
            LoginVM = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
        }

        public override async void BeforeBinding()
        {
            SetaTituloPagina();
            base.BeforeBinding();
        }

        public override void AfterBinding()
        {
            base.AfterBinding();
            // Starts the button disabled when a term must be accepted. TermoAceito later
            // re-enables it.
            HabilitaBtnConfirmar = !TermoAceitoIsVisible;
        }

        private void SetaTituloPagina()
        {
            this.Title = Translator["SEduTituloNegociacao"];
            // The step heading follows the same ReportNegotiationCode rule as the visibility
            // flags.
            TituloEtapaTermoDeAceite = TermoAceitoIsVisible ? Translator["SEduTermoDeAceite"] : Translator["SEduConfirmacaoNegociacao"];
        }
        /// <summary>
        /// The loading dialog lasts until the using block is disposed. Any exception from
        /// generating the negotiation, fetching the billet or checking permission is caught and
        /// shown as an alert. If the negotiation yields no billet, nothing further happens.
        /// </summary>
        private async Task FinalizarNegociacao()
        {
            try
            {
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregandoInformacoesFinanceiras"]))
                {
                    var service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();

                    // The service is pointed at the configured mobile URL before each call
                    // sequence.
                    service.InitService(Settings?.Parametros?.UrlEducaMobile);

                    var negociacaoGerada = await service.GerarNegociacao(UsuarioLogado, SimulacaoNegociacaoDTO);

                    var boletoGerado = negociacaoGerada.BankBilletGeneratedList.FirstOrDefault();

                    if (boletoGerado != null)
                    {
                        // The generated billet is looked up again by company and billet code. This
                        // gives a full BoletoItem with the payment-method flags that the routing
                        // decision below reads.
                        var boletoApos = await service.GetBoletos(UsuarioLogado, boletoGerado.CompanyCode, boletoGerado.BankBilletCode, true);
                        var boleto = boletoApos.FirstOrDefault();

                        bool canPayBoletoSelecionadoWithPayments = await CanPayBoletoSelecionadoWithPayments(boleto);

                        // A true result opens the confirmation page. A false result opens the card
                        // wallet page.
                        if (ExibirConfirmacaoNegociacao(boleto, canPayBoletoSelecionadoWithPayments))
                        {
                            await MostrarConfirmacaoNegociacao(boleto);
                        }

                        else
                        {
                            await MostrarCarteiraDigital(boleto);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Acr.UserDialogs.UserDialogs.Instance.Alert(ex.Message);
            }
        }

        /// <summary>
        /// When the VerificarPermissaoPayExtratoFinanceiro setting is off, payment is always
        /// allowed. Otherwise the finance service decides per company, using the
        /// HabilitarFinanceiroDalbeRio flag. A null company code is sent as 0.
        /// </summary>
        async Task<bool> CanPayBoletoSelecionadoWithPayments(BoletoItem boleto)
        {

            if (Settings.Parametrizacao.Educacional.VerificarPermissaoPayExtratoFinanceiro)
            {
                bool macMobilePayHabilitado = Settings.Parametrizacao.Educacional.HabilitarFinanceiroDalbeRio;

                return await ServiceFinanceiro.PermissaoValidaMenuDalbeRioPayPorColigada(GetUsuario(), boleto.companyCode.GetValueOrDefault(), macMobilePayHabilitado);
            }

            return true;
        }

        private async Task MostrarConfirmacaoNegociacao(BoletoItem boleto)
        {
            await PageContext.PushAsync<INegociacaoRealizadaPage, INegociacaoRealizadaViewModel>((vm) =>
            {
                vm.Boleto = boleto;

            });

        }

        /// <summary>
        /// If the card data cannot be built (a null result), no page is pushed and the user stays
        /// here.
        /// </summary>
        private async Task MostrarCarteiraDigital(BoletoItem boleto)
        {
            var dadosCartao = await GetDadosCartao(boleto);

            if (dadosCartao != null)
            {

                await this.PageContext.PushAsync<ICarteiraDigitalPage, ICarteiraDigitalViewModel>((carteiraVM) =>
                {
                    carteiraVM.DadosCartao = dadosCartao;
                    // Back navigation is turned off on the wallet page so the user cannot return
                    // to a negotiation that was already generated.
                    carteiraVM.BackButtonEnabled = false;

                });
            }
        }

        /// <summary>
        /// Simulates a credit-card payment of the single billet to get its net amount and maximum
        /// number of instalments. Failures are reported through a dialog and return null, as does a
        /// null summary from the service.
        /// </summary>
        private async Task<DadosCartaoDTO> GetDadosCartao(BoletoItem boletoSelecionado)
        {
            var service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();

            service.InitService(Settings?.Parametros?.UrlEducaMobile);

            try
            {
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCalculandoValores"]))
                {
                    // The simulation takes a list of (company code, billet code, payment method)
                    // entries. Here it has exactly one entry, fixed to credit card. Null codes
                    // become 0.
                    List<Tuple<int, int, FinFormaPagtoCartaoEnum?>> listaBoletosSimulacao = new List<Tuple<int, int, FinFormaPagtoCartaoEnum?>>()
                    {
                        new Tuple<int, int, FinFormaPagtoCartaoEnum?>(boletoSelecionado.companyCode.GetValueOrDefault(), boletoSelecionado.bankBilletCode.GetValueOrDefault(), FinFormaPagtoCartaoEnum.CartaoCredito),
                    };

                    var lPaymentSummaryDto = await service.GetValorLiquidoBoleto<PaymentSummaryDto>(listaBoletosSimulacao, this.UsuarioLogado);

                    if (lPaymentSummaryDto != null)
                    {
                        DadosCartaoDTO dadosCartao = new DadosCartaoDTO();
                        dadosCartao.MaxNumberInstallments = lPaymentSummaryDto.maxNumberInstallments;

                        dadosCartao.FuncaoPagina = FuncaoPaginaDadosCartaoEnum.FinanceiroPag;
                        dadosCartao.BoletoSelecionado = boletoSelecionado;
                        dadosCartao.ValorLiquidoBoleto = lPaymentSummaryDto.paymentNetTotalAmount.GetValueOrDefault();
                        // Formatted with two decimals in the current culture. For example, a net
                        // value of 150.5 becomes "150.50", or "150,50" under a comma-decimal
                        // culture.
                        dadosCartao.Amount = dadosCartao.ValorLiquidoBoleto.ToString("0.00");
                        if (dadosCartao.BoletoSelecionado != null)
                        {
                            // The net amount is also written into the same BoletoItem object that
                            // the wallet page receives through BoletoSelecionado.
                            dadosCartao.BoletoSelecionado.paymentNetTotalAmount = lPaymentSummaryDto.paymentNetTotalAmount.GetValueOrDefault();
                        }

                        // The billet is listed again as a BankBilletDto, carrying the same company
                        // and billet codes used in the simulation.
                        dadosCartao.BankBilletList.Add(new BankBilletDto()
                        {
                            CompanyCode = boletoSelecionado.companyCode.GetValueOrDefault(),
                            BankBilletCode = boletoSelecionado.bankBilletCode.GetValueOrDefault()
                        });

                        return dadosCartao;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                await this.PageContext.DisplayAlert(Translator["SEduLabelInstituicao"], ex.Message, Translator["SEduCaptionOk"]);
                return null;
            }
        }

        /// <summary>
        /// Returns true only when templates exist, unless the case is one template with one
        /// instalment and a billet payable only by credit card with permission. For example, one
        /// single-instalment template and a billet with no barcode, no Pix, credit allowed and
        /// permission true gives false, so the wallet opens. With two templates it gives true.
        /// </summary>
        private bool ExibirConfirmacaoNegociacao(BoletoItem boleto, bool canPayWithPayments)
        {
            var possuiTemplatesDisponiveis = ListaTemplateNegociacao != null && ListaTemplateNegociacao.Any();
            // A null template list leaves Count null, so this comparison is false.
            var apenasUmParcela = ListaTemplateNegociacao?.Count == 1 &&
                                   ListaTemplateNegociacao[0].QuantidadeParcelas == 1;
            var notPayWithAnyType = boleto != null &&
                                      !boleto.canPayWithBarCode &&
                                      !boleto.canPayWithPix &&
                                      boleto.canPayWithCredit && canPayWithPayments;

            return possuiTemplatesDisponiveis && !(apenasUmParcela && notPayWithAnyType);
        }
    }
}

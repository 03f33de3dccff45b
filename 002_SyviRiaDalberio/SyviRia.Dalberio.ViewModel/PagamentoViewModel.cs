/*
 * Drives payment for one selected billet (BoletoItem). BeforeBinding sets the title and billet
 * button colours, then asks the finance service for the net amount, the installment limit and the
 * financial entries, and stores them in DadosCartao. ContinuarCommand picks a flow by
 * TipoPagamento. For a credit card it pushes the digital wallet page. For anything else it
 * registers the billet online to get its ipte line, then pushes the billet page. DadosCartao is
 * shared, mutable state: it is filled here and handed to the next page's view model. An
 * unauthorized error clears the stored user and opens the login page modally.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    public class PagamentoViewModel : BaseViewModel, IPagamentoViewModel
    {

        /// <summary>
        /// This one object is filled here and handed to the next page's view model; both payment
        /// commands overwrite Amount, BoletoSelecionado and BankBilletList before navigating.
        /// </summary>
        public DadosCartaoDTO DadosCartao { get; set; } = new DadosCartaoDTO();
        /// <summary>
        /// Starts as an empty BoletoItem, so missing companyCode or bankBilletCode values reach the
        /// service requests as 0 through GetValueOrDefault.
        /// </summary>
        public BoletoItem BoletoSelecionado { get; set; } = new BoletoItem();
        protected ILoginViewModel LoginVM;
        private string _menuTextColorProp;
        private string _menuBackGroundColorProp;
        private ICommand _continuarCommand;
        /// <summary>
        /// Read fresh on every access from the login view model resolved in the constructor.
        /// </summary>
        public SocialLoginDTO UsuarioLogado => LoginVM.GetUsuarioLogadoDTO();
        /// <summary>
        /// Null, or any value other than CartaoCredito, sends ContinuarCommand down the billet
        /// flow.
        /// </summary>
        public FinFormaPagtoCartaoEnum? TipoPagamento { get; set; }
        private ObservableCollection<FinancialEntry> _listaLancamentos = new ObservableCollection<FinancialEntry>();
        public ObservableCollection<FinancialEntry> ListaLancamentos
        {
            get => _listaLancamentos;
            set
            {
                _listaLancamentos = value;
                RaisePropertyChanged(nameof(ListaLancamentos));
            }
        }
        public IAppTheme Theme
        {
            get
            {
                return SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
            }
        }
        /// <summary>
        /// Falls back to the theme colour whenever the cached value is null or empty, so setting an
        /// empty string makes the next read reload it from the theme.
        /// </summary>
        public string MenuTextColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuTextColorProp))
                {
                    _menuTextColorProp = Theme.MenuTextColor;
                }

                return _menuTextColorProp;
            }
            set
            {
                _menuTextColorProp = value;
            }
        }
        public string MenuBackGroundColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuBackGroundColorProp))
                {
                    _menuBackGroundColorProp = Theme.MenuBackGroundColor;
                }

                return _menuBackGroundColorProp;
            }

            set
            {
                _menuBackGroundColorProp = value;
            }
        }

        /// <summary>
        /// Swaps the two theme colours: when card payment is allowed, the billet button uses the
        /// menu text colour as its background, and the reverse otherwise.
        /// </summary>
        public string BoletoBackgroundColorProp
        {
            get => PaymentWithCardEnabled ? MenuTextColorProp : MenuBackGroundColorProp;
        }

        public string BoletoTextColorProp
        {
            get => PaymentWithCardEnabled ? MenuBackGroundColorProp : MenuTextColorProp;
        }

        /// <summary>
        /// Built once and cached; CanExecute always returns true, so the bound button is never
        /// disabled by this command.
        /// </summary>
        public ICommand ContinuarCommand => _continuarCommand ??
            (_continuarCommand = new Command(async () => await ExecutarCommandPagamentoPorTipo(), () => { return true; }));

        /// <summary>
        /// Only dispatches and returns a completed task; the chosen command runs its async body
        /// without being awaited here, so this returns before navigation finishes.
        /// </summary>
        private Task ExecutarCommandPagamentoPorTipo()
        {
            switch (TipoPagamento)
            {
                case FinFormaPagtoCartaoEnum.CartaoCredito:
                    PagarCartaoCommand.Execute(null);
                    break;
                default:
                    PagarBoletoCommand.Execute(null);
                    break;
            }

            return Task.CompletedTask;
        }

        private ICommand _pagarCartaoCommand;
        public ICommand PagarCartaoCommand => _pagarCartaoCommand ??
            (_pagarCartaoCommand = new Command(async () =>
            {
                // Formatted with two decimals under the current culture, e.g. 12.5 becomes
                // "12.50", or "12,50" where the decimal separator is a comma.
                DadosCartao.Amount = DadosCartao.ValorLiquidoBoleto.ToString("0.00");
                DadosCartao.FuncaoPagina = FuncaoPaginaDadosCartaoEnum.PagarCartao;
                DadosCartao.BoletoSelecionado = BoletoSelecionado;
                // Cleared first so that repeated taps send only the current billet and never
                // accumulate entries.
                DadosCartao.BankBilletList.Clear();
                DadosCartao.BankBilletList.Add(new BankBilletDto
                {
                    CompanyCode = BoletoSelecionado.companyCode.GetValueOrDefault(),
                    BankBilletCode = BoletoSelecionado.bankBilletCode.GetValueOrDefault(),
                });

                await PageContext.PushAsync<ICarteiraDigitalPage, ICarteiraDigitalViewModel>((vm) =>
                {
                    vm.DadosCartao = DadosCartao;
                    // Applied after the shared object is handed over, so the wallet page opens
                    // with automatic payment turned off for this payment.
                    vm.DadosCartao.HabilitarPagamentoAutomatico = false;
                });
            }, () => { return true; }));

        private ICommand _pagarBoletoCommand;
        public ICommand PagarBoletoCommand => _pagarBoletoCommand ??
            (_pagarBoletoCommand = new Command(async () =>
            {

                DadosCartao.Amount = DadosCartao.ValorLiquidoBoleto.ToString("0.00");
                // The billet flow keeps the same FuncaoPagina as the card flow; it is told apart
                // by PaymentType "billet".
                DadosCartao.FuncaoPagina = FuncaoPaginaDadosCartaoEnum.PagarCartao;
                DadosCartao.BoletoSelecionado = BoletoSelecionado;
                DadosCartao.PaymentType = "billet";
                DadosCartao.BankBilletList.Clear();
                DadosCartao.BankBilletList.Add(new BankBilletDto
                {
                    CompanyCode = BoletoSelecionado.companyCode.GetValueOrDefault(),
                    BankBilletCode = BoletoSelecionado.bankBilletCode.GetValueOrDefault(),
                });
                // A false Item1 means RegistraBoletoOnline has already shown an alert, so nothing
                // else happens here.
                Tuple<bool, string> result = await RegistraBoletoOnline();
                if (result.Item1)
                {
                    DadosCartao.BoletoSelecionado.ipte = result.Item2;
                    // A successful registration that returns an empty line still shows an alert
                    // instead of opening the billet page.
                    if (!string.IsNullOrEmpty(DadosCartao.BoletoSelecionado.ipte))
                    {
                        await PageContext.PushAsync<IPagamentoComBoletoPage, IPagamentoComBoletoViewModel>
                            ((vm) =>
                            {
                                vm.DadosCartao = DadosCartao;
                            });
                    }
                    else
                    {
                        SOLRITRADialogUtils.ShowAlert(Translator["SEduLinhaDigitavelNaoDisponivel"]);
                    }
                }
            }, () => { return true; }));

        /// <summary>
        /// Clears the stored user and opens the login page modally; showMessage controls whether it
        /// shows the invalid-password message.
        /// </summary>
        public async Task ShowLoginPage(bool showMessage)
        {
            Settings.Usuario = null;

            await PageContext.PushModalAsync<ILoginPage, ILoginViewModel>((vm) =>
            {
                vm.UsuarioLogin = null;
                vm.ShowInvalidPasswordMessage = showMessage;
            });
        }

        /// <summary>
        /// Returns (true, ipte) on success, or (false, null) after showing the exception message;
        /// an UnauthorizedAccessException also schedules the login page.
        /// </summary>
        private async Task<Tuple<bool, string>> RegistraBoletoOnline()
        {
            var financialService = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
            // The null-conditional chain passes null as the URL when Settings or Parametros is
            // missing.
            financialService.InitService(Settings?.Parametros?.UrlEducaMobile);
            try
            {
                var dsiposable = SOLRITRADialogUtils
                .ShowLoading(Translator["SEduCalculandoLinhaDigitavel"]);
                // The using block closes the loading dialog on both the return path and an
                // exception path.
                using (dsiposable)
                {
                    // Built from DadosCartao.BoletoSelecionado, which PagarBoletoCommand assigns
                    // just before calling; unlike the command's list entry, it also carries the
                    // due date.
                    BankBilletDto bankBilletVO = new BankBilletDto
                    {
                        CompanyCode = DadosCartao.BoletoSelecionado.companyCode.GetValueOrDefault(),
                        BankBilletCode = DadosCartao.BoletoSelecionado.bankBilletCode.GetValueOrDefault(),
                        DueDate = DadosCartao.BoletoSelecionado.dueDate
                    };

                    bankBilletVO = await financialService.RegistraBoleto(UsuarioLogado, bankBilletVO);

                    return new Tuple<bool, string>(true, bankBilletVO.Ipte);
                }
            }
            catch (UnauthorizedAccessException uaex)
            {
                await PageContext.DisplayAlert(Translator["SEduLabelMensagem"], uaex.Message,
                    Translator["SEduCaptionOk"]);
                // Runs only after the alert is dismissed, and is marshalled to the UI thread with
                // the invalid-password message enabled.
                Device.BeginInvokeOnMainThread(async () => await ShowLoginPage(true));
            }
            catch (Exception e)
            {
                await PageContext.DisplayAlert(Translator["SEduLabelMensagem"], e.Message,
                    Translator["SEduCaptionOk"]);
            }
            return new Tuple<bool, string>(false, null);
        }

        /// <summary>
        /// LoginVM must be resolved here because UsuarioLogado dereferences it for every service
        /// call.
        /// </summary>
        public PagamentoViewModel()
        {
            MenuTextColorProp = Theme.MenuTextColor;
            MenuBackGroundColorProp = Theme.MenuBackGroundColor;

            LoginVM = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
        }
        private bool _isLoading;
        public bool IsLoading
        {
            set
            {
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
            get { return _isLoading; }
        }

        /// <summary>
        /// Being async void, it returns to the caller at the first await. The title and button
        /// colours depend only on BoletoSelecionado, so they are set before the query. IsLoading
        /// stays true until the query ends, even when it fails.
        /// </summary>
        public override async void BeforeBinding()
        {

            SetaTituloPagina();
            SetaCorBotaoBoleto();
            base.BeforeBinding();
            IsLoading = true;
            await PreencheDadosBoletosSelecionados();
            IsLoading = false;

        }

        private void SetaCorBotaoBoleto()
        {
            RaisePropertyChanged(nameof(BoletoBackgroundColorProp));
            RaisePropertyChanged(nameof(BoletoTextColorProp));
        }

        /// <summary>
        /// Sends a single (companyCode, bankBilletCode, TipoPagamento) tuple and reads only the
        /// first billet in the returned summary.
        /// </summary>
        private async Task PreencheDadosBoletosSelecionados()
        {
            var financialService = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
            financialService.InitService(Settings?.Parametros?.UrlEducaMobile);
            //Exibe o loading
            try
            {
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCalculandoValores"]))
                {
                    IsLoading = true;
                    var lstParametrosBoleto = new List<Tuple<int, int, FinFormaPagtoCartaoEnum?>>();
                    lstParametrosBoleto.Add(new Tuple<int, int, FinFormaPagtoCartaoEnum?>(BoletoSelecionado.companyCode.GetValueOrDefault(),
                        BoletoSelecionado.bankBilletCode.GetValueOrDefault(), TipoPagamento));
                    var paymentSummaryVo = await financialService.GetValorLiquidoBoleto<PaymentSummaryDto>(lstParametrosBoleto, UsuarioLogado);
                    if (paymentSummaryVo != null)
                    {
                        // A null net amount is stored as 0 in DadosCartao and, when present, in
                        // its selected billet.
                        DadosCartao.ValorLiquidoBoleto = paymentSummaryVo.paymentNetTotalAmount.GetValueOrDefault();

                        if (DadosCartao.BoletoSelecionado != null)
                        {
                            DadosCartao.BoletoSelecionado.paymentNetTotalAmount = paymentSummaryVo.paymentNetTotalAmount.GetValueOrDefault();
                        }
                        DadosCartao.MaxNumberInstallments = paymentSummaryVo.maxNumberInstallments;

                        // The count test is false for both a null and an empty list, so in those
                        // cases ListaLancamentos keeps its previous contents.
                        if (paymentSummaryVo.bankBilletsList?.Count > 0)
                        {
                            var bankBillet = paymentSummaryVo.bankBilletsList[0];
                            ListaLancamentos = new ObservableCollection<FinancialEntry>(bankBillet.financialEntriesList);
                            if (ListaLancamentos?.Count > 0)
                            {
                                // The product description is taken from the first financial
                                // entry's service type.
                                DadosCartao.ProductDescription = ListaLancamentos[0].serviceTypeDescription;
                            }
                            
                        }
                    }
                    IsLoading = false;

                    // Raised after filling so that bindings re-read properties that do not raise
                    // their own notifications.
                    RaisePropertyChanged(nameof(PaymentWithCardEnabled));
                    RaisePropertyChanged(nameof(PaymentWithBarCodeEnabled));
                    RaisePropertyChanged(nameof(DadosCartao));
                }
            }
            catch (Exception e)
            {
                await PageContext.DisplayAlert(Translator["SEduLabelInstituicao"], e.Message,
                        Translator["SEduCaptionOk"]);
            }
        }

        /// <summary>
        /// Read directly from BoletoSelecionado, which raises no notification of its own;
        /// SetaCorBotaoBoleto and the query method raise the changes instead.
        /// </summary>
        public bool PaymentWithCardEnabled => BoletoSelecionado.canPayWithCredit;

        public bool PaymentWithBarCodeEnabled => BoletoSelecionado.canPayWithBarCode;

        public bool AnyPaymentEnabled => PaymentWithBarCodeEnabled || PaymentWithCardEnabled;

        /// <summary>
        /// Same test as AnyPaymentEnabled: the payment title when either method is allowed,
        /// otherwise the detail title.
        /// </summary>
        private void SetaTituloPagina()
        {
            if (PaymentWithBarCodeEnabled || PaymentWithCardEnabled)
            {
                Title = Translator["SEduTituloPagamento"];
            }
            else
            {
                Title = Translator["SEduTituloDetalhamento"];
            }
        }
    }
}

/*
 * Loads the user's bills when the tab appears: open bills are sorted by due date and split into
 * overdue and upcoming, paid bills are listed latest first, and the earliest upcoming bill is kept
 * as the next due. Online negotiation is enabled by asking the service about the company of the
 * first overdue bill. Tapping a paid bill opens its receipt; tapping an open bill asks for a
 * payment method and goes to the payment page or generates a PIX code. NegociarCommand sends the
 * overdue bills to fetch negotiation templates. An UnauthorizedAccessException clears the stored
 * user and opens the login page modally.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Aba Financeiro: boletos vencidos, a vencer e pagos do usuário e seus dependentes.
    /// </summary>
    public class FinanceiroViewModel : BaseTabItemViewModel<IRootTabViewModel>, IFinanceiroViewModel
    {
        private ObservableCollection<BoletoItem> _boletosVencidos = new ObservableCollection<BoletoItem>();
        private ObservableCollection<BoletoItem> _boletosAVencer = new ObservableCollection<BoletoItem>();
        private ObservableCollection<BoletoItem> _boletosPagos = new ObservableCollection<BoletoItem>();
        private BoletoItem _proximoVencimento;
        private bool _isLoading;
        private bool _permiteNegociacao;
        private ICommand _selectedCommand;
        private ICommand _negociarCommand;

        public override Type VMType => typeof(IFinanceiroViewModel);

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
        public string MenuTextColorProp => Theme?.MenuTextColor;
        public string MenuBackGroundColorProp => Theme?.MenuBackGroundColor;

        private SocialLoginDTO UsuarioLogado => SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>().GetUsuarioLogadoDTO();

        public ObservableCollection<BoletoItem> BoletosVencidos
        {
            get => _boletosVencidos;
            set { _boletosVencidos = value; RaisePropertyChanged(nameof(BoletosVencidos)); }
        }

        public ObservableCollection<BoletoItem> BoletosAVencer
        {
            get => _boletosAVencer;
            set { _boletosAVencer = value; RaisePropertyChanged(nameof(BoletosAVencer)); }
        }

        public ObservableCollection<BoletoItem> BoletosPagos
        {
            get => _boletosPagos;
            set { _boletosPagos = value; RaisePropertyChanged(nameof(BoletosPagos)); }
        }

        /// <summary>Próximo boleto a vencer.</summary>
        public BoletoItem ProximoVencimento
        {
            get => _proximoVencimento;
            set
            {
                _proximoVencimento = value;
                RaisePropertyChanged(nameof(ProximoVencimento));
                RaisePropertyChanged(nameof(PossuiProximoVencimento));
            }
        }

        public bool PossuiProximoVencimento => ProximoVencimento != null;
        /// <summary>
        /// Computed from the three collections; their setters do not raise it, so
        /// PreencheListaBoletos raises it and PossuiBoletosVencidos once loading ends.
        /// </summary>
        public bool PossuiBoletos => BoletosVencidos.Count + BoletosAVencer.Count + BoletosPagos.Count > 0;
        /// <summary>
        /// Raised by the IsLoading setter, so the empty message stays hidden while loading.
        /// </summary>
        public bool NaoPossuiBoletos => !IsLoading && !PossuiBoletos;
        public bool PossuiBoletosVencidos => BoletosVencidos.Count > 0;

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
                RaisePropertyChanged(nameof(NaoPossuiBoletos));
            }
        }

        /// <summary>Negociação on-line dos boletos vencidos permitida.</summary>
        public bool PermiteNegociacao
        {
            get => _permiteNegociacao;
            set { _permiteNegociacao = value; RaisePropertyChanged(nameof(PermiteNegociacao)); }
        }

        /// <summary>
        /// Boleto tocado: pago abre o comprovante; em aberto pergunta a forma de pagamento.
        /// </summary>
        public ICommand SelectedCommand => _selectedCommand ?? (_selectedCommand = new Command(async obj =>
        {
            var boleto = obj as BoletoItem;
            if (boleto == null)
                return;

            // Paid bills open the receipt page with sharing off and without a root page refresh;
            // open bills go to the payment method choice.
            if (boleto.paid)
            {
                await PageContext.PushAsync<IVisualizarComprovantePage, IVisualizarComprovanteViewModel>(vm =>
                {
                    vm.BoletoSelecionado = boleto;
                    vm.CompartilharComprovante = false;
                    vm.RefreshViewModelOnRootPage = false;
                });
                return;
            }

            await EscolherFormaPagamento(boleto);
        }));

        /// <summary>
        /// Negociação dos boletos vencidos: busca os modelos de negociação e abre a página de valores.
        /// </summary>
        public ICommand NegociarCommand => _negociarCommand ?? (_negociarCommand = new Command(async () =>
        {
            try
            {
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregandoInformacoesFinanceiras"]))
                {
                    // Only the overdue bills are sent to the template service.
                    var filtro = new TemplateNegociacaoDTO { BankBilletList = BoletosVencidos.ToList() };
                    var templates = await Servico.GetTemplatesNegociacao(UsuarioLogado, filtro);

                    // With no templates an alert is shown; returning from inside the using block
                    // still closes the loading dialog.
                    if (templates.Templates == null || templates.Templates.Count == 0)
                    {
                        SOLRITRADialogUtils.ShowAlert(Translator["SEduNaoExistemModelosNegociacao"]);
                        return;
                    }

                    await PageContext.PushAsync<IValoresNegociacaoPage, IValoresNegociacaoViewModel>(vm =>
                    {
                        vm.UsuarioLogado = UsuarioLogado;
                        // The service's bill list is preferred; the local overdue list is used
                        // when it comes back null.
                        vm.ListaBoletosVencidos = templates.BankBilletList ?? BoletosVencidos.ToList();
                        vm.ListaTemplateNegociacao = new ObservableCollection<TemplateNegociacao>(templates.Templates);
                        vm.ValorTotalBoleto = templates.ValorTotal;
                    });
                }
            }
            catch (UnauthorizedAccessException)
            {
                await ShowLoginPage(true);
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }));

        private IEduFinanceiroService Servico
        {
            get
            {
                var service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
                service.InitService(Settings?.Parametros?.UrlEducaMobile);
                return service;
            }
        }

        public FinanceiroViewModel()
        {
            Title = Translator["SEduFinanceiroMenu"];
        }

        protected override bool EnableOnAppearingAsync()
        {
            // Returns true unconditionally, so OnAppearingAsync is enabled every time and reloads
            // the bills.
            return true;
        }

        protected override async Task<bool> OnAppearingAsync()
        {
            await PreencheListaBoletos();
            return true;
        }

        /// <summary>
        /// Busca os boletos e separa em vencidos, a vencer e pagos.
        /// </summary>
        public async Task PreencheListaBoletos()
        {
            // A call made while a load is running returns at once.
            if (IsLoading)
                return;

            IsLoading = true;
            try
            {
                // Reset before the request, so the flag is cleared even if the load then fails.
                Settings.RefreshViewModelOnRootPage = false;
                var boletos = await Servico.GetBoletos(UsuarioLogado, true);
                // Open means unpaid, not canceled and not inactive, sorted by ascending due date;
                // unpaid bills that are canceled or inactive appear in no list. The split below
                // keeps this order, so e.g. of upcoming bills due on the 10th and the 20th, the
                // 10th becomes ProximoVencimento.
                var abertos = boletos.Where(b => !b.paid && !b.bankBilletCanceled && !b.bankBilletInactive).OrderBy(b => b.dueDate).ToList();

                BoletosVencidos = new ObservableCollection<BoletoItem>(abertos.Where(b => b.Vencido));
                BoletosAVencer = new ObservableCollection<BoletoItem>(abertos.Where(b => !b.Vencido));
                // Paid bills are listed whatever their canceled or inactive flags, latest due date
                // first.
                BoletosPagos = new ObservableCollection<BoletoItem>(boletos.Where(b => b.paid).OrderByDescending(b => b.dueDate));
                ProximoVencimento = BoletosAVencer.FirstOrDefault();

                var coligada = BoletosVencidos.FirstOrDefault()?.companyCode;
                // Short-circuits: with no overdue bill the service is not asked and negotiation
                // stays off; otherwise only the first overdue bill's company is checked.
                PermiteNegociacao = coligada.HasValue && await Servico.PermissaoValidaNegociacaoOnline(UsuarioLogado, coligada.Value);
            }
            catch (UnauthorizedAccessException)
            {
                await ShowLoginPage(true);
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                IsLoading = false;
                RaisePropertyChanged(nameof(PossuiBoletos));
                RaisePropertyChanged(nameof(PossuiBoletosVencidos));
            }
        }

        /// <summary>
        /// Pergunta como pagar o boleto (cartão, boleto ou PIX, conforme o que o boleto aceita).
        /// </summary>
        private async Task EscolherFormaPagamento(BoletoItem boleto)
        {
            var cartao = Translator["SEduCartaoCredito"];
            var codigoBarras = Translator["SEduBoleto"];
            var pix = Translator["SEduPix"];

            var opcoes = new List<string>();
            // Options follow the bill's flags in the fixed order card, bank bill, PIX; with none a
            // toast is shown and no sheet opens.
            if (boleto.canPayWithCredit) opcoes.Add(cartao);
            if (boleto.canPayWithBarCode) opcoes.Add(codigoBarras);
            if (boleto.canPayWithPix) opcoes.Add(pix);

            if (opcoes.Count == 0)
            {
                SOLRITRADialogUtils.ShowToast(Translator["SEduNaoExistemFormasDePagamentoBoletoSelecionado"]);
                return;
            }

            // The chosen label is compared with the translated captions; cancelling or dismissing
            // the sheet matches none of them, so nothing happens.
            var escolha = await Application.Current.MainPage.DisplayActionSheet(Translator["SEduTituloPagamento"], Translator["SEduCaptionCancelar"], null, opcoes.ToArray());

            if (escolha == pix)
            {
                await PagarComPix(boleto);
            }
            else if (escolha == cartao || escolha == codigoBarras)
            {
                await PageContext.PushAsync<IPagamentoPage, IPagamentoViewModel>(vm =>
                {
                    vm.BoletoSelecionado = boleto;
                    // A new card-data object is built for each payment; a missing due date becomes
                    // the type's default value.
                    vm.DadosCartao = new DadosCartaoDTO
                    {
                        BoletoSelecionado = boleto,
                        ImagemUsuario = boleto.ImagemUsuario,
                        DataVencimento = boleto.dueDate ?? default
                    };
                    // Card sets the credit card type; the bank bill choice leaves it null.
                    vm.TipoPagamento = escolha == cartao ? FinFormaPagtoCartaoEnum.CartaoCredito : (FinFormaPagtoCartaoEnum?)null;
                });
            }
        }

        /// <summary>
        /// Gera o PIX do boleto e copia o "copia e cola".
        /// </summary>
        private async Task PagarComPix(BoletoItem boleto)
        {
            try
            {
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduGerandoQrCode"]))
                {
                    // Missing company, branch or bill codes are sent as their default value.
                    var link = await Servico.PaymentLink(boleto.companyCode ?? default, boleto.branchCode ?? default, boleto.bankBilletCode ?? default, UsuarioLogado);
                    // The PIX copy-and-paste text is copied to the clipboard and also shown in an
                    // alert.
                    SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().CopyTextToClipBobard(link.QrCodeText);
                    await PageContext.DisplayAlert(Translator["SEduPix"], link.QrCodeText, Translator["SEduCaptionOk"]);
                }
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        private async Task ShowLoginPage(bool showMessage)
        {
            // The stored user is cleared before the modal login page opens with no user name and
            // with ShowInvalidPasswordMessage taken from showMessage.
            Settings.Usuario = null;
            await PageContext.PushModalAsync<ILoginPage, ILoginViewModel>(vm =>
            {
                vm.UsuarioLogin = null;
                vm.ShowInvalidPasswordMessage = showMessage;
            });
        }
    }
}

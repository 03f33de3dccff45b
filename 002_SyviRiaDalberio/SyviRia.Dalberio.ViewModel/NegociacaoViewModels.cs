/*
 * View models for the first two steps of overdue-bill negotiation and for the payment receipt
 * screen. Step 1 shows the overdue bills and their total; its continue command pushes step 2 with
 * the same user, bill list and template list. Step 2 keeps a single selection among templates and
 * among each template's instalment options, and loads those options lazily from the finance
 * service. It then simulates, fetches the terms and pushes the terms page. The receipt view model
 * loads the receipt when bound and can share it as text straight away. Service failures surface as
 * alerts carrying the exception message.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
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
    /// Negociação, etapa 1: boletos vencidos e o valor total a negociar.
    /// </summary>
    public class ValoresNegociacaoViewModel : BaseViewModel, IValoresNegociacaoViewModel
    {
        /// <summary>
        /// Starts as an empty collection, so ImagemUsuario can be read before BeforeBinding builds
        /// the real list.
        /// </summary>
        private ObservableCollection<BoletoItem> _listaBoletosNegociacao = new ObservableCollection<BoletoItem>();
        private decimal _valorTotalBoleto;
        private ICommand _continuarCommand;

        /// <summary>
        /// Set by the caller before the page binds. BeforeBinding copies it into
        /// ListaBoletosNegociacao, and ContinuarCommand passes this same reference on.
        /// </summary>
        public List<BoletoItem> ListaBoletosVencidos { get; set; } = new List<BoletoItem>();
        public ObservableCollection<TemplateNegociacao> ListaTemplateNegociacao { get; set; }
        public SocialLoginDTO UsuarioLogado { get; set; }

        /// <summary>
        /// Resolved from the container on every read, so a replaced theme in settings is seen on
        /// the next read.
        /// </summary>
        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
        public string MenuTextColorProp => Theme?.MenuTextColor;
        public string MenuBackGroundColorProp => Theme?.MenuBackGroundColor;
        public decimal CornerRadiusStepValue => EduLayoutUtils.CornerRadiusNegociacaoStepValue;

        /// <summary>Foto do aluno dos boletos.</summary>
        public byte[] ImagemUsuario => ListaBoletosNegociacao.FirstOrDefault()?.ImagemUsuario;

        /// <summary>
        /// Replacing the list notifies ImagemUsuario too, because the photo is taken from the first
        /// bill.
        /// </summary>
        public ObservableCollection<BoletoItem> ListaBoletosNegociacao
        {
            get => _listaBoletosNegociacao;
            set
            {
                _listaBoletosNegociacao = value;
                RaisePropertyChanged(nameof(ListaBoletosNegociacao));
                RaisePropertyChanged(nameof(ImagemUsuario));
            }
        }

        public decimal ValorTotalBoleto
        {
            get => _valorTotalBoleto;
            set { _valorTotalBoleto = value; RaisePropertyChanged(nameof(ValorTotalBoleto)); }
        }

        /// <summary>Segue para a simulação (escolha do modelo e das parcelas).</summary>
        public ICommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new Command(async () =>
        {
            // The callback initialises the step-2 view model before it is shown. The lists are
            // passed by reference, not copied.
            await PageContext.PushAsync<ISimularNegociacaoPage, ISimularNegociacaoViewModel>(vm =>
            {
                vm.UsuarioLogado = UsuarioLogado;
                vm.ListaBoletosVencidos = ListaBoletosVencidos;
                vm.ListaTemplateNegociacao = ListaTemplateNegociacao;
            });
        }));

        public override void BeforeBinding()
        {
            Title = Translator["SEduTituloNegociacao"];
            // A null source list gives an empty collection instead of failing.
            ListaBoletosNegociacao = new ObservableCollection<BoletoItem>(ListaBoletosVencidos ?? new List<BoletoItem>());
            // The total is summed only while it is zero, so a value the caller set before binding
            // is kept. Example: bills with net amounts 120.00 and 30.50 give 150.50; an empty list
            // gives 0.
            if (ValorTotalBoleto == 0)
                ValorTotalBoleto = ListaBoletosNegociacao.Sum(b => b.paymentNetTotalAmount);
            base.BeforeBinding();
        }
    }

    /// <summary>
    /// Negociação, etapa 2: escolha do modelo de negociação e do número de parcelas; simula e busca o termo.
    /// </summary>
    public class SimularNegociacaoViewModel : BaseViewModel, ISimularNegociacaoViewModel
    {
        /// <summary>
        /// Row height applied to each template's instalment list once that list is loaded.
        /// </summary>
        private const int ALTURA_LINHA_PARCELA = 40;

        private ObservableCollection<TemplateNegociacao> _listaTemplateNegociacao = new ObservableCollection<TemplateNegociacao>();
        private ICommand _selecionarTemplateNegociacaoCommand;
        private ICommand _selecionarParcelaCommand;
        private ICommand _exibirTemplateCheckedCommand;
        private ICommand _continuarCommand;
        private ICommand _tapCommand;

        public List<BoletoItem> ListaBoletosVencidos { get; set; } = new List<BoletoItem>();
        public SocialLoginDTO UsuarioLogado { get; set; }

        public ObservableCollection<TemplateNegociacao> ListaTemplateNegociacao
        {
            get => _listaTemplateNegociacao;
            set { _listaTemplateNegociacao = value; RaisePropertyChanged(nameof(ListaTemplateNegociacao)); }
        }

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
        public string MenuTextColorProp => Theme?.MenuTextColor;
        public string MenuBackGroundColorProp => Theme?.MenuBackGroundColor;
        public decimal CornerRadiusStepValue => EduLayoutUtils.CornerRadiusNegociacaoStepValue;

        /// <summary>
        /// Selection is not stored separately. The selected template is the first one with Marcado
        /// set, and the selected instalment is that template's first marked option. Either is null
        /// when nothing matches.
        /// </summary>
        private TemplateNegociacao TemplateSelecionado => ListaTemplateNegociacao?.FirstOrDefault(t => t.Marcado);
        private ParcelaNegociacao ParcelaSelecionada => TemplateSelecionado?.ListaParcelasNegociacao?.FirstOrDefault(p => p.Marcado);

        /// <summary>
        /// Each read resolves the finance service and initialises it with the current portal
        /// address, so every call site gets an initialised instance. Simular reads it twice.
        /// </summary>
        private IEduFinanceiroService Servico
        {
            get
            {
                var service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
                service.InitService(Settings?.Parametros?.UrlEducaMobile);
                return service;
            }
        }

        /// <summary>Marca o modelo e carrega as opções de parcelamento dele.</summary>
        public ICommand SelecionarTemplateNegociacaoCommand => _selecionarTemplateNegociacaoCommand ?? (_selecionarTemplateNegociacaoCommand = new Command(async obj =>
        {
            // Parameters that are not templates are ignored.
            var template = obj as TemplateNegociacao;
            if (template == null)
                return;

            // Clears every other template's mark before marking this one, which keeps at most one
            // template marked.
            foreach (var t in ListaTemplateNegociacao.Where(t => t != template))
                t.Marcado = false;
            template.Marcado = true;

            // Options are fetched only while the template has none. After a non-empty load, later
            // selections reuse the list.
            if (template.ListaParcelasNegociacao == null || template.ListaParcelasNegociacao.Count == 0)
            {
                try
                {
                    // The loading indicator is disposed when the using block ends, also on an
                    // exception, so it is gone before the alert appears.
                    using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCalculandoValores"]))
                    {
                        var valores = await Servico.GetTemplateValoresNegociacao(UsuarioLogado, template.Codigo);
                        // A null option list from the service becomes an empty one. The template
                        // then has no options, so the next selection fetches again.
                        var parcelas = valores.ListaParcelasNegociacao ?? new List<ParcelaNegociacao>();
                        // Every option and the template share the single cached
                        // SelecionarParcelaCommand, so taps on any of them reach this view model.
                        parcelas.ForEach(p => p.SelecionarParcelaCommand = SelecionarParcelaCommand);
                        template.SelecionarParcelaCommand = SelecionarParcelaCommand;
                        template.TamanhoLinhaParcelaNegociacao = ALTURA_LINHA_PARCELA;
                        template.ListaParcelasNegociacao = new ObservableCollection<ParcelaNegociacao>(parcelas);
                    }
                }
                catch (Exception ex)
                {
                    SOLRITRADialogUtils.ShowAlert(ex.Message);
                }
            }
        }));

        /// <summary>Marca a quantidade de parcelas do modelo selecionado.</summary>
        public ICommand SelecionarParcelaCommand => _selecionarParcelaCommand ?? (_selecionarParcelaCommand = new Command(obj =>
        {
            // Ignored when the parameter is not an option or when no selected template has loaded
            // options.
            var parcela = obj as ParcelaNegociacao;
            var template = TemplateSelecionado;
            if (parcela == null || template?.ListaParcelasNegociacao == null)
                return;

            // Single selection applies only within the selected template's options. Marks on other
            // templates' options remain.
            foreach (var p in template.ListaParcelasNegociacao.Where(p => p != parcela))
                p.Marcado = false;
            parcela.Marcado = true;
        }));

        /// <summary>Ao voltar para a página, mostra o modelo que já estava marcado.</summary>
        public ICommand ExibirTemplateCheckedCommand => _exibirTemplateCheckedCommand ?? (_exibirTemplateCheckedCommand = new Command(() =>
        {
            // Raising the change again for the same collection makes the view re-read it and show
            // the marked template again.
            RaisePropertyChanged(nameof(ListaTemplateNegociacao));
        }));

        /// <summary>Volta para a etapa 1.</summary>
        public ICommand TapCommand => _tapCommand ?? (_tapCommand = new Command(async () => await PageContext.PopAsync()));

        /// <summary>Etapa 3 (termo): o mesmo que continuar.</summary>
        public ICommand SelectedChangeImagem => ContinuarCommand;

        /// <summary>
        /// ContinuarCommand and SelectedChangeImagem both run Simular through this one cached
        /// command.
        /// </summary>
        public ICommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new Command(async () => await Simular()));

        private async Task Simular()
        {
            var template = TemplateSelecionado;
            var parcela = ParcelaSelecionada;
            // Both a template and an instalment option must be marked. Otherwise an alert is shown
            // and nothing is sent.
            if (template == null || parcela == null)
            {
                SOLRITRADialogUtils.ShowAlert(Translator["SEduValidSelecioneModeloParcelasNegociacao"]);
                return;
            }

            try
            {
                // Declared outside the using block so that navigation happens after the loading
                // indicator closes.
                SimulacaoNegociacaoDTO termo;
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCalculandoValores"]))
                {
                    // The request carries the template code, the chosen instalment count and every
                    // overdue bill received from step 1, each as a company and bill code pair.
                    var simulacao = await Servico.SimularNegociacao(UsuarioLogado, new SimulacaoNegociacaoDTO
                    {
                        TemplateCode = template.Codigo,
                        NumeroParcelas = parcela.QuantidadeParcelas,
                        BankBilletList = ListaBoletosVencidos.Select(b => new BankBilletDto { CompanyCode = b.companyCode, BankBilletCode = b.bankBilletCode }).ToList()
                    });
                    // When the terms call returns null, the simulation result is passed on in its
                    // place.
                    termo = await Servico.GetTermoNegociacao(UsuarioLogado, simulacao) ?? simulacao;
                }

                await PageContext.PushAsync<ITermoNegociacaoPage, ITermoNegociacaoViewModel>(vm =>
                {
                    vm.UsuarioLogado = UsuarioLogado;
                    vm.SimulacaoNegociacaoDTO = termo;
                    vm.Html = new HtmlWebViewSource { Html = termo.Html };
                    // The terms page gets a one-item template list. The item copies the chosen
                    // template's code, description and icon and holds the chosen instalment count.
                    vm.ListaTemplateNegociacao = new ObservableCollection<TemplateNegociacao>
                    {
                        new TemplateNegociacao { Codigo = template.Codigo, Descricao = template.Descricao, Icone = template.Icone, QuantidadeParcelas = parcela.QuantidadeParcelas }
                    };
                });
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        public override void BeforeBinding()
        {
            Title = Translator["SEduTituloNegociacao"];
            base.BeforeBinding();
        }
    }

    /// <summary>
    /// Comprovante de pagamento de um boleto (ver e compartilhar).
    /// </summary>
    public class VisualizarComprovanteViewModel : BaseViewModel, IVisualizarComprovanteViewModel
    {
        private PaymentReceiptDto _dadosRecibo;
        private bool _isSharing;
        private ICommand _compartilharBottomCommand;
        private ICommand _voltarPaginaInicialCommand;

        public BoletoItem BoletoSelecionado { get; set; }
        /// <summary>
        /// When the caller sets this, sharing starts automatically once the receipt has loaded.
        /// </summary>
        public bool CompartilharComprovante { get; set; }
        /// <summary>
        /// Copied into settings when the user goes back to the root page.
        /// </summary>
        public bool RefreshViewModelOnRootPage { get; set; }

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
        public string MenuTextColorProp => Theme?.MenuTextColor;
        public string MenuBackGroundColorProp => Theme?.MenuBackGroundColor;

        public PaymentReceiptDto DadosRecibo
        {
            get => _dadosRecibo;
            set
            {
                _dadosRecibo = value;
                RaisePropertyChanged(nameof(DadosRecibo));
                RaisePropertyChanged(nameof(PossuiReciboCarregado));
                RaisePropertyChanged(nameof(NaoPossuiReciboCarregado));
            }
        }

        /// <summary>
        /// NaoPossuiReciboCarregado also depends on IsBusy, so it is false while loading and is
        /// raised again when loading ends.
        /// </summary>
        public bool PossuiReciboCarregado => DadosRecibo != null;
        public bool NaoPossuiReciboCarregado => !IsBusy && DadosRecibo == null;

        public bool IsSharing
        {
            get => _isSharing;
            set
            {
                _isSharing = value;
                RaisePropertyChanged(nameof(IsSharing));
                RaisePropertyChanged(nameof(NotIsSharing));
            }
        }

        public bool NotIsSharing => !IsSharing;

        /// <summary>
        /// Uses the private method directly, so the button shares the same null check and IsSharing
        /// handling as automatic sharing.
        /// </summary>
        public ICommand CompartilharBottomCommand => _compartilharBottomCommand ?? (_compartilharBottomCommand = new Command(Compartilhar));

        public ICommand VoltarPaginaInicialCommand => _voltarPaginaInicialCommand ?? (_voltarPaginaInicialCommand = new Command(async () =>
        {
            try
            {
                // Stored in settings before popping, so the value is in place when the root page
                // appears.
                Settings.RefreshViewModelOnRootPage = RefreshViewModelOnRootPage;
                await PageContext.PopToRootAsync();
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }));

        /// <summary>
        /// async void: the caller does not wait for the receipt. The order is title, base binding,
        /// load, then an optional share, which runs only when the load produced a receipt.
        /// </summary>
        public override async void BeforeBinding()
        {
            Title = Translator["SEduComprovantePagamento"];
            base.BeforeBinding();
            await CarregaRecibo();
            if (CompartilharComprovante && DadosRecibo != null)
                Compartilhar();
        }

        private async Task CarregaRecibo()
        {
            // Without a selected bill nothing loads and the busy flag is not raised.
            if (BoletoSelecionado == null)
                return;

            IsBusy = true;
            try
            {
                var service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
                service.InitService(Settings?.Parametros?.UrlEducaMobile);
                var usuario = SOLRITRADependencyResolver.Container.GetService<ViewModel.Interface.ILoginViewModel>().GetUsuarioLogadoDTO();
                // A null company or bill code is passed as its type's default value.
                DadosRecibo = await service.ReciboDePagamento<PaymentReceiptDto>(usuario, BoletoSelecionado.companyCode ?? default, BoletoSelecionado.bankBilletCode ?? default);
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                // Runs on success and on failure: busy ends and the empty-state flag is evaluated
                // again.
                IsBusy = false;
                RaisePropertyChanged(nameof(NaoPossuiReciboCarregado));
            }
        }

        /// <summary>
        /// Compartilha o texto do comprovante.
        /// </summary>
        private void Compartilhar()
        {
            if (DadosRecibo == null)
                return;

            // IsSharing stays true only while the text is built and handed to the share service.
            // The finally block resets it even if that throws, and the exception then leaves the
            // method.
            IsSharing = true;
            try
            {
                // Each field goes on its own line, joined with the platform newline. The amount
                // passes through the money converter with no target type, parameter or culture,
                // and the payment date uses day/month/year with 24-hour time.
                var texto = string.Join(Environment.NewLine,
                    Translator["SEduComprovantePagamento"],
                    DadosRecibo.companyName,
                    $"{Translator["SEduValor"]}: {new Helpers.Converter.ConverterNumberToMoney().Convert(DadosRecibo.totalAmmount, null, null, null)}",
                    $"{Translator["SEduDataPagamento"]}: {DadosRecibo.paymentDateTime:dd/MM/yyyy HH:mm}",
                    $"{DadosRecibo.paymentType} {DadosRecibo.cardNumber} ({DadosRecibo.installments}x)",
                    $"{Translator["SEduAutorizacao"]}: {DadosRecibo.authorizationCode}",
                    $"NSU: {DadosRecibo.nsu}",
                    $"{Translator["SEduTransacao"]}: {DadosRecibo.transactionID}");
                SOLRITRADependencyResolver.Container.GetService<Lib.Xamarin.Forms.Cross.Interface.IRMSShareableService>().Share(texto);
            }
            finally
            {
                IsSharing = false;
            }
        }
    }
}

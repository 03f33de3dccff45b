/*
 * Backs the page that changes which digital wallet card pays an existing recurring payment. The
 * previous page supplies RecorrenciaSelecionada. PreencheCarteiraDigital then loads the user's
 * wallet cards into DadosCartao, and SelecionarCartaoRecorrencia marks the card already linked to
 * the recurrence, so it must run after the load. Picking a different card asks for confirmation,
 * writes the new wallet code and user code into RecorrenciaSelecionada, sends it through the
 * cached service and returns to the previous page. A separate command opens the card data page to
 * add a card to the wallet.
 */
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Data.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using SyviRia.Lib.Xamarin.Data;

namespace SyviRia.Dalberio.ViewModel
{
    public class ListagemCartaoAlteracaoRecorrenciaViewModel : BaseViewModel, IListagemCartaoAlteracaoRecorrenciaViewModel
    {
        /// <summary>
        /// Set by ListarCartaoCarteiraCommand on the payment management view model when this page
        /// is pushed; the default instance keeps reads non-null until then.
        /// </summary>
        public PaymentRecurringDto RecorrenciaSelecionada { get; set; } = new PaymentRecurringDto();
        /// <summary>
        /// Holds the wallet list loaded by PreencheCarteiraDigital and is handed on to the card
        /// data page.
        /// </summary>
        public DadosCartaoDTO DadosCartao { get; set; } = new DadosCartaoDTO();
               
        IEduFinanceiroService _service;

        /// <summary>
        /// Built on first read and reused afterwards; only AlterarCartaoRecorrencia goes through
        /// it, while PreencheCarteiraDigital resolves its own service.
        /// </summary>
        public IEduFinanceiroService Service
        {
            get
            {
                _service = _service ?? CriaFinanceiroService();
                return _service;
            }
        }

        protected ILoginViewModel LoginVM = null;

        public SocialLoginDTO UsuarioLogado => LoginVM.GetUsuarioLogadoDTO();

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        private string _menuTextColorProp = null;

        public string MenuTextColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuTextColorProp))
                    _menuTextColorProp = Theme.MenuTextColor;

                return _menuTextColorProp;
            }
            set
            {
                _menuTextColorProp = value;
                RaisePropertyChanged(nameof(MenuTextColorProp));
            }
        }

        private string _menuBackGroundColorProp = null;

        public string MenuBackGroundColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuBackGroundColorProp))
                    _menuBackGroundColorProp = Theme.MenuBackGroundColor;

                return _menuBackGroundColorProp;
            }
            set
            {
                _menuBackGroundColorProp = value;
                RaisePropertyChanged(nameof(MenuBackGroundColorProp));
            }
        }

        private ICommand _incluirCartaoCarteiraCommand;

        public ICommand IncluirCartaoCarteiraCommand
        {
            get
            {
                // Sets FuncaoPagina on this view model's DadosCartao to the
                // include-in-digital-wallet mode, then assigns it to the card data page's view
                // model before that page is shown.
                return _incluirCartaoCarteiraCommand ?? (_incluirCartaoCarteiraCommand = new Command(
                          async () =>
                          {
                              await PageContext.PushAsync<IDadosCartaoPage, IDadosCartaoViewModel>(
                                 (vm) =>
                                 {
                                     DadosCartao.FuncaoPagina = FuncaoPaginaDadosCartaoEnum.IncluirCarteiraDigital;
                                     vm.DadosCartao = DadosCartao;
                                 });
                          }, () =>
                               true));
            }
        }

        /// <summary>
        /// Resolves the financial service and initialises it with the configured mobile URL; a null
        /// Settings or Parametros passes null to InitService.
        /// </summary>
        private IEduFinanceiroService CriaFinanceiroService()
        {
            IEduFinanceiroService service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
            service.InitService(Settings?.Parametros?.UrlEducaMobile);
            return service;
        }

        /// <summary>
        /// Sends the updated recurrence and passes an unsuccessful result to
        /// ThrowRequestExceptionMessage; any exception raised here is caught by the command and
        /// shown as an alert.
        /// </summary>
        private async Task AlterarCartaoRecorrencia(PaymentRecurringDto paymentRecurringDto)
        {
            var ret = await Service.AlteraRecorrenciaCartao<PaymentRecurringDto>(UsuarioLogado, paymentRecurringDto);
            if (!ret.Success)
                ThrowRequestExceptionMessage(ret);
        }

        private ICommand _alterarCartaoRecorrenciaCommand;
        public ICommand AlterarCartaoRecorrenciaCommand
        {
            get
            {
                // Cached once. Tapping the card already linked to the recurrence returns at once
                // with no dialog or request; for example, wallet code 5 when
                // RecorrenciaSelecionada already has 5.
                return _alterarCartaoRecorrenciaCommand ?? (_alterarCartaoRecorrenciaCommand = new Command(
                          async (obj) =>
                          {
                              var digitalWalletDto = obj as DigitalWalletDto;
                              if (digitalWalletDto.DigitalWalletCode == RecorrenciaSelecionada.DigitalWalletCode)
                                  return;

                              // Nothing changes unless the user answers yes; only then does the
                              // recurrence take the tapped card's code and the current user's code
                              // before the request.
                              if (await PageContext.DisplayAlert(Translator["SEduCaptionAlterarCartao"], Translator["SEduConfirmaAlteracaoCartaoRecorrencia"], Translator["SEduCaptionSim"], Translator["SEduCaptionNao"]))
                              { 
                                  using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCaptionAlterando"]))
                                   {
                                       // Errors are shown as an alert and not rethrown, so the
                                       // page below is popped whether or not the change succeeded,
                                       // after the loading dialog has closed.
                                       try
                                       { 
                                           RecorrenciaSelecionada.DigitalWalletCode = digitalWalletDto.DigitalWalletCode;
                                           RecorrenciaSelecionada.UserCode = UsuarioLogado.CodUsuario;
                                           await AlterarCartaoRecorrencia(RecorrenciaSelecionada);
                                       }
                                       catch (Exception ex)
                                       {
                                           SOLRITRADialogUtils.ShowAlert(ex.Message);
                                       }
                                   }

                                   await PageContext.PopAsync();
                              }
                          }, (obj) =>
                               true));
            }
        }

        private void SetaTituloPagina()
        {
            this.Title = Translator["SEduCaptionAlterarCartao"];
        }


        public ListagemCartaoAlteracaoRecorrenciaViewModel()
        {
            MenuTextColorProp = Theme.MenuTextColor;
            MenuBackGroundColorProp = Theme.MenuBackGroundColor;
            LoginVM = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
        }

        /// <summary>
        /// Runs the title assignment and the base binding step inside Task.Run, so both execute on
        /// a thread-pool thread and the caller resumes before they finish.
        /// </summary>
        public override async void BeforeBinding()
        {
            await Task.Run(() =>
            {
                SetaTituloPagina();
                base.BeforeBinding();
            });
        }

        /// <summary>
        /// Marks as selected the wallet card whose code equals the recurrence's code; a null code
        /// is compared as its default value. SingleOrDefault throws if two cards share that code,
        /// no match leaves the list as it is, and other cards' IsSelected is not cleared.
        /// ListaCarteiraDigital must already be filled by PreencheCarteiraDigital.
        /// </summary>
        public async Task SelecionarCartaoRecorrencia()
        {
            await Task.Run(() =>
            {
                var itemSelecionado = DadosCartao.ListaCarteiraDigital.SingleOrDefault(x => x.DigitalWalletCode == RecorrenciaSelecionada.DigitalWalletCode.GetValueOrDefault());
                if (itemSelecionado != null)
                    itemSelecionado.IsSelected = true;
            });
        }

        /// <summary>
        /// Clears the stored user and pushes the login page modally, with a flag that says whether
        /// to show the invalid-password message.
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
        /// Loads the user's wallet cards into DadosCartao.ListaCarteiraDigital under a loading
        /// dialog. An unauthorized error shows its message and opens the login page on the main
        /// thread; any other error is only shown as an alert and leaves the previous list in place.
        /// </summary>
        public async Task PreencheCarteiraDigital()
        {
            using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregandoCarteiraDigital"]))
            {
                try
                {
                    IEduFinanceiroService service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
                    service.InitService(Settings?.Parametros?.UrlEducaMobile);
                        DadosCartao.ListaCarteiraDigital = await service.GetCarteiraDigital(UsuarioLogado);
                }
                catch (UnauthorizedAccessException uae)
                {
                    SOLRITRADialogUtils.ShowAlert(uae.Message);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ShowLoginPage(true);
                    });
                }
                catch (Exception ex)
                {
                    SOLRITRADialogUtils.ShowAlert(ex.Message);
                }
            }
        }
    }
}

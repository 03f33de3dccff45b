/*
 * Drives the wallet page: it loads the signed-in user's saved cards, opens the add-card page or a
 * card's detail page, and deletes cards after confirmation. One DadosCartaoDTO is shared by
 * reference with the pages it pushes, carrying the mode flag FuncaoPagina and the
 * ListaCarteiraDigital filled by PreencheCarteiraDigital. Each service call resolves
 * IEduFinanceiroService and initialises it with the configured URL first. Errors are caught and
 * shown as alerts. An UnauthorizedAccessException while loading also sends the user to a modal
 * login page.
 */
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using SyviRia.Dalberio.Service.Interface;
using System;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.ViewModel
{
    public class GerenciarCarteiraViewModel : BaseViewModel, IGerenciarCarteiraViewModel
    {
        protected ILoginViewModel LoginVM;
        /// <summary>
        /// Passed by reference to pushed pages, so they see the list loaded here and the mode set
        /// just before each push.
        /// </summary>
        public Views.Page.Financeiro.DadosCartaoDTO DadosCartao { get; set; } = new Views.Page.Financeiro.DadosCartaoDTO();

        /// <summary>
        /// Seeds the menu colors through the notifying setters. The title is set later in
        /// BeforeBinding.
        /// </summary>
        public GerenciarCarteiraViewModel() : base()
        {
            MenuTextColorProp = Theme.MenuTextColor;
            MenuBackGroundColorProp = Theme.MenuBackGroundColor;
            LoginVM = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
        }


        public Model.DTO.SocialLoginDTO UsuarioLogado => LoginVM.GetUsuarioLogadoDTO();

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<Model.IDalbeRioSettings>().Theme;

        private string _menuTextColorProp;
        /// <summary>
        /// Getter falls back to the theme color when the stored value is null or empty;
        /// MenuBackGroundColorProp does the same.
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
                RaisePropertyChanged("MenuTextColorProp");
            }
        }

        private string _menuBackGroundColorProp;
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
                RaisePropertyChanged("MenuBackGroundColorProp");
            }
        }

        private ICommand _incluirCartaoCarteiraCommand;
        /// <summary>
        /// Cached after first access. The PushAsync callback receives the new page's view model and
        /// hands it the shared DTO set to Incluir mode.
        /// </summary>
        public ICommand IncluirCartaoCarteiraCommand =>
                _incluirCartaoCarteiraCommand ?? (_incluirCartaoCarteiraCommand = new Xamarin.Forms.Command(async () =>
                {
                    await PageContext.PushAsync<IDadosCartaoPage, IDadosCartaoViewModel>((vm) =>
                    {
                        DadosCartao.FuncaoPagina = Views.Page.Financeiro.FuncaoPaginaDadosCartaoEnum.Incluir;
                        vm.DadosCartao = DadosCartao;
                    });
                }, () => true));

        private ICommand _dadosCartaoCarteiraCommand;
        /// <summary>
        /// The parameter is expected to be a DigitalWalletDto. Its fields are copied onto the
        /// detail view model, whose Nome and TextoTipoCartao setters upper-case them, so neither
        /// may be null.
        /// </summary>
        public ICommand DadosCartaoCarteiraCommand =>
                _dadosCartaoCarteiraCommand ?? (_dadosCartaoCarteiraCommand = new Xamarin.Forms.Command<object>(async (obj) =>
                {
                    await PageContext.PushAsync<IGerenciarCarteiraDadosCartaoPage, IGerenciarCarteiraDadosCartaoViewModel>((vm) =>
                    {
                        var _digitalWallet = obj as DigitalWalletDto;
                        DadosCartao.FuncaoPagina = Views.Page.Financeiro.FuncaoPaginaDadosCartaoEnum.DadosCartao;
                        vm.DadosCartao = DadosCartao;
                        vm.Nome = _digitalWallet.Name;
                        vm.NumeroCartao = _digitalWallet.CardNumber;
                        vm.CpfCnpj = _digitalWallet.CPFCNPJ;
                        vm.CardFlag = _digitalWallet.CardFlag;
                        vm.DigitalWalletCode = _digitalWallet.DigitalWalletCode;
                        vm.TextoTipoCartao = _digitalWallet.TextoTipoCartao;
                    });
                }, (obj) => true));

        /// <summary>
        /// Unlike the detail page's delete, this sends the whole DTO plus the currently loaded list
        /// to the service.
        /// </summary>
        private async Task ExcluirCartaoCarteira(DigitalWalletDto digitalWalletDto)
        {
            IEduFinanceiroService _financeiroService = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
            _financeiroService.InitService(Settings?.Parametros?.UrlEducaMobile);

            var ret = await _financeiroService.ExcluiCartao(UsuarioLogado, digitalWalletDto, DadosCartao.ListaCarteiraDigital);

            if (!ret.Success)
                ThrowRequestExceptionMessage<DigitalWalletDto>(ret);
        }

        private ICommand _excluirCartaoCarteiraCommand;

        /// <summary>
        /// Declining the confirmation does nothing. Unlike the detail page, the user stays on this
        /// page after deleting.
        /// </summary>
        public ICommand ExcluirCartaoCarteiraCommand =>
                _excluirCartaoCarteiraCommand ?? (_excluirCartaoCarteiraCommand = new Xamarin.Forms.Command<object>(async (obj) =>
                {
                    if (await PageContext.DisplayAlert(Translator["SEduCaptionExcluir"],
                           Translator["SEduCaptionConfirmarAcao"], Translator["SEduCaptionSim"], Translator["SEduCaptionNao"]))
                    {
                        var _digitalWallet = obj as DigitalWalletDto;
                        // The indicator is hidden when the using block ends. A failed deletion
                        // surfaces only as the alert below.
                        using (Lib.Xamarin.Helpers.SOLRITRADialogUtils.ShowLoading(Translator["SEduCaptionExcluindo"]))
                        {
                            try
                            {
                                await ExcluirCartaoCarteira(_digitalWallet);
                            }
                            catch (Exception ex)
                            {
                                Lib.Xamarin.Helpers.SOLRITRADialogUtils.ShowAlert(ex.Message);
                            }
                        }
                    }
                }, (obj) => true));

        private void SetaTituloPagina()
        {
            this.Title = this.Translator["SEduTituloGerenciarCarteira"];
        }

        /// <summary>
        /// Sets the translated title before the base binding work runs.
        /// </summary>
        public async override void BeforeBinding()
        {
            SetaTituloPagina();
            base.BeforeBinding();
        }


        /// <summary>
        /// Clears the stored user, then opens the login page modally with an empty UsuarioLogin;
        /// showMessage sets its ShowInvalidPasswordMessage.
        /// </summary>
        public async Task ShowLoginPage(bool showMessage)
        {
            Settings.Usuario = null;
            await PageContext.PushModalAsync<ILoginPage, ILoginViewModel>(vm =>
            {
                vm.UsuarioLogin = null;
                vm.ShowInvalidPasswordMessage = showMessage;
            });
        }

        public async Task PreencheCarteiraDigital()
        {
            using (Lib.Xamarin.Helpers.SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregandoCarteiraDigital"]))
            {
                try
                {
                    IEduFinanceiroService _financeiroService = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
                    _financeiroService.InitService(Settings?.Parametros?.UrlEducaMobile);

                    // Replaces the shared list, so pages pushed afterwards see it through
                    // DadosCartao.
                    DadosCartao.ListaCarteiraDigital = await _financeiroService.GetCarteiraDigital(UsuarioLogado);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // This catch is listed before the general one so that an unauthorized error
                    // also leads to the login page after its alert.
                    await PageContext.DisplayAlert(Translator["SEduLabelInstituicao"], ex.Message, Translator["SEduCaptionOk"]);
                    // The login push is queued on the main thread rather than awaited, so this
                    // method returns once the alert closes.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ShowLoginPage(showMessage: true);
                    });
                }
                catch (Exception ex)
                {
                    // Any other failure only shows the alert, and the previously loaded list stays
                    // in place.
                    await PageContext.DisplayAlert(Translator["SEduLabelInstituicao"], ex.Message, Translator["SEduCaptionOk"]);
                }
            }
        }
    }
}

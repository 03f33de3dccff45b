/*
 * Backs a page showing one saved wallet card and lets the user delete it. The wallet page pushes
 * this page and fills the card properties from the chosen DigitalWalletDto, and the view binds to
 * them through the change notifications. ExcluirCartaoCarteiraCommand asks for confirmation,
 * deletes by DigitalWalletCode under a loading indicator, then pops the page.
 */
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Helpers;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using SyviRia.Dalberio.Service.Interface;
using System;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using AzureModel = SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.ViewModel
{
    public class GerenciarCarteiraDadosCartaoViewModel : BaseViewModel, IGerenciarCarteiraDadosCartaoViewModel
    {
        private string _nome;
        /// <summary>
        /// Stored upper-cased, so the value must not be null: ToUpper is called on it before
        /// storing.
        /// </summary>
        public string Nome { get => _nome; set { this._nome = value.ToUpper(); RaisePropertyChanged("Nome"); } }

        private string _numeroCartao = string.Empty;
        public string NumeroCartao { get => _numeroCartao; set { _numeroCartao = value; RaisePropertyChanged("NumeroCartao"); } }
        private string _cpfCnpj;
        public string CpfCnpj { get => _cpfCnpj; set { _cpfCnpj = value; RaisePropertyChanged("CpfCnpj"); } }

        private int? _cardFlag;
        public int? CardFlag { get => _cardFlag; set { _cardFlag = value; RaisePropertyChanged("CardFlag"); } }
        /// <summary>
        /// Key sent to the delete call. The parent page sets it when it pushes this page, and it
        /// stays 0 if never set.
        /// </summary>
        private int _digitalWalletCode;
        public int DigitalWalletCode { get => _digitalWalletCode; set { _digitalWalletCode = value; RaisePropertyChanged("DigitalWalletCode"); } }

        private string _textoTipoCartao;
        /// <summary>
        /// Upper-cased like Nome, with the same non-null requirement.
        /// </summary>
        public string TextoTipoCartao { get => _textoTipoCartao; set { _textoTipoCartao = value.ToUpper(); RaisePropertyChanged("TextoTipoCartao"); } }

        public Views.Page.Financeiro.DadosCartaoDTO DadosCartao { get; set; } = new Views.Page.Financeiro.DadosCartaoDTO();
        protected ILoginViewModel LoginVM;

        /// <summary>
        /// Sets the translated title, seeds the menu colors from the theme and resolves the login
        /// view model that UsuarioLogado reads.
        /// </summary>
        public GerenciarCarteiraDadosCartaoViewModel() : base()
        {
            Title = Translator["SEduCartao"];
            MenuTextColorProp = Theme.MenuTextColor;
            MenuBackGroundColorProp = Theme.MenuBackGroundColor;
            LoginVM = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
        }
        /// <summary>
        /// Read fresh on each access, so the delete call sends whoever is signed in at that moment.
        /// </summary>
        public Model.DTO.SocialLoginDTO UsuarioLogado => LoginVM.GetUsuarioLogadoDTO();


        /// <summary>
        /// Resolves a service per call and initialises it with the configured URL, which is null if
        /// Settings or Parametros is missing.
        /// </summary>
        private async Task ExcluirCartaoCarteira(int digitalWalletCode)
        {
            IEduFinanceiroService _financeiroService = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
            _financeiroService.InitService(Settings?.Parametros?.UrlEducaMobile);

            var ret = await _financeiroService.ExcluiCartao(UsuarioLogado, digitalWalletCode);

            // Any exception raised here reaches the command's catch and is shown as an alert.
            if (!ret.Success)
                ThrowRequestExceptionMessage<DigitalWalletDto>(ret);
        }

        private ICommand _excluirCartaoCarteiraCommand;

        /// <summary>
        /// Created on first access and cached in the field, so the view binds one command instance
        /// whose CanExecute returns true.
        /// </summary>
        public ICommand ExcluirCartaoCarteiraCommand =>
                _excluirCartaoCarteiraCommand ?? (_excluirCartaoCarteiraCommand = new Xamarin.Forms.Command(async () =>
                {
                    if (await PageContext.DisplayAlert(Translator["SEduCaptionExcluir"],
                           Translator["SEduCaptionConfirmarAcao"], Translator["SEduCaptionSim"], Translator["SEduCaptionNao"]))
                    {
                        // Disposing the handle at the end of the using block hides the indicator,
                        // even when deletion throws.
                        using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCaptionExcluindo"]))
                        {
                            try
                            {
                                await ExcluirCartaoCarteira(DigitalWalletCode);
                            }
                            catch (Exception ex)
                            {
                                SOLRITRADialogUtils.ShowAlert(ex.Message);
                            }
                        }
                        // Runs whether deletion succeeded or an error alert was shown.
                        await PageContext.PopAsync();
                    }
                }, () => true));

        public AzureModel.Interface.IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<Model.IDalbeRioSettings>().Theme;

        private string _menuTextColorProp;
        /// <summary>
        /// Falls back to the theme color whenever the stored value is null or empty;
        /// MenuBackGroundColorProp works the same way.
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
            }
        }
    }
}

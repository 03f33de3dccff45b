/*
 * Backs the bar-code payment page. It exposes the selected Boleto through DadosCartao and lets the
 * user copy its typeable line (ipte) to the clipboard, confirmed by a toast. LoginVM is resolved
 * in the constructor, so UsuarioLogado works as soon as the object exists; BeforeBinding only sets
 * the page title.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Financeiro
{
    public class PagamentoComBoletoViewModel : BaseViewModel, IPagamentoComBoletoViewModel
    {
        protected ILoginViewModel LoginVM;

        /// <summary>
        /// Fetched from LoginVM on every read, not stored.
        /// </summary>
        public SocialLoginDTO UsuarioLogado => LoginVM.GetUsuarioLogadoDTO();

        private string _menuTextColorProp;

        private string _menuBackGroundColorProp;

        public IAppTheme Theme { get { return SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<Model.IDalbeRioSettings>().Theme; } }

        /// <summary>
        /// Falls back to the theme colour while the stored value is null or empty; a value that has
        /// been set is kept.
        /// </summary>
        public string MenuTextColorProp { get { if (string.IsNullOrEmpty(_menuTextColorProp)) { _menuTextColorProp = Theme.MenuTextColor; } return _menuTextColorProp; } set => _menuTextColorProp = value; }
        public string MenuBackGroundColorProp { get { if (string.IsNullOrEmpty(_menuBackGroundColorProp)) { _menuBackGroundColorProp = Theme.MenuBackGroundColor; } return _menuBackGroundColorProp; } set => _menuBackGroundColorProp = value; }

        /// <summary>
        /// Starts as an empty DTO; CopiarIpte reads DadosCartao.BoletoSelecionado, which has to be
        /// set before the copy command runs.
        /// </summary>
        public DadosCartaoDTO DadosCartao { get; set; } = new DadosCartaoDTO();

        private ICommand _copiarIpteCommand;
        public ICommand CopiarIpteCommand
        {
            get
            {
                return _copiarIpteCommand ?? (_copiarIpteCommand = new Command
                        (
                            async () =>
                            {
                                await CopiarIpte();
                            },
                            () =>
                            {
                                return true;
                            }
                        ));
            }
        }

        /// <summary>
        /// Does nothing when the typeable line is null, empty or whitespace; otherwise copies it
        /// through the device service resolved from the container and shows a confirmation toast.
        /// </summary>
        public async Task CopiarIpte()
        {
            if (!string.IsNullOrWhiteSpace(DadosCartao.BoletoSelecionado.ipte))
            {
                SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().CopyTextToClipBobard(DadosCartao.BoletoSelecionado.ipte);
                SOLRITRADialogUtils.ShowToast(Translator["SEduLinhaDigitavelCopiadaAreaTransferencia"]);
            }
        }

        public PagamentoComBoletoViewModel()
        {
            LoginVM = SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
        }

        public override async void BeforeBinding()
        {
            SetaTituloPagina();

            base.BeforeBinding();
        }
        private void SetaTituloPagina()
        {
            Title = Translator["SEduPagamentoComBoleto"];
        }
    }
}

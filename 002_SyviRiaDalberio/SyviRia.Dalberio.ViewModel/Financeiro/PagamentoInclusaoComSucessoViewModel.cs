/*
 * Backs the success page shown after either a Boleto payment or a card registration, using
 * DadosCartao.FuncaoPagina to tell them apart. BeforeBinding picks the success message and, unless
 * DadosCartao.TituloPagina already has text, the title. The back button is disabled, and
 * VoltarPaginaInicialCommand returns to the root page. VisualizarBottomCommand opens the receipt
 * page for the same Boleto with sharing turned off.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Financeiro
{
    public class PagamentoInclusaoComSucessoViewModel : BaseViewModel, IPagamentoInclusaoComSucessoViewModel
    {
        private string _menuTextColorProp;

        private string _menuBackGroundColorProp;
        /// <summary>
        /// Filled in BeforeBinding with no change notice, so it is already set when binding reads
        /// it.
        /// </summary>
        public string MensagemSucesso { get; set; }

        /// <summary>
        /// Both the message and the title are derived from this, so the caller must fill it before
        /// BeforeBinding runs.
        /// </summary>
        public DadosCartaoDTO DadosCartao { get; set; } = new DadosCartaoDTO();

        public IAppTheme Theme { get { return SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<Model.IDalbeRioSettings>().Theme; } }
        public string MenuTextColorProp { get { if (string.IsNullOrEmpty(_menuTextColorProp)) { _menuTextColorProp = Theme.MenuTextColor; } return _menuTextColorProp; } set => _menuTextColorProp = value; }
        public string MenuBackGroundColorProp { get { if (string.IsNullOrEmpty(_menuBackGroundColorProp)) { _menuBackGroundColorProp = Theme.MenuBackGroundColor; } return _menuBackGroundColorProp; } set => _menuBackGroundColorProp = value; }

        public override void BeforeBinding()
        {
            // Only PagarBoletosSelecionados gets the payment message; every other FuncaoPagina
            // value gets the card-registration message.
            if (DadosCartao.FuncaoPagina == FuncaoPaginaDadosCartaoEnum.PagarBoletosSelecionados)
            {
                MensagemSucesso = Translator["SEduPagamentoRealizadoComSucesso"];
            }
            else
            {
                MensagemSucesso = Translator["SEduInclusaoCartaoRealizadaComSucesso"];
            }

            SetaTituloPagina();
            BackButtonEnabled = false;                                            

            base.BeforeBinding();
        }

        private void SetaTituloPagina()
        {

            // When TituloPagina has text, Title is left unchanged here rather than set from it.
            if (string.IsNullOrEmpty(DadosCartao.TituloPagina))
            {

                // Same rule as the message: PagarBoletosSelecionados gets the payment title, and
                // every other value gets the card-registration title.
                switch (DadosCartao.FuncaoPagina)
                {

                    case FuncaoPaginaDadosCartaoEnum.PagarBoletosSelecionados:
                        Title = Translator["SEduTituloPagamento"];
                        break;
                    default:
                        Title = Translator["SEduTituloInclusaoCartao"];
                        break;
                }
            }
        }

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
                            // The flag is set before popping to the root and stays set even if the
                            // pop throws.
                            Settings.RefreshViewModelOnRootPage = true;
                            await PageContext.PopToRootAsync();
                        }
                        catch (System.Exception ex)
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

        private ICommand _visualizarBottomCommand;
        public ICommand VisualizarBottomCommand
        {

            get
            {
                return _visualizarBottomCommand ?? (_visualizarBottomCommand = new Command
                (
                    async () =>
                    {
                        await VisualizarComprovante(compartilharComprovante: false);
                    },
                    () =>
                    {
                        return true;
                    }
                ));
            }
        }

        /// <summary>
        /// Pushes the receipt page with the Boleto from DadosCartao, passes the sharing choice
        /// through, and sets RefreshViewModelOnRootPage on the receipt view model.
        /// </summary>
        private async Task VisualizarComprovante(bool compartilharComprovante)
        {
            await PageContext.PushAsync<IVisualizarComprovantePage, IVisualizarComprovanteViewModel>(new System.Action<IVisualizarComprovanteViewModel>(vm =>
            {
                vm.BoletoSelecionado = DadosCartao.BoletoSelecionado;
                vm.CompartilharComprovante = compartilharComprovante;
                vm.RefreshViewModelOnRootPage = true;
            }));
        }
    }     
}

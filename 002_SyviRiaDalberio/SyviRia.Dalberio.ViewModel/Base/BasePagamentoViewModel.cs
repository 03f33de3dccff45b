/*
 * Shared payment flow for view models. EfetuarPagamento lets subclasses fill card data first, then
 * goes back to the root page if HabilitaPagamento is false. Otherwise it builds a gateway through
 * PaymentGatewayFactory, runs the payment and pushes the success page. Any exception from gateway
 * creation, payment or navigation is shown as a translated alert instead of being rethrown.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Negocio.Financeiro;
using SyviRia.Dalberio.Negocio.Financeiro.Interfaces;
using SyviRia.Dalberio.Service.Financeiro;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Bindings.FingerPrint;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Base
{
    public partial class BasePagamentoViewModel : BaseViewModel
    {
		/// <summary>
		/// This DTO object is handed to the gateway and then to the success page view model, so
		/// both work on the same data.
		/// </summary>
		public DadosCartaoDTO DadosCartao { get; set; } = new DadosCartaoDTO();

		/// <summary>
		/// Resolved once in the constructor. UsuarioLogado reads the current user through it.
		/// </summary>
		protected ILoginViewModel LoginVM;

		protected IAppTheme Theme { get { return SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme; } }

		public BasePagamentoViewModel()
        {
            LoginVM = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
        }

        /// <summary>
        /// RefreshViewModelOnRootPage is set before popping so the root page reloads. A navigation
        /// error is only shown, and the method still returns false.
        /// </summary>
        private async Task<bool> ValidaConfirmacaoDePagamento()
        {
            if (!this.DadosCartao.HabilitaPagamento)
            {
                SOLRITRADialogUtils.ShowAlert(SOLRITRATranslator.Instance["SEduValidSessaoExpiradaParaPagamentoRedirectPagInicial"]);
                ((IRMSSettings)Settings).RefreshViewModelOnRootPage = true;

                try
                {
                    await this.PageContext.PopToRootAsync();
                }
                catch (Exception ex)
                {
                    SOLRITRADialogUtils.ShowAlert(String.Format(SOLRITRATranslator.Instance["SEduValidErroRedirecionarPaginaInicialMensagem"], ex.Message));
                }
            }

            return this.DadosCartao.HabilitaPagamento;
        }

		/// <summary>
		/// The hook runs before the check, so a subclass can change HabilitaPagamento before it is
		/// read.
		/// </summary>
		public async Task EfetuarPagamento()
		{
			await PreencheDadosCartaoAntesPagamento();

			var validaConfirmacaoPagamento = await ValidaConfirmacaoDePagamento();

			if (validaConfirmacaoPagamento)
			{
				try
				{
					IPaymentGateway paymentGateway = await this.CriaPaymentGateway();

					await paymentGateway.EfetuarPagamento();

					await this.GoToSuccessPage();
				}
				catch (Exception ex)
				{
					SOLRITRADialogUtils.ShowAlert(String.Format(SOLRITRATranslator.Instance["SEduErroAoRealizarPagamento"], ex.Message));
				}
			}
		}

		protected virtual Task PreencheDadosCartaoAntesPagamento() => Task.CompletedTask;

		/// <summary>
		/// The URL is null when Settings or its Parametros is null.
		/// </summary>
		private Task<IPaymentGateway> CriaPaymentGateway()
		{
			PaymentGatewayFactory factory = new PaymentGatewayFactory(DadosCartao, UsuarioLogado, this.Settings?.Parametros?.UrlEducaMobile);

			return factory.CriaPaymentGateway();
		}

		/// <summary>
		/// Asked from the login view model on every read, not cached.
		/// </summary>
		public SocialLoginDTO UsuarioLogado { get => LoginVM.GetUsuarioLogadoDTO(); }

        /// <summary>
        /// The success page receives its data through the setup callback before it is shown.
        /// </summary>
        private async Task GoToSuccessPage()
        {
            await this.PageContext.PushAsync<IPagamentoInclusaoComSucessoPage, IPagamentoInclusaoComSucessoViewModel>(vm =>
            {
                this.PreencheDadosPagamentoEfetuado(vm);
            });
        }

        /// <summary>
        /// HabilitaPagamento is cleared here, so a second attempt with the same DTO takes the
        /// expired-session path.
        /// </summary>
        private void PreencheDadosPagamentoEfetuado(IPagamentoInclusaoComSucessoViewModel vm)
        {
            this.DadosCartao.HabilitaPagamento = false;
            vm.DadosCartao = this.DadosCartao;
        }
    }
}

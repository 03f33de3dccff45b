/*
 * Template for card payments and wallet inclusion. EfetuarPagamento marks the card data for paying
 * the selected billets and validates the security code. Under a loading dialog it then lets the
 * subclass tokenize, sets the type to credit, runs the payment call the subclass can extend, and
 * registers a recurrence when automatic payment is on. IncluirCartao builds a wallet DTO from the
 * same card data, lets the subclass encrypt or tokenize it, and posts it. Both paths share the
 * constructor's EduParametrosGateway and one lazily created financial service, and the hooks
 * change the shared DadosCartao in place.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Negocio.Financeiro.Interfaces;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Negocio.Financeiro
{
	public abstract class EduBaseGateway : IPaymentGateway
	{
		/// <summary>
		/// Each subclass decides which antifraud data, if any, is added to the card DTO before
		/// payment.
		/// </summary>
		protected abstract Task PreencheDadosAntifraude(DadosCartaoDTO dadosCartaoTela, SocialLoginDTO usuarioLogado);

		protected EduParametrosGateway ParametrosGateway { get; set; }
		private IEduFinanceiroService _service;
		/// <summary>
		/// The first read creates the service and initialises it with UrlEducaMobile. Later reads
		/// return the same instance.
		/// </summary>
		public IEduFinanceiroService Service
		{
			get
			{
				Lazy();
				return _service;
			}
		}

		private void Lazy()
		{
			if (_service == null)
			{
				_service = CriaFinanceiroService();
			}
		}

		/// <summary>
		/// A failed server response is turned into an exception by ApiExceptionUtils, which stops
		/// the payment flow with that message.
		/// </summary>
		private async Task InsereRecorrencia<T>(T recorrenciaDto) where T : RecorrenciaDTO, new()
		{
			SOLRITRAWebServiceReturn<EduApiReturnType<T>> retornoInclusaoRecorrencia =
				await this.Service.InsereRecorrenciaCartao(ParametrosGateway.UsuarioLogado, recorrenciaDto);

			if (!retornoInclusaoRecorrencia.Success)
			{
				ApiExceptionUtils.ThrowRequestExceptionMessage(retornoInclusaoRecorrencia);
			}
		}

		/// <summary>
		/// digitalWalletCode is the payment's returned wallet code, or 0 when the server sent none.
		/// Nothing is posted unless automatic payment is enabled.
		/// </summary>
		private async Task VerificarInserirRecorrencia(int? digitalWalletCode)
		{
			if (this.ParametrosGateway.DadosCartao.HabilitarPagamentoAutomatico)
			{
				RecorrenciaDTO recorrenciaDto = new RecorrenciaDTO
				{
					CompanyCode = this.ParametrosGateway.DadosCartao.BoletoSelecionado.companyCode,
					BankBilletCode = this.ParametrosGateway.DadosCartao.BoletoSelecionado.bankBilletCode,
					DigitalWalletCode = digitalWalletCode,
					UserCode = this.ParametrosGateway.UsuarioLogado.CodUsuario
				};

				await this.InsereRecorrencia(recorrenciaDto);
			}
		}

		private void SetaFuncaoPagamentoPagina()
		{
			this.ParametrosGateway.DadosCartao.FuncaoPagina = FuncaoPaginaDadosCartaoEnum.PagarBoletosSelecionados;
		}

		/// <summary>
		/// Month and year are converted without padding, so month 3 becomes "3". The Adyen subclass
		/// overwrites them with encrypted values when those exist.
		/// </summary>
		private DigitalWalletDto GetDigitalWalletDto(DadosCartaoDTO dadosCartao)
		{
			return new DigitalWalletDto
			{
				CardFlag = (int)dadosCartao.CardFlag,
				CardNumber = dadosCartao.CardNumber,
				Token = dadosCartao.CardToken,
				CardType = (int)dadosCartao.CardType,
				CardHolderName = dadosCartao.CardHolderName,
				ExpirationMonth = System.Convert.ToString(dadosCartao.ExpirationMonth),
				ExpirationYear = System.Convert.ToString(dadosCartao.ExpirationYear),
				SecurityCode = dadosCartao.SecurityCode,

				//Dados do torador do cartão
				Name = dadosCartao.CardHolderName,
				Email = dadosCartao.EmailHolder,
				Phone = dadosCartao.PhoneHolder,
				Address = dadosCartao.AddressHolder,
				Number = dadosCartao.AddressNumberHolder,
				Complement = dadosCartao.AddresComplementHolder,
				ZipCode = dadosCartao.ZipCodeHolder,
				Neighbourhood = dadosCartao.NeighbourhoodHolder,
				City = dadosCartao.CityHolder,
				State = dadosCartao.StateHolder,
				Country = dadosCartao.CountryHolder,
				CPFCNPJ = dadosCartao.CpfHolder,
				UserCode = ParametrosGateway.UsuarioLogado.CodUsuario,
			};
		}

		protected IEduFinanceiroService CriaFinanceiroService()
		{
			IEduFinanceiroService service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();

			service.InitService(ParametrosGateway.UrlEducaMobile);

			return service;
		}

		/// <summary>
		/// Runs on a pool thread. Whatever FinanceiroUtils throws for an invalid security code
		/// surfaces from EfetuarPagamento before the loading dialog opens.
		/// </summary>
		protected virtual async Task ValidarDadosCartao()
		{
			await Task.Run(
				() =>
				{
					FinanceiroUtils.ValidaCodigoDeSegurancaCartao(this.ParametrosGateway.DadosCartao.SecurityCode);
				});
		}

		/// <summary>
		/// Antifraud data is filled first so the payment request carries it. A null wallet code in
		/// the response becomes 0.
		/// </summary>
		protected virtual async Task<int> EfetuarPagamentoCredito()
		{
			await this.PreencheDadosAntifraude(this.ParametrosGateway.DadosCartao, ParametrosGateway.UsuarioLogado);

			var lancaCreditoTaxaReturn =
				await this.Service.EfetuarPagamentoCredito(this.ParametrosGateway.DadosCartao, ParametrosGateway.UsuarioLogado);

			return lancaCreditoTaxaReturn.DigitalWalletCode.GetValueOrDefault();
		}

		/// <summary>
		/// Always sends the logged user from ParametrosGateway.
		/// </summary>
		protected async Task<DefinedDataAntifraudeDto> GetAntiFraudeData(SocialLoginDTO usuarioLogado, DefinedDataAntifraudeDto definedDataAntifraudeDto)
		{
			return await this.Service.GetAntiFraudeData(ParametrosGateway.UsuarioLogado, definedDataAntifraudeDto);
		}

		public EduBaseGateway(EduParametrosGateway pParametrosGateway)
		{
			this.ParametrosGateway = pParametrosGateway;
		}

		public async Task EfetuarPagamento()
		{
			this.SetaFuncaoPagamentoPagina();

			await this.ValidarDadosCartao();

			// The using block closes the loading dialog when the steps end, including when one of
			// them throws. The exception still reaches the caller.
			using (SOLRITRADialogUtils.ShowLoading(SOLRITRATranslator.Instance["SEduCaptionEfetuandoPagamento"]))
			{
				await this.TokenizaDadosCartaoAntesPagamento();

				// PaymentType is set to "credit" after tokenization, on every payment.
				SetarTipoPagamentoCartaoCredito();

				var digitalWalletCode = await this.EfetuarPagamentoCredito();

				await VerificarInserirRecorrencia(digitalWalletCode);
			}
		}

		/// <summary>
		/// A failed inclusion response becomes an exception.
		/// </summary>
		public async Task IncluirCartao()
		{
			DigitalWalletDto digitalWalletDto = GetDigitalWalletDto(this.ParametrosGateway.DadosCartao);

			await this.PreparaDadosInclusaoCartao(digitalWalletDto);

			SOLRITRAWebServiceReturn<EduApiReturnType<DigitalWalletDto>> inclusao =
				await this.Service.InclusaoDeCartaoNaCarteira(digitalWalletDto, ParametrosGateway.UsuarioLogado);

			if (!inclusao.Success)
			{
				ApiExceptionUtils.ThrowRequestExceptionMessage(inclusao);
			}
		}

		/// <summary>
		/// Default does nothing. Subclasses override it to encrypt or tokenize card data before the
		/// DTO is posted.
		/// </summary>
		protected virtual Task PreparaDadosInclusaoCartao(DigitalWalletDto digitalWalletDto)
		{
			return Task.CompletedTask;
		}

		/// <summary>
		/// Default does nothing. Only gateways that must tokenize before paying override it.
		/// </summary>
		protected virtual Task TokenizaDadosCartaoAntesPagamento()
		{
			return Task.CompletedTask;
		}

		private void SetarTipoPagamentoCartaoCredito()
		{
			this.ParametrosGateway.DadosCartao.PaymentType = "credit";
		}

	}
}

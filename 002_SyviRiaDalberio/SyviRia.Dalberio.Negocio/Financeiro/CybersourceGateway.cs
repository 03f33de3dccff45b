/*
 * Cybersource version of the payment gateway. Before a credit payment it asks the server for a
 * flexible token, stores the token and replaces CardNumber with the masked PAN. It then sets a
 * device fingerprint session code and gathers antifraud fields and the device IP before the base
 * class sends the payment. Adding a card to the wallet tokenizes the same way and copies the token
 * and masked number onto the wallet DTO.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Bindings.FingerPrint;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Negocio.Financeiro
{
	public class CybersourceGateway : EduBaseGateway
	{
		/// <summary>
		/// The fingerprint ID depends on whether the server reports production for the selected
		/// billet's company and branch. Null codes are sent as 0, and a selected billet must exist.
		/// </summary>
		private async Task ProcessarFingerPrint()
		{
			bool ambienteProducao = await this.Service.AmbienteProducao(ParametrosGateway.UsuarioLogado, this.ParametrosGateway.DadosCartao.BoletoSelecionado.companyCode ?? default(int), this.ParametrosGateway.DadosCartao.BoletoSelecionado.branchCode ?? default(int));

			IFingerPrintSDK fingerPrint = SOLRITRADependencyResolver.Container.GetService<IFingerPrintSDK>();

			ParametrosGateway.DadosCartao.SessionCode = fingerPrint.GetDeviceFingerPrintID(ambienteProducao);
		}

		/// <summary>
		/// Describes the channel (Device.RuntimePlatform), the billet, whether the card was copied
		/// or comes from the wallet, and the app version. The server answers with the fields to
		/// attach.
		/// </summary>
		protected override async Task PreencheDadosAntifraude(DadosCartaoDTO dadosCartaoTela, SocialLoginDTO usuarioLogado)
		{
			DefinedDataAntifraudeDto definedDataAntifraudeDto = new DefinedDataAntifraudeDto
			{
				CompanyCode = dadosCartaoTela.BoletoSelecionado.companyCode ?? default(int),
				BranchCode = dadosCartaoTela.BoletoSelecionado.branchCode ?? default(int),
				ChannelCode = Device.RuntimePlatform,
				BankBilletCode = dadosCartaoTela.BoletoSelecionado.bankBilletCode ?? default(int),
				CopiedCard = dadosCartaoTela.CopiedCard,
				DigitalWalletCard = dadosCartaoTela.DigitalWalletCode.HasValue,
				Version = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().VersionApp,
				AntifraudFields = null
			};

			definedDataAntifraudeDto = await this.GetAntiFraudeData(usuarioLogado, definedDataAntifraudeDto);

			// The card's AntifraudFields are replaced only when the server returned some.
			// Otherwise any earlier value stays.
			if (definedDataAntifraudeDto != null && definedDataAntifraudeDto.AntifraudFields != null)
			{
				dadosCartaoTela.AntifraudFields = definedDataAntifraudeDto.AntifraudFields;
			}

			dadosCartaoTela.IpAddress = await ServiceUtils.GetIPAddress();
		}

		/// <summary>
		/// Builds and initialises its own service instance instead of reusing the cached Service
		/// property.
		/// </summary>
		private async Task<FlexibleTokenTokenizeResponseDto> GetFlexibleToken()
		{
			IEduFinanceiroService service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();

			service.InitService(this.ParametrosGateway.UrlEducaMobile);

			return await service.GetFlexibleToken(ParametrosGateway.UsuarioLogado, ParametrosGateway.DadosCartao);
		}

		/// <summary>
		/// After this step CardNumber holds the masked PAN, so the full number is not in the
		/// DadosCartao that the payment request sends.
		/// </summary>
		protected override async Task TokenizaDadosCartaoAntesPagamento()
		{
			if (ParametrosGateway.DadosCartao.DigitalWalletCode == null) // Caso esteja usando uma carto armazenada, os dados no for preenchidos no DadosCartao
			{
				FlexibleTokenTokenizeResponseDto flexibleTokenTokenizeResponse = await GetFlexibleToken();

				ParametrosGateway.DadosCartao.CardToken = flexibleTokenTokenizeResponse.Token;
				ParametrosGateway.DadosCartao.CardNumber = flexibleTokenTokenizeResponse.MaskedPan;
			}
		}

		/// <summary>
		/// The fingerprint is taken first so SessionCode is already set when the base class fills
		/// antifraud data and sends the payment.
		/// </summary>
		protected override async Task<int> EfetuarPagamentoCredito()
		{
			await this.ProcessarFingerPrint();

			return await base.EfetuarPagamentoCredito();
		}

		public CybersourceGateway(EduParametrosGateway pParametrosGateway) : base(pParametrosGateway)
		{

		}

		/// <summary>
		/// Unlike the payment path, this tokenizes without checking DigitalWalletCode.
		/// </summary>
		protected override async Task PreparaDadosInclusaoCartao(DigitalWalletDto digitalWalletDto)
		{
			await Task.Run(async () =>
			{
				var tokenizeResponse = await this.Service.GetFlexibleToken(this.ParametrosGateway.UsuarioLogado, this.ParametrosGateway.DadosCartao);

				this.ParametrosGateway.DadosCartao.CardToken = tokenizeResponse.Token;
				this.ParametrosGateway.DadosCartao.CardNumber = tokenizeResponse.MaskedPan;

				digitalWalletDto.CardNumber = this.ParametrosGateway.DadosCartao.CardNumber;
				digitalWalletDto.Token = this.ParametrosGateway.DadosCartao.CardToken;
			});
		}

	}
}

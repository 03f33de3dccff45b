/*
 * Adyen version of the payment gateway. It encrypts card fields with the Adyen public key from the
 * financial parameters before a credit payment and before a card is added to the wallet. The
 * encrypted values are written back into the shared DadosCartao, and for wallet inclusion they are
 * also copied over the plain values in the wallet DTO. It adds no antifraud data.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Negocio.Financeiro
{
	public class AdyenGateway : EduBaseGateway
	{
		public AdyenGateway(EduParametrosGateway pParametrosGateway) : base(pParametrosGateway)
		{

		}

		/// <summary>
		/// The encryption runs on a pool thread. It must finish before SetarDadosCriptografados
		/// reads the Encrypted* fields it has just filled.
		/// </summary>
		protected override async Task PreparaDadosInclusaoCartao(DigitalWalletDto digitalWalletDto)
		{
			await Task.Run(() =>
			{
				this.CriptografarDadosCartao();

				this.SetarDadosCriptografados(digitalWalletDto);
			});
		}

		/// <summary>
		/// Only non-empty encrypted fields overwrite the DTO. A field left empty, such as the
		/// security code when none was typed, keeps the plain value GetDigitalWalletDto copied in.
		/// </summary>
		private void SetarDadosCriptografados(DigitalWalletDto digitalWalletDto)
		{
			if (!string.IsNullOrEmpty(base.ParametrosGateway.DadosCartao.EncryptedCardNumber))
			{
				digitalWalletDto.CardNumber = base.ParametrosGateway.DadosCartao.EncryptedCardNumber;
			}

			if (!string.IsNullOrEmpty(base.ParametrosGateway.DadosCartao.EncryptedExpiryMonth))
			{
				digitalWalletDto.ExpirationMonth = base.ParametrosGateway.DadosCartao.EncryptedExpiryMonth;
			}

			if (!string.IsNullOrEmpty(base.ParametrosGateway.DadosCartao.EncryptedExpiryYear))
			{
				digitalWalletDto.ExpirationYear = base.ParametrosGateway.DadosCartao.EncryptedExpiryYear;
			}

			if (!string.IsNullOrEmpty(base.ParametrosGateway.DadosCartao.EncryptedSecurityCode))
			{
				digitalWalletDto.SecurityCode = base.ParametrosGateway.DadosCartao.EncryptedSecurityCode;
			}
		}		

		/// <summary>
		/// Encryption must come before the base call so the Encrypted* fields are already set in
		/// the DadosCartao that the service sends.
		/// </summary>
		protected override async Task<int> EfetuarPagamentoCredito()
		{
			this.CriptografarDadosCartao();

			return await base.EfetuarPagamentoCredito();
		}

		private void CriptografarDadosCartao()
		{
			DadosCartaoDTO dadosCartao = base.ParametrosGateway.DadosCartao;
			// If ParametrosFinanceiro is null, the key's Jwk is null rather than an exception
			// being thrown here.
			FlexibleTokenKeysDto chave = new FlexibleTokenKeysDto { Jwk = base.ParametrosGateway.ParametrosFinanceiro?.AdyenPublicKey };

			if (dadosCartao.DigitalWalletCode == null) // Cartão armazenado: o número e a validade ficam no Adyen
			{
				dadosCartao.EncryptedCardNumber = FlexTokenUtils.Encrypt(dadosCartao.CardNumber, chave);
				// The month is padded to two digits before encryption, so 3 becomes "03". The year
				// is encrypted with its default formatting.
				dadosCartao.EncryptedExpiryMonth = FlexTokenUtils.Encrypt(dadosCartao.ExpirationMonth.ToString("00"), chave);
				dadosCartao.EncryptedExpiryYear = FlexTokenUtils.Encrypt(dadosCartao.ExpirationYear.ToString(), chave);
			}

			// The security code is encrypted whether or not the card comes from the wallet, but
			// only when one was entered.
			if (!string.IsNullOrEmpty(dadosCartao.SecurityCode))
			{
				dadosCartao.EncryptedSecurityCode = FlexTokenUtils.Encrypt(dadosCartao.SecurityCode, chave);
			}
		}

		/// <summary>
		/// Fills nothing, so payments through this gateway carry no antifraud fields or IP address.
		/// </summary>
		protected override async Task PreencheDadosAntifraude(DadosCartaoDTO dadosCartaoTela, SocialLoginDTO usuarioLogado)
		{
		}
	}
}

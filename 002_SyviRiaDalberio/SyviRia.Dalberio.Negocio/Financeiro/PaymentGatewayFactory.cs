/*
 * Picks the payment gateway. It fetches financial parameters for the selected billet's company and
 * branch, packs them with the card data, user and service URL into an EduParametrosGateway, and
 * returns an AdyenGateway or a CybersourceGateway. The gateway holds the same DadosCartaoDTO
 * object given here, so its changes show up in the caller's card data.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Negocio.Financeiro.Interfaces;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using System;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Negocio.Financeiro
{
	public class PaymentGatewayFactory
	{
		private DadosCartaoDTO _dadosCartao;
		private SocialLoginDTO _usuarioLogado;
		private string _urlEducaMobile;

		public PaymentGatewayFactory(DadosCartaoDTO pDadosCartao, SocialLoginDTO pUsuarioLogado, string pUrlEducaMobile)
		{
			this._dadosCartao = pDadosCartao;
			this._usuarioLogado = pUsuarioLogado;
			this._urlEducaMobile = pUrlEducaMobile;
		}

		private IEduFinanceiroService CriaFinanceiroService()
		{
			IEduFinanceiroService service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();

			service.InitService(this._urlEducaMobile);

			return service;
		}

		private async Task<FinancialParametersDto> CriaParametrosFinanceiro()
		{
			// With no selected billet, or with null codes, company and branch are both sent as 0.
			int codigoColigada = this._dadosCartao.BoletoSelecionado != null ? this._dadosCartao.BoletoSelecionado.companyCode ?? default(int) : 0;
			int coigoFilial = this._dadosCartao.BoletoSelecionado != null ? this._dadosCartao.BoletoSelecionado.branchCode ?? default(int) : 0;

			return await CriaFinanceiroService().ParametrosFinanceiro(this._usuarioLogado, codigoColigada, coigoFilial);
		}

		public async Task<IPaymentGateway> CriaPaymentGateway()
		{
			FinancialParametersDto parametrosFinanceiro = await this.CriaParametrosFinanceiro();

			EduParametrosGateway gateway = await this.CriaParametrosGateway(parametrosFinanceiro);

			// Any other TransactionModel value, including one not listed anywhere in the shown
			// code, falls through to Cybersource.
			if (parametrosFinanceiro.TransactionModel == 7) // 7 is Adyen!
			{
				return new AdyenGateway(gateway);
			}

			return new CybersourceGateway(gateway);
		}

		/// <summary>
		/// Wraps a plain object construction in Task.Run. The result is the same bundle either way.
		/// </summary>
		private async Task<EduParametrosGateway> CriaParametrosGateway(FinancialParametersDto pParametrosFinanceiro)
		{
			return await Task.Run(() =>
			{
				return new EduParametrosGateway
				{
					DadosCartao = _dadosCartao,
					UsuarioLogado = _usuarioLogado,
					UrlEducaMobile = _urlEducaMobile,
					ParametrosFinanceiro = pParametrosFinanceiro
				};
			});
		}
	}
}

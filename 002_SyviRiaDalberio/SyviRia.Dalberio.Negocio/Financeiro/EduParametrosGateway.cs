using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Views.Page.Financeiro;

namespace SyviRia.Dalberio.Negocio.Financeiro
{
	public class EduParametrosGateway
	{
		/// <summary>
		/// This starts non-null, while UsuarioLogado and ParametrosFinanceiro stay null until set.
		/// AdyenGateway reads ParametrosFinanceiro with ?. for that case.
		/// </summary>
		public DadosCartaoDTO DadosCartao { get; set; } = new DadosCartaoDTO();

		public SocialLoginDTO UsuarioLogado { get; set; }

		public string UrlEducaMobile { get; set; }

		FinancialParametersDto fla; // Campo privado para impedir de acessar o campo direto. Tem que setar pela propriedade ParametrosFinanceiro
		public FinancialParametersDto ParametrosFinanceiro
		{
			get { return this.fla; }
			set
			{
				this.fla = value;
			}
		}
	}
}

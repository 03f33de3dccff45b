using System.Threading.Tasks;

namespace SyviRia.Dalberio.Negocio.Financeiro.Interfaces
{
    /// <summary>
    /// Gateway de pagamento por cartão escolhido pela PaymentGatewayFactory a partir dos parâmetros
    /// financeiros da coligada/filial (TransactionModel 7 = Adyen, demais = Cybersource).
    /// O pagamento só é considerado feito quando o gateway (via API educacional) o confirma.
    /// </summary>
    public interface IPaymentGateway
    {
        /// <summary>Paga os boletos selecionados com o cartão de DadosCartao (tokenização, antifraude e cobrança).</summary>
        Task EfetuarPagamento();

        /// <summary>Inclui o cartão de DadosCartao na carteira digital do usuário.</summary>
        Task IncluirCartao();
    }
}

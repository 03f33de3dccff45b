using System.Net;

namespace SyviRia.Dalberio.Service.Financeiro
{
    /// <summary>
    /// Rotas financeiras da API educacional (relativas à UrlEducaMobile), as mesmas do servidor
    /// (stubs/Server FinanceRoutes.cs). A cobrança do cartão fica atrás destas rotas; só a tokenização Flex da
    /// Cybersource vai direto ao serviço, no endereço do Host configurado: nenhum endereço fixo.
    /// </summary>
    public static class FinanceiroRotas
    {
        public const string Base = "api/educational/v1/financial/";

        /// <summary>Menu pai das permissões financeiras (tagMenu 1 = financeiro, 2 = negociação on-line, 3 = DalbeRio Pay por coligada, 4 = extrato financeiro).</summary>
        public const string MenuFinanceiro = "e3b0c44298fc1c149afbf4c8996fb924";

        public const string Boletos = "bankbillets";
        public const string ResumoPagamento = "paymentsummary";
        public const string RegistroBoleto = "bankbillets/register";
        public const string PagamentoCartaoCredito = "payments/creditcard";
        public const string TokenFlexivel = "flexibletoken";
        public const string CarteiraDigital = "digitalwallets";
        public const string Recorrencias = "recurrences";
        public const string Antifraude = "antifraud";
        public const string TemplatesNegociacao = "negotiation/templates";
        public const string SimulacaoNegociacao = "negotiation/simulate";
        public const string TermoNegociacao = "negotiation/term";
        public const string Negociacao = "negotiation";

        public static string Recibo(int codColigada, int idBoleto) => $"{Boletos}/{codColigada}|{idBoleto}/receipt";
        public static string Pix(int codColigada, int codFilial, int idBoleto) => $"{Boletos}/{codColigada}|{codFilial}|{idBoleto}/pix";
        public static string Parametros(int codColigada, int codFilial) => $"parameters?companyCode={codColigada}&branchCode={codFilial}";
        public static string AmbienteProducao(int codColigada, int codFilial) => $"parameters/production?companyCode={codColigada}&branchCode={codFilial}";
        public static string ParametrosFolha(int codColigada) => $"payroll-parameters?companyCode={codColigada}";
        public static string CarteiraDoUsuario(string codUsuario) => $"{CarteiraDigital}?userCode={WebUtility.UrlEncode(codUsuario)}";
        public static string CartaoDaCarteira(int digitalWalletCode) => $"{CarteiraDigital}/{digitalWalletCode}";
        public static string RecorrenciasDoUsuario(string codUsuario) => $"{Recorrencias}?userCode={WebUtility.UrlEncode(codUsuario)}";
        public static string Recorrencia(object id) => $"{Recorrencias}/{id}";
        public static string ValoresTemplate(int codigoTemplate) => $"{TemplatesNegociacao}/{codigoTemplate}/values";
    }
}

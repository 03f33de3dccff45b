namespace SyviRia.Dalberio.Model.DTO.Financeiro
{
    /// <summary>
    /// Parâmetros da folha de pagamento (máscara de telefone; "D" é dígito)
    /// </summary>
    public class FopParametersDto
    {
        public string TelephoneMask { get; set; }
    }

    /// <summary>
    /// Link de pagamento PIX de um boleto
    /// </summary>
    public class PaymentLinkDto
    {
        public string QrCode { get; set; }
        public string QrCodeText { get; set; }
        public decimal? Amount { get; set; }
    }
}

/*
 * Validation helpers for payment data: CPF check digits, e-mail format, presence and length of the
 * card security code, and a floor of one for installment counts.
 */
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Text.RegularExpressions;

namespace SyviRia.Dalberio.Helpers
{
    public static class FinanceiroUtils
    {
        public static bool CpfValido(string cpf)
        {
            // Weights for the first check digit over nine digits, and for the second over ten.
            var tamanho = new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            var tamanho2 = new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            int resto;
            string digito;

            // Dots and hyphens are stripped, but other non-digit characters stay and make
            // int.Parse throw below. A null cpf throws here.
            cpf = cpf.Trim();
            cpf = cpf.Replace(".", "").Replace("-", "");
            if (cpf.Length != 11)
            {
                return false;
            }

            var tempCpf = cpf.Substring(0, 9);
            var somar = 0;
            for (var i = 0; i < 9; i++)
            {
                somar += int.Parse(tempCpf[i].ToString()) * tamanho[i];
            }

            resto = somar % 11;
            // A remainder below 2 gives digit 0, otherwise 11 minus the remainder. For
            // 123.456.789-09 the sum is 210, remainder 1, digit 0; the second pass sums 255,
            // remainder 2, digit 9.
            resto = resto < 2 ? 0 : 11 - resto;

            digito = resto.ToString();
            tempCpf += digito;

            somar = 0;
            for (var i = 0; i < 10; i++)
            {
                somar += int.Parse(tempCpf[i].ToString()) * tamanho2[i];
            }

            resto = somar % 11;
            resto = resto < 2 ? 0 : 11 - resto;

            digito += resto.ToString();

            // Compares the two computed digits, "09" in the example, with the last two characters.
            return cpf.EndsWith(digito);
        }

        public static bool EmailValido(string email)
        {
            // Letters and digits in runs split by single _ . or - before the @, dot- or
            // hyphen-separated labels after it, and a final part of two or more letters.
            var emailRegex =new Regex(@"^[A-Za-z0-9]+(([_\.\-][a-zA-Z0-9]+)*)@([A-Za-z0-9]+)(([\.\-][a-zA-Z0-9]+)*)\.([A-Za-z]{2,})$");
            return emailRegex.IsMatch(email);
        }

        public static void ValidaCodigoDeSegurancaCartao(string codigoDeSeguranca)
        {
            if (string.IsNullOrEmpty(codigoDeSeguranca))
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduValidCodigoSegurancaoCartaoNaoFoiInformado"]);
            }

            // Only presence and a minimum of three characters are checked.
            if (codigoDeSeguranca.Length < 3)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduValidCodigoSegurancaoCartaoMenorQueTresDigitos"]);
            }
        }

        public static int GetNumeroMaximoParcelas(this int numeroMaximoParcelas)
        {
            // Zero or negative counts become 1; 6 stays 6.
            return numeroMaximoParcelas > 0 ? numeroMaximoParcelas : 1;
        }
    }
}

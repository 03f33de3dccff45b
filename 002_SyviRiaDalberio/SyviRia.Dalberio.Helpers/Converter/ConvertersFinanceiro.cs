/*
 * Xamarin.Forms value converters for financial and publication screens. They format currency and
 * CPF and parse both back, detect a boleto typable line inside message text, extract a file name
 * from a path or URL, and map a theme to a colour. The converters are independent of each other.
 * Only the IPTE converter also exposes a public static helper that code can call without binding.
 */
using SyviRia.Dalberio.Model.AzureModel.Interface;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    /// <summary>
    /// Valor (decimal) para moeda: R$ 1.234,56
    /// </summary>
    public class ConverterNumberToMoney : IValueConverter
    {
        private static readonly CultureInfo Real = new CultureInfo("pt-BR");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;
            // Numeric strings are read with invariant culture, so "1234.56" becomes R$ 1.234,56.
            // Text that is not a number makes Convert.ToDecimal throw.
            return System.Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString("C", Real);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Accepts the currency symbol and pt-BR separators, so "R$ 1.234,56" gives 1234.56.
            // Null or unparsable text gives 0.
            return decimal.TryParse(value?.ToString(), NumberStyles.Currency, Real, out var valor) ? valor : 0m;
        }
    }

    /// <summary>
    /// CPF com máscara: 000.000.000-00
    /// </summary>
    public class ConverterFormatCPF : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var digitos = new string((value?.ToString() ?? string.Empty).Where(char.IsDigit).ToArray());
            // Anything that is not exactly 11 digits is returned as typed, and null stays null, so
            // partial input is not masked.
            if (digitos.Length != 11)
                return value?.ToString();
            // 12345678901 becomes 123.456.789-01.
            return $"{digitos.Substring(0, 3)}.{digitos.Substring(3, 3)}.{digitos.Substring(6, 3)}-{digitos.Substring(9, 2)}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new string((value?.ToString() ?? string.Empty).Where(char.IsDigit).ToArray());
        }
    }

    /// <summary>
    /// Indica se o texto da mensagem tem uma linha digitável de boleto (IPTE)
    /// </summary>
    public class ConverterIPTEVisible : IValueConverter
    {
        /// <summary>
        /// Eight digit groups of 5, 5, 5, 6, 5, 6, 1 and 14 (47 digits) with optional dot or space
        /// separators. The pattern is unanchored, so the line is found anywhere inside a longer
        /// message.
        /// </summary>
        private static readonly Regex Linha = new Regex(@"\d{5}[\.\s]?\d{5}\s?\d{5}[\.\s]?\d{6}\s?\d{5}[\.\s]?\d{6}\s?\d\s?\d{14}");

        /// <summary>
        /// Linha digitável contida no texto (ou null).
        /// </summary>
        public static string ExtracValueIPTE(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return null;
            var encontrada = Linha.Match(texto);
            // Only the first line found is returned, with its separators exactly as they appear in
            // the text.
            return encontrada.Success ? encontrada.Value : null;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ExtracValueIPTE(value?.ToString()) != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way converter: the value is handed back unchanged.
            return value;
        }
    }

    /// <summary>
    /// Caminho ou URL de um arquivo da publicação para o nome do arquivo
    /// </summary>
    public class ArquivoPublicacaoNomeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var caminho = value?.ToString();
            if (string.IsNullOrEmpty(caminho))
                return string.Empty;
            // The query string is cut off before the name is taken, then percent-escapes are
            // decoded, so "docs/Edital%20final.pdf?v=2" gives "Edital final.pdf".
            return Uri.UnescapeDataString(Path.GetFileName(caminho.Split('?')[0]));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Tema para a cor do texto do botão de filtro selecionado na pesquisa
    /// </summary>
    public class ConverterSelectedDataSearchPage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var theme = value as IAppTheme;
            // A missing theme or an empty menu colour falls back to Color.Default.
            return string.IsNullOrEmpty(theme?.MenuBackGroundColor) ? Color.Default : Color.FromHex(theme.MenuBackGroundColor);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}

using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Model;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Images;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    /// <summary>Base dos conversores de ida só.</summary>
    public abstract class ConverterUmSentido : IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        /// <summary>
        /// Binding back through any of these converters throws, so they only fit one-way bindings.
        /// </summary>
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>Valor preenchido: não nulo, texto não vazio, lista com itens.</summary>
        internal static bool Preenchido(object value)
        {
            // Whitespace-only text and empty collections count as empty. Any other object counts
            // as filled, including false and 0.
            switch (value)
            {
                case null: return false;
                case string texto: return !string.IsNullOrWhiteSpace(texto);
                case ICollection lista: return lista.Count > 0;
                default: return true;
            }
        }

        internal static string CorTema(Func<Model.AzureModel.Interface.IAppTheme, string> cor)
        {
            // A null settings object or theme gives null, and callers then use their own default
            // color.
            var tema = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>()?.Theme;
            return tema == null ? null : cor(tema);
        }

        internal static Color DeHex(string hex, Color padrao)
        {
            return string.IsNullOrWhiteSpace(hex) ? padrao : Color.FromHex(hex);
        }

        /// <summary>A mesma cor com a transparência multiplicada por <paramref name="fator"/>.</summary>
        internal static Color ComAlfa(Color cor, double fator)
        {
            // For example, an opaque color with fator 0.9 comes out with alpha 0.9.
            return new Color(cor.R, cor.G, cor.B, cor.A * fator);
        }
    }

    /// <summary>Visível quando há valor (não nulo, lista com itens).</summary>
    public class ConvertNullToInvisible : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Preenchido(value);
    }

    public class InverseBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Anything other than a bool true becomes true, so null gives true. Both directions are
        /// the same, so two-way bindings round-trip.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
    }

    public class IsNullConverter : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value == null;
    }

    /// <summary>Visível quando o texto está preenchido (ou, invertido, quando está vazio).</summary>
    public class ConverterStringIsNullOrEmptyToBool : ConverterUmSentido
    {
        private readonly bool _inverte;

        public ConverterStringIsNullOrEmptyToBool() : this(false)
        {
        }

        public ConverterStringIsNullOrEmptyToBool(bool inverte)
        {
            _inverte = inverte;
        }

        /// <summary>
        /// Non-inverted gives true for non-empty text; inverted gives true for null or "".
        /// Whitespace counts as filled here, unlike Preenchido.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.IsNullOrEmpty(value?.ToString()) == _inverte;
    }

    /// <summary>Visível quando há valor.</summary>
    public class VisibilidadeConverter : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Preenchido(value);
    }

    /// <summary>Tamanho dado quando há valor, zero quando não há.</summary>
    public class ConverterSizeToZeroIfNotVisible : ConverterUmSentido
    {
        public int Size { get; set; }

        /// <summary>
        /// The two branches return different boxed types: Size is an int and zero is a double.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            Preenchido(value) ? Size : 0d;
    }

    /// <summary>A notificação é uma enquete.</summary>
    public class ConverterOpcaoEnqueteVisible : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string tipo = value?.ToString()?.Trim();
            // The trimmed text matches either the code constant exactly or the name constant
            // ignoring case.
            return tipo == DalberioConstants.TIPO_NOTIFICACAO_ENQUETE
                || string.Equals(tipo, DalberioConstants.TIPO_NOTIFICACAO_ENQUETE_NOME, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>Opções de uma enquete (texto separado por ';').</summary>
    public class ConverterOpcoesEnquete : ConverterUmSentido
    {
        /// <summary>
        /// Empty entries are dropped before trimming, so whitespace-only entries survive as "". For
        /// example, "a; ;b" gives ["a", "", "b"].
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            (value?.ToString() ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Trim()).ToList();
    }

    /// <summary>Largura do contador de uma aba: cresce com o número de dígitos (parâmetro: margem).</summary>
    public class ConverterRootTabBadgeMenuItem : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A missing or unparseable parameter leaves the margin at 0.
            int.TryParse(parameter?.ToString(), out int margem);
            int digitos = (value?.ToString() ?? string.Empty).Length;
            // Eight units per digit plus the margin on both sides, with a floor of 18. For
            // example, "125" with margin 4 gives 3*8 + 8 = 32, and "7" with no margin gives 8,
            // raised to 18.
            return Math.Max(18d, digitos * 8d + 2 * margem);
        }
    }

    /// <summary>Cor de uma aba: a do tema quando selecionada; com parâmetro (borda), transparente quando não.</summary>
    public class ConverterRootTabSelectedMenuItem : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool selecionado = value is bool b && b;
            if (selecionado)
                return DeHex(CorTema(t => t.ThemeColor), Color.Black);
            // When not selected: gray with no parameter, and transparent when any parameter is
            // given.
            return parameter == null ? Color.FromHex("#9E9E9E") : Color.Transparent;
        }
    }

    /// <summary>Altura da barra de abas (parâmetro), maior em tablets.</summary>
    public class ConverterSizeLayoutRootTabPage : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The invariant culture makes "40.5" parse the same on every device. An unparseable
            // parameter gives height 0. On a tablet, 40 becomes 60.
            double.TryParse(parameter?.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out double altura);
            if (Device.Idiom == TargetIdiom.Tablet)
                altura *= 1.5;
            return new GridLength(altura);
        }
    }

    /// <summary>Itens da barra visíveis só quando a aba selecionada é a indicada (parâmetro: nome do view model).</summary>
    public class ConverterToolBarItemsMenu : ConverterUmSentido
    {
        /// <summary>
        /// Compares the runtime type's short name without its namespace, so renaming the view model
        /// class stops the match.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value != null && parameter != null && value.GetType().Name == parameter.ToString();
    }

    /// <summary>Cor do tema (hexadecimal) um pouco transparente.</summary>
    public class ColorAlphaConverter : ConverterUmSentido
    {
        /// <summary>
        /// Blank text gives transparent; otherwise the color at 0.9 of its alpha.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            ComAlfa(DeHex(value?.ToString(), Color.Transparent), 0.9);
    }

    /// <summary>Cor do separador de listas a partir da cor do texto do menu.</summary>
    public class ConverterSeparatorColor : ConverterUmSentido
    {
        /// <summary>
        /// Blank text gives gray; either way the result is at half alpha.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            ComAlfa(DeHex(value?.ToString(), Color.Gray), 0.5);
    }

    /// <summary>Borda do tema no item igual a <see cref="Compare"/>.</summary>
    public class ConverterBackgrounColorSelected : ConverterUmSentido
    {
        public string Compare { get; set; }

        /// <summary>
        /// object.Equals on strings is ordinal and case-sensitive. A null Compare matches a null
        /// value.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            Equals(value?.ToString(), Compare) ? DeHex(CorTema(t => t.ThemeColor), Color.Black) : Color.Transparent;
    }

    /// <summary>Negrito no item igual a <see cref="Compare"/>.</summary>
    public class ConverterFontAttributeSelected : ConverterUmSentido
    {
        public string Compare { get; set; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            Equals(value?.ToString(), Compare) ? FontAttributes.Bold : FontAttributes.None;
    }

    /// <summary>Texto do botão do link de ação de uma notificação.</summary>
    public class ConverterNameLinkAcao : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.IsNullOrWhiteSpace(value?.ToString()) ? string.Empty : SOLRITRATranslator.Instance["SEduLabelExecutarAcao"];
    }

    /// <summary>Quebras de linha escritas como "\n" ou &lt;br&gt; viram quebras de linha.</summary>
    public class ConverterNewLine : ConverterUmSentido
    {
        /// <summary>
        /// "\\n" in the pattern matches the two characters backslash and n, not a real newline.
        /// Also matches &lt;br&gt;, &lt;br/&gt; and &lt;br /&gt; in any case.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            Regex.Replace(value?.ToString() ?? string.Empty, @"\\n|<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
    }

    /// <summary>Logomarca da instituição, ou a do fabricante quando não há.</summary>
    public class ConverterNullLogoImage : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An empty array also falls back to the default logo. The factory opens a new stream
            // on each call, so the image can be loaded again.
            if (value is byte[] bytes && bytes.Length > 0)
                return ImageSource.FromStream(() => new MemoryStream(bytes));
            return SOLRITRAImages.LogoVALRELIN.Source;
        }
    }

    /// <summary>Ícone de baixar enquanto o arquivo não está no aparelho; de visualizar depois.</summary>
    public class ConverterNullToFileDownloadImage : ConverterUmSentido
    {
        /// <summary>
        /// A null or empty path means the file is not on the device yet.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.IsNullOrEmpty(value?.ToString()) ? SOLRITRALabelIcons.DownloadCloud : SOLRITRALabelIcons.Visualizar;
    }

    /// <summary>Texto HTML mostrado como página.</summary>
    public class HTMLConverter : ConverterUmSentido
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            new HtmlWebViewSource { Html = value?.ToString() ?? string.Empty };
    }

    /// <summary>
    /// Texto sem as marcas HTML; opcionalmente sem quebras de linha, com as entidades decodificadas e cortado num
    /// tamanho (parâmetro "tamanho|semQuebras|decodifica", -1 = sem corte).
    /// </summary>
    public class ConverterRemoveHTMLTexto : ConverterUmSentido
    {
        private readonly int _tamanhoMaximo;
        private readonly bool _removeQuebras;
        private readonly bool _decodifica;

        /// <summary>
        /// Defaults: no cut, line breaks kept, entities decoded.
        /// </summary>
        public ConverterRemoveHTMLTexto() : this(-1, false, true)
        {
        }

        public ConverterRemoveHTMLTexto(int tamanhoMaximo, bool removeQuebras, bool decodifica)
        {
            _tamanhoMaximo = tamanhoMaximo;
            _removeQuebras = removeQuebras;
            _decodifica = decodifica;
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int tamanho = _tamanhoMaximo;
            bool removeQuebras = _removeQuebras;
            bool decodifica = _decodifica;

            var partes = parameter?.ToString()?.Split('|');
            // Overrides apply only with exactly three parts. A part that fails to parse becomes 0
            // or false, not the constructor value.
            if (partes?.Length == 3)
            {
                int.TryParse(partes[0], out tamanho);
                bool.TryParse(partes[1], out removeQuebras);
                bool.TryParse(partes[2], out decodifica);
            }

            string texto = value?.ToString() ?? string.Empty;
            // <br> and </p> become newlines before the other tags are stripped, so paragraph
            // breaks survive.
            texto = Regex.Replace(texto, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            texto = Regex.Replace(texto, "<[^>]*>", string.Empty);
            // Decoding after stripping keeps an encoded "&lt;b&gt;" as visible text instead of
            // removing it as a tag.
            if (decodifica)
                texto = WebUtility.HtmlDecode(texto);
            if (removeQuebras)
                texto = Regex.Replace(texto, @"\s*\n\s*", " ");
            texto = texto.Trim();

            // The cut happens after trimming, and the "..." makes the result three characters
            // longer than tamanho. For example, 5 and "abcdefgh" give "abcde...". Zero or negative
            // means no cut.
            if (tamanho > 0 && texto.Length > tamanho)
                texto = texto.Substring(0, tamanho) + "...";
            return texto;
        }
    }

    /// <summary>Trecho de um texto, com o link quando o trecho é um endereço.</summary>
    public class StringSection
    {
        public string Text { get; set; }
        public string Link { get; set; }
    }
}

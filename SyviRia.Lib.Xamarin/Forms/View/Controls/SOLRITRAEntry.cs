/*
 * Numeric entry fields. SOLRITRAEntry sends every text change to the overridable OnTextEdited,
 * which trims extra decimal digits and, with AutoEdit, reports each edit. Completed and Unfocused
 * run Commit, which clamps the parsed value and, without AutoEdit, reports once. Reporting runs
 * the ReportAction command with the current text if it can execute. SOLRITRAFormattedEntry
 * overrides OnTextEdited to rewrite the text into its mask first. Any Text assignment inside these
 * handlers raises TextChanged again, so each rewritten text is checked once more on the next pass.
 */
using System.Globalization;
using System.Windows.Input;
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Entrada com limite de casas decimais, faixa de valores (<see cref="MinValue"/>/<see cref="MaxValue"/>, aplicada ao
    /// concluir a edição) e <see cref="ReportAction"/>, executado com o texto a cada alteração (<see cref="AutoEdit"/>)
    /// ou ao concluir a edição.
    /// </summary>
    public class SOLRITRAEntry : Entry
    {
        /// <summary>
        /// Default false: report only on completion, not on every change.
        /// </summary>
        public static readonly BindableProperty AutoEditProperty =
            BindableProperty.Create(nameof(AutoEdit), typeof(bool), typeof(SOLRITRAEntry), false);

        /// <summary>
        /// Default -1 turns the limit off; 0 removes the separator and everything after it.
        /// </summary>
        public static readonly BindableProperty DecimalDigitsProperty =
            BindableProperty.Create(nameof(DecimalDigits), typeof(int), typeof(SOLRITRAEntry), -1);

        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(SOLRITRAEntry), Color.Default);

        /// <summary>
        /// NaN defaults switch the bound off; Commit checks IsNaN before comparing, and the same
        /// holds for MaxValue.
        /// </summary>
        public static readonly BindableProperty MinValueProperty =
            BindableProperty.Create(nameof(MinValue), typeof(double), typeof(SOLRITRAEntry), double.NaN);

        public static readonly BindableProperty MaxValueProperty =
            BindableProperty.Create(nameof(MaxValue), typeof(double), typeof(SOLRITRAEntry), double.NaN);

        /// <summary>
        /// When null, Commit writes the bound itself, formatted in the current culture, and the
        /// same holds for MaxValueText.
        /// </summary>
        public static readonly BindableProperty MinValueTextProperty =
            BindableProperty.Create(nameof(MinValueText), typeof(string), typeof(SOLRITRAEntry), null);

        public static readonly BindableProperty MaxValueTextProperty =
            BindableProperty.Create(nameof(MaxValueText), typeof(string), typeof(SOLRITRAEntry), null);

        /// <summary>
        /// Receives the text as its command parameter; null turns reporting off.
        /// </summary>
        public static readonly BindableProperty ReportActionProperty =
            BindableProperty.Create(nameof(ReportAction), typeof(ICommand), typeof(SOLRITRAEntry), null);

        public SOLRITRAEntry()
        {
            // Pressing return and then leaving the field runs Commit twice, so with AutoEdit off
            // ReportAction can run twice for one edit.
            TextChanged += (s, e) => OnTextEdited(e.NewTextValue);
            Completed += (s, e) => Commit();
            Unfocused += (s, e) => Commit();
        }

        /// <summary>
        /// Returns a new entry on every read.
        /// </summary>
        public static SOLRITRAEntry Control => new SOLRITRAEntry();

        public bool AutoEdit { get => (bool)GetValue(AutoEditProperty); set => SetValue(AutoEditProperty, value); }

        /// <summary>Casas decimais permitidas (-1: sem limite).</summary>
        public int DecimalDigits { get => (int)GetValue(DecimalDigitsProperty); set => SetValue(DecimalDigitsProperty, value); }

        /// <summary>Cor da linha sob a entrada.</summary>
        public Color LineColor { get => (Color)GetValue(LineColorProperty); set => SetValue(LineColorProperty, value); }

        public double MinValue { get => (double)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }
        public double MaxValue { get => (double)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }

        /// <summary>Texto posto quando o valor fica abaixo do mínimo.</summary>
        public string MinValueText { get => (string)GetValue(MinValueTextProperty); set => SetValue(MinValueTextProperty, value); }

        /// <summary>Texto posto quando o valor passa do máximo.</summary>
        public string MaxValueText { get => (string)GetValue(MaxValueTextProperty); set => SetValue(MaxValueTextProperty, value); }

        public ICommand ReportAction { get => (ICommand)GetValue(ReportActionProperty); set => SetValue(ReportActionProperty, value); }

        protected virtual void OnTextEdited(string text)
        {
            // Uses the current culture's separator, so under a comma culture only a comma starts
            // the decimal part and a dot is not counted.
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // IndexOf finds the first separator; a null text gives -1 and skips trimming.
            int index = text == null ? -1 : text.IndexOf(separator);
            // Digits after the separator are length minus index minus separator length: for
            // "12.345" with DecimalDigits 2, 6 - 2 - 1 = 3, which is more than 2, so the text is
            // cut.
            if (DecimalDigits >= 0 && index >= 0 && text.Length - index - separator.Length > DecimalDigits)
            {
                // Keeps index + 1 + 2 = 5 characters, "12.34"; with DecimalDigits 0 it keeps "12"
                // and drops the separator too. Returning skips reporting here, because the
                // assignment raises TextChanged and the shorter text is reported on that pass.
                Text = text.Substring(0, index + (DecimalDigits == 0 ? 0 : separator.Length + DecimalDigits));
                return;
            }

            // Every accepted change is reported, including an empty or null text.
            if (AutoEdit)
                Report();
        }

        private void Commit()
        {
            // Text that does not parse, such as "" or "abc", is left unchanged and only reported.
            // With MinValue 1 and MaxValue 10, "15" becomes MaxValueText or "10", and "0" becomes
            // MinValueText or "1"; the minimum is checked first.
            if (double.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out double value))
            {
                if (!double.IsNaN(MinValue) && value < MinValue)
                    Text = MinValueText ?? MinValue.ToString(CultureInfo.CurrentCulture);
                else if (!double.IsNaN(MaxValue) && value > MaxValue)
                    Text = MaxValueText ?? MaxValue.ToString(CultureInfo.CurrentCulture);
            }

            // With AutoEdit on, a clamping assignment that changed the text was already reported
            // through the TextChanged it raised.
            if (!AutoEdit)
                Report();
        }

        private void Report()
        {
            // The same text is passed to CanExecute and Execute.
            if (ReportAction != null && ReportAction.CanExecute(Text))
                ReportAction.Execute(Text);
        }
    }

    /// <summary>
    /// Entrada com máscara: cada '#' de <see cref="Mask"/> recebe um dígito digitado; os outros caracteres são fixos.
    /// </summary>
    public class SOLRITRAFormattedEntry : SOLRITRAEntry
    {
        /// <summary>
        /// A null or empty mask turns masking off.
        /// </summary>
        public static readonly BindableProperty MaskProperty =
            BindableProperty.Create(nameof(Mask), typeof(string), typeof(SOLRITRAFormattedEntry), null);

        public string Mask { get => (string)GetValue(MaskProperty); set => SetValue(MaskProperty, value); }

        protected override void OnTextEdited(string text)
        {
            // A text the mask changes is replaced and handled again by the TextChanged that
            // follows. Only a text the mask leaves unchanged reaches decimal trimming and
            // reporting.
            string masked = ApplyMask(text);
            if (masked != text)
                Text = masked;
            else
                base.OnTextEdited(text);
        }

        private string ApplyMask(string text)
        {
            // An empty input stays empty, so the field can be cleared.
            if (string.IsNullOrEmpty(Mask) || string.IsNullOrEmpty(text))
                return text;

            // Keeps only the digits, so typed or pasted letters and punctuation are dropped and
            // the mask's literals are rebuilt from scratch.
            var digits = new System.Text.StringBuilder();
            foreach (char c in text)
                if (char.IsDigit(c))
                    digits.Append(c);

            var result = new System.Text.StringBuilder();
            int next = 0;
            // Puts the next digit into each '#' and copies literals, stopping as soon as the
            // digits run out. Mask "##/##" with "123" gives "12/3", and "12345" gives "12/34"
            // because extra digits are dropped. Deleting the 3 from "12/3" leaves digits "12", so
            // the trailing "/" goes too.
            foreach (char m in Mask)
            {
                if (next >= digits.Length)
                    break;
                result.Append(m == '#' ? digits[next++] : m);
            }
            return result.ToString();
        }
    }
}

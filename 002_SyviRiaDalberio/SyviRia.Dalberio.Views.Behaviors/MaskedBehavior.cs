/*
 * Formats or filters the text of input controls as it is typed. Both behaviors subscribe to
 * TextChanged when attached and unsubscribe when detached. Each rebuilds the text from the new
 * value and writes it back only if it differs. That write raises TextChanged again, and the second
 * pass normally finds nothing to change. MaskedBehavior keeps the digits and lays them over a mask
 * where '#' takes one digit. EntryNumericBehavior drops every character except digits and a
 * leading minus.
 */
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Behaviors
{
    /// <summary>
    /// Aplica uma máscara ("#" = dígito) ao texto digitado.
    /// </summary>
    public class MaskedBehavior : Behavior<InputView>
    {
        public enum MaskTypeEnum
        {
            Default,
            CardNumber,
            Telephone
        }

        private const string MASCARA_CARTAO = "#### #### #### ####";

        public static readonly BindableProperty MaskProperty =
            BindableProperty.Create(nameof(Mask), typeof(string), typeof(MaskedBehavior), null);

        public string Mask
        {
            get => (string)GetValue(MaskProperty);
            set => SetValue(MaskProperty, value);
        }

        public MaskTypeEnum MaskType { get; set; }

        /// <summary>Quando verdadeiro, o texto não passa do tamanho da máscara.</summary>
        public bool ValidateMask { get; set; } = true;

        protected override void OnAttachedTo(InputView bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(InputView bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The card type ignores Mask and uses the fixed 16-digit grouping; otherwise each 'D'
            // in Mask counts as a digit slot like '#'. A null or empty mask, or empty text, leaves
            // the input untouched, so a cleared field is never reformatted.
            var mascara = MaskType == MaskTypeEnum.CardNumber ? MASCARA_CARTAO : Mask?.Replace('D', '#');
            if (string.IsNullOrEmpty(mascara) || string.IsNullOrEmpty(e.NewTextValue))
                return;

            var texto = Aplicar(mascara, e.NewTextValue);
            var entrada = (InputView)sender;
            if (entrada.Text != texto)
                entrada.Text = texto;
        }

        /// <summary>
        /// Example with the card mask and input "12a34567": the digits are "1234567", and the loop
        /// writes 1234, the space, then 567. It stops at the next '#' because the digits ran out,
        /// giving "1234 567". Fixed characters are written only while digits remain, so no trailing
        /// separator appears. Re-applying the result gives the same text as long as the mask's
        /// fixed characters are not digits.
        /// </summary>
        private string Aplicar(string mascara, string valor)
        {
            var digitos = new string(valor.Where(char.IsDigit).ToArray());
            var resultado = new StringBuilder();
            var i = 0;
            foreach (var c in mascara)
            {
                if (i >= digitos.Length)
                    break;
                resultado.Append(c == '#' ? digitos[i++] : c);
            }
            // With ValidateMask off, digits beyond the mask's slots are appended unformatted
            // instead of dropped.
            if (!ValidateMask && i < digitos.Length)
                resultado.Append(digitos.Substring(i));
            return resultado.ToString();
        }
    }

    /// <summary>
    /// Aceita somente dígitos (e um sinal de menos inicial) na entrada.
    /// </summary>
    public class EntryNumericBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private static void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
                return;

            // Index i is the position in the original text, so "-12a3" becomes "-123" while "1-2"
            // becomes "12".
            var texto = new string(e.NewTextValue.Where((c, i) => char.IsDigit(c) || (i == 0 && c == '-')).ToArray());
            if (texto != e.NewTextValue)
                ((Entry)sender).Text = texto;
        }
    }
}

/*
 * Shows the brand image for a card number as it is typed. The brand comes from BaseCardValidator's
 * prefix rules, and its numeric value is handed to CardFlagToImageConverter, whose result is
 * returned.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter.PagamentoCartao
{
    /// <summary>
    /// Número do cartão (digitado) para a imagem da bandeira
    /// </summary>
    public class CardNumberToImageConverter : BaseCardValidator, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var flag = GetCardFlagInternal(value?.ToString());
            return new CardFlagToImageConverter().Convert((int)flag, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}

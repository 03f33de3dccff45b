/*
 * Shows the centered add-card plus image only while there is no card: null or the base class's
 * empty-card marker yields the image, and any other value yields null, so the image area stays
 * empty.
 */
using SyviRia.Dalberio.Views.Page.Financeiro;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter.PagamentoCartao
{
    public class CardNumberToCenterImageConverter : BaseCardValidator, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ImageSource addCardImageSource = ImageSource.FromResource("SyviRia.Dalberio.Images.ic_center_plus_card.png");
            if (value == null || value.ToString() == EMPTY_CARD_NUMBER)
            {
                return addCardImageSource;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

/*
 * Picks the embedded brand logo for a card flag name. It uses the chip image for a null value, the
 * base class's empty-card marker or an unmatched flag. Images load through
 * ImageSource.FromResource, so each path must match an embedded resource name exactly.
 */
using SyviRia.Dalberio.Views.Page.Financeiro;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter.PagamentoCartao
{
    public class CardFlagToImageConverter : BaseCardValidator, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Created before the checks because it is the result for three separate cases.
            ImageSource addCardImageSource = ImageSource.FromResource("SyviRia.Dalberio.Images.ic_chip.png");
            if (value == null)
            {
                return addCardImageSource;
            }
            else if (value.ToString() == EMPTY_CARD_NUMBER)
            {
                return addCardImageSource;
            }

            // An unknown name throws ArgumentException here rather than falling back to the chip
            // image.
            CardFlagEnum flag = (CardFlagEnum)Enum.Parse(typeof(CardFlagEnum), value.ToString());

            switch (flag)
            {
                case CardFlagEnum.Elo: return ImageSource.FromResource("SyviRia.Dalberio.Images.ic_elo.png");
                case CardFlagEnum.HiperCard: return ImageSource.FromResource("SyviRia.Dalberio.Images.ic_hipercard.png");
                case CardFlagEnum.Dinners: return ImageSource.FromResource("SyviRia.Dalberio.Images.ic_dinersclub.png");
                case CardFlagEnum.Amex: return ImageSource.FromResource("SyviRia.Dalberio.Images.ic_amex.png");
                // MasterCard is the only brand that loads a white variant of its logo.
                case CardFlagEnum.MasterCard: return ImageSource.FromResource("SyviRia.Dalberio.Images.ic_mastercard_white.png");
                case CardFlagEnum.Visa: return ImageSource.FromResource("SyviRia.Dalberio.Images.ic_visa.png");
                case CardFlagEnum.JCB: return ImageSource.FromResource("SyviRia.Dalberio.Images.ic_jcb.png");
                case CardFlagEnum.Aura: return ImageSource.FromResource("SyviRia.Dalberio.Images.ic_aura.png");
                case CardFlagEnum.Discover: return ImageSource.FromResource("SyviRia.Dalberio.Images.ic_discover.png");
                default: return addCardImageSource;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

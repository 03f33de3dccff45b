/*
 * Returns the localized display name of a card brand, or an empty string for a null value, the
 * base class's empty-card marker or an unmatched flag. The value must be a CardFlagEnum name. Each
 * brand's text is read from the shared SOLRITRATranslator instance by resource key.
 */
using SyviRia.Dalberio.Views.Page.Financeiro;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter.PagamentoCartao
{
    public class CardFlagToNameConverter : BaseCardValidator, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || value.ToString() == EMPTY_CARD_NUMBER)
                return string.Empty;
            // Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
            // not a member, so only exact member names reach the switch.
            CardFlagEnum flag = (CardFlagEnum)Enum.Parse(typeof(CardFlagEnum), value.ToString());
            switch (flag)
            {
                // Adding a brand needs both a new case here and a matching key in the translation
                // resources.
                case CardFlagEnum.Elo: return Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduBandeiraElo"];
                case CardFlagEnum.HiperCard: return Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduBandeiraHipercard"];
                case CardFlagEnum.Dinners: return Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduBandeiraDinners"];
                case CardFlagEnum.Amex: return Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduBandeiraAmex"];
                case CardFlagEnum.MasterCard: return Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduBandeiraMaster"];
                case CardFlagEnum.Visa: return Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduBandeiraVisa"];
                case CardFlagEnum.JCB: return Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduBandeiraJCB"];
                case CardFlagEnum.Aura: return Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduBandeiraAura"];
                case CardFlagEnum.Discover: return Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduBandeiraDiscover"];
                default: return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

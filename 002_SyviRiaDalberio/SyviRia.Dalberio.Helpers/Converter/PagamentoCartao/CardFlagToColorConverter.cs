/*
 * Maps a card flag name to a brand color for card visuals. It falls back to the theme's menu
 * background color for a null value, the base class's empty-card marker or any unmatched flag. The
 * value is parsed as a CardFlagEnum name, so the bound property must hold the flag as text rather
 * than the card number.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter.PagamentoCartao
{
    public class CardFlagToColorConverter : BaseCardValidator, IValueConverter
    {
        private Color notRecognized;
        private Color addCardColor;

        /// <summary>
        /// Brands with setters can be overridden where the converter is declared as a resource;
        /// HiperCard, Aura and Discover are fixed.
        /// </summary>
        public Color HiperCard { get; } = Color.FromHex("#B4141C");
        public Color Dinners { get; set; } = Color.FromHex("#1B4F8F");
        public Color Amex { get; set; } = Color.FromHex("#1976D2");
        public Color MasterCard { get; set; } = Color.FromHex("#394854");
        public Color Visa { get; set; } = Color.FromHex("#2867BA");
        public Color Elo { get; set; } = Color.FromHex("#000000");
        public Color JCB { get; set; } = Color.FromHex("#9E2921");
        public Color Aura { get; } = Color.FromHex("#EFE524");
        public Color Discover { get; } = Color.FromHex("#EB8517");
        public Color NotRecognized { set { notRecognized = value; } }
        public Color AddCardColor { set { addCardColor = value; } }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The theme is resolved from the dependency container on every call, so
            // IDalbeRioSettings must be registered before any binding runs.
            var theme = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

            if (value == null)
            {
                return theme.MenuBackGroundColor;
            }
            else if (value.ToString() == EMPTY_CARD_NUMBER)
            {
                return theme.MenuBackGroundColor;
            }

            // Enum.Parse throws ArgumentException for a name that is not a CardFlagEnum member. A
            // numeric string parses even when no case matches it, and then lands in default.
            CardFlagEnum flag = (CardFlagEnum)Enum.Parse(typeof(CardFlagEnum), value.ToString());
            switch (flag)
            {
                case CardFlagEnum.Elo: return Elo;
                case CardFlagEnum.HiperCard: return HiperCard;
                case CardFlagEnum.Dinners: return Dinners;
                case CardFlagEnum.Amex: return Amex;
                case CardFlagEnum.MasterCard: return MasterCard;
                case CardFlagEnum.Visa: return Visa;
                case CardFlagEnum.JCB: return JCB;
                case CardFlagEnum.Aura: return Aura;
                case CardFlagEnum.Discover: return Discover;
                default: return theme.MenuBackGroundColor;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

/*
 * Colors a card by brand from its raw number, unlike CardFlagToColorConverter, which expects a
 * flag name. The base class's GetCardFlagInternal detects the brand from the number text. A null
 * value, or any brand without a case here, falls back to the theme's menu background color.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter.PagamentoCartao
{
    public class CardNumberToColorConverter: BaseCardValidator, IValueConverter
    {
        /// <summary>
        /// These hex values match those in CardFlagToColorConverter, but every property here is
        /// getter-only, so a resource declaration cannot override them.
        /// </summary>
        public Color Elo { get; } = Color.FromHex("#000000");
        public Color HiperCard { get; } = Color.FromHex("#B4141C");
        public Color Dinners { get; } = Color.FromHex("#1B4F8F");
        public Color Amex { get; } = Color.FromHex("#1976D2");
        public Color MasterCard { get; } = Color.FromHex("#394854");
        public Color Visa { get; } = Color.FromHex("#2867BA");
        public Color JCB { get; } = Color.FromHex("#9E2921");
        public Color Aura { get; } = Color.FromHex("#EFE524");
        public Color Discover { get; } = Color.FromHex("#EB8517");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The settings service must be registered in the container before the first
            // conversion, because the theme is fetched on every call.
            var theme = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

            if(value==null)
            {
                return theme.MenuBackGroundColor;
            }

            // There is no separate empty-card check, so the result for the empty-card marker
            // depends on what GetCardFlagInternal returns for it.
            CardFlagEnum flag = GetCardFlagInternal(value.ToString());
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

/*
 * Works out a card brand from a card number. The text is reduced to its digits, and the leading
 * digits are tested against prefix lists and ranges in a fixed order, where the first match wins.
 * Derived converters pass whatever the user has typed so far to the protected method.
 */
using SyviRia.Dalberio.Views.Page.Financeiro;
using System.Linq;

namespace SyviRia.Dalberio.Helpers
{
    /// <summary>
    /// Base dos conversores de cartão: reconhece a bandeira pelo número do cartão.
    /// </summary>
    public class BaseCardValidator
    {
        /// <summary>Número do "cartão" vazio que representa, na carteira, a opção de incluir um cartão.</summary>
        public const string EMPTY_CARD_NUMBER = "0000 0000 0000 0000";

        protected CardFlagEnum GetCardFlagInternal(string cardNumber)
        {
            // Spaces, dashes and other non-digits are dropped, and null counts as empty, so "4111
            // 1111" and "41111111" give the same brand.
            var numero = new string((cardNumber ?? string.Empty).Where(char.IsDigit).ToArray());
            // Below four digits no brand is guessed, so a half-typed "41" still yields
            // NaoIdentificado.
            if (numero.Length < 4)
                return CardFlagEnum.NaoIdentificado;

            var prefixo2 = int.Parse(numero.Substring(0, 2));
            var prefixo4 = int.Parse(numero.Substring(0, 4));
            // With fewer than six digits this is 0, which matches none of the six-digit prefixes
            // below.
            var prefixo6 = numero.Length >= 6 ? int.Parse(numero.Substring(0, 6)) : 0;

            // Elo is tested first because several of its prefixes begin with 4, 50 or 65 and would
            // otherwise be claimed by Visa, Aura or Discover. For example, 5067… returns Elo, not
            // Aura.
            if (new[] { 401178, 401179, 431274, 438935, 451416, 457393, 457631, 457632, 504175, 627780, 636297, 636368 }.Contains(prefixo6)
                || numero.StartsWith("5067") || numero.StartsWith("509") || numero.StartsWith("6500") || numero.StartsWith("6504") || numero.StartsWith("6516"))
                return CardFlagEnum.Elo;
            // Must precede the Dinners test, since 3841 also starts with 38.
            if (numero.StartsWith("606282") || numero.StartsWith("3841"))
                return CardFlagEnum.HiperCard;
            if (numero.StartsWith("50"))
                return CardFlagEnum.Aura;
            if (prefixo2 == 34 || prefixo2 == 37)
                return CardFlagEnum.Amex;
            if (prefixo2 == 36 || prefixo2 == 38 || (prefixo4 >= 3000 && prefixo4 <= 3059))
                return CardFlagEnum.Dinners;
            if (prefixo4 >= 3528 && prefixo4 <= 3589)
                return CardFlagEnum.JCB;
            if (numero.StartsWith("6011") || numero.StartsWith("65") || (prefixo4 >= 6440 && prefixo4 <= 6499))
                return CardFlagEnum.Discover;
            if ((prefixo2 >= 51 && prefixo2 <= 55) || (prefixo4 >= 2221 && prefixo4 <= 2720))
                return CardFlagEnum.MasterCard;
            if (numero.StartsWith("4"))
                return CardFlagEnum.Visa;

            return CardFlagEnum.NaoIdentificado;
        }
    }
}

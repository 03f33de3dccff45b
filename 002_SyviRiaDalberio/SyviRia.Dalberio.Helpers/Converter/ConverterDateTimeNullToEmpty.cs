/*
 * Blanks out missing or minimum dates for display: null, blank text, or text that parses to the
 * minimum date becomes an empty string, and anything else is returned as received.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterDateTimeNullToEmpty : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return string.Empty;
            }

            DateTimeOffset parsed;
            // Works on the text form of any value, read with the current culture and treated as
            // UTC when it carries no offset.
            if (!DateTimeOffset.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.AssumeUniversal, out parsed))
            {
                // Text that is not a date is passed through unchanged.
                return value;
            }

            if (parsed == DateTimeOffset.MinValue)
            {
                return string.Empty;
            }

            // Compares the clock time rather than the UTC instant, so a minimum date that carries
            // an offset is blanked too.
            if (parsed.DateTime == DateTime.MinValue)
            {
                return string.Empty;
            }

            // The original value, not the parsed one, is returned, so its formatting is left to
            // the binding.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

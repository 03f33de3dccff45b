/*
 * Turns a hex color string into a Xamarin.Forms Color, falling back to Color.Default for null,
 * non-string values or any exception while parsing.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterBackgroundStringColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value != null && value is string)
                {
                    // Any exception raised by the parse is caught below and also becomes
                    // Color.Default.
                    return Color.FromHex((value).ToString());
                }
                else
                {
                    return Color.Default;
                }   
            }
            catch
            {
                return Color.Default;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

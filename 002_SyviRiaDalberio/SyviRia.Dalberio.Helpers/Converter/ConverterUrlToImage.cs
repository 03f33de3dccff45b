/*
 * Converts a bound URL into a cached UriImageSource, or returns null when the value is null, empty
 * or whitespace.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterUrlToImage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return GetImage(value?.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public ImageSource GetImage(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return null;
            }

            // new Uri throws UriFormatException for a relative or malformed string instead of
            // returning null.
            return new UriImageSource
            {
                Uri = new Uri(url),
                CachingEnabled = true
            };
        }
    }
}

/*
 * Builds a cached UriImageSource for a BannerDTO, so the downloaded banner image stays cached
 * until the banner's DataFinal.
 */
using System;
using System.Globalization;
using SyviRia.Dalberio.Model.DTO;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterBannerToImageSource : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is BannerDTO b)
            {
                // Cache validity is the time left until DataFinal; a banner ending three days from
                // now is cached for three days. Values that are not a BannerDTO pass through
                // unchanged.
                return GetImage(b.LinkImagem, b.DataFinal - DateTime.Now);
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public ImageSource GetImage(string url, TimeSpan cacheTime)
        {
            UriImageSource imageSource = null;
            try
            {
                imageSource = new UriImageSource
                {
                    Uri = new Uri(url),
                    CachingEnabled = true,
                    CacheValidity = cacheTime
                };
            }
            catch (Exception)
            {}

            // Null when the Uri constructor rejected the url, for instance null or malformed text.
            return imageSource;
        }

    }
}

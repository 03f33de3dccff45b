/*
 * Picks a padding from whether a bound value is blank: null, empty or whitespace text yields
 * PaddingEmpty, anything else PaddingFull; both are fixed when the converter is built.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers
{
    public class ConverterStringToPadding : IValueConverter
    {
        public Thickness PaddingEmpty { get; set; }
        public Thickness PaddingFull { get; set; }


        public ConverterStringToPadding(Thickness paddingEmpty, Thickness paddingFull)
        {
            this.PaddingEmpty = paddingEmpty;
            this.PaddingFull = paddingFull;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // value?.ToString() lets any object, including null, be tested as text.
            if(string.IsNullOrWhiteSpace(value?.ToString()))
            {
                return this.PaddingEmpty;
            }
            else
            {
             return this.PaddingFull;   
            }
        }

        /// <summary>
        /// Throws, so the converter only suits one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

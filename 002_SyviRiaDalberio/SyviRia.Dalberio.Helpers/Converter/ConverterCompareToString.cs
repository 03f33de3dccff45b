/*
 * Reports whether the bound text equals TextToCompare, and remembers the last text seen so
 * ConvertBack can hand it back.
 */
using SyviRia.Dalberio.Common;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterCompareToString : IValueConverter
    {
        public string TextToCompare { get; set; }

        /// <summary>
        /// Last text seen by Convert; empty after null or whitespace input.
        /// </summary>
        public string Text { get; set; }

        public ConverterCompareToString()
        {
            // Default comparison target, replaceable through the property.
            TextToCompare = DalberioConstants.UNLOCK_SERVER_URL_KEY;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrWhiteSpace(value?.ToString()))
            {
                Text = string.Empty;
                return false;
            }

            Text = value.ToString();
            return value.ToString().Equals(TextToCompare);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the text stored by the latest Convert call whatever the incoming value, so
            // it is null until Convert has run.
            return Text;
        }
    }
}

/*
 * Formats a DateTime with the app's long date pattern from DalberioConstants, giving an empty
 * string for null, other types or errors.
 */
using Xamarin.Forms;
using System;
using System.Globalization;
using SyviRia.Dalberio.Common;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterDatetimeLongDateFormat : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value != null && value is DateTime)
                {
                    var data = System.Convert.ToDateTime(value);
                    // ToString with a format uses the current culture, not the culture argument
                    // passed to Convert.
                    return data.ToString(DalberioConstants.LongDateFormat);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

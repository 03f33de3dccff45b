/*
 * Formats a DateTime as a short date string, returning an empty string for null, non-DateTime
 * values or any error.
 */
using Xamarin.Forms;
using System;
using System.Globalization;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterDatetimeShortDateFormat : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value != null && value is DateTime)
                {
                    var data = System.Convert.ToDateTime(value);
                    // The standard "d" pattern comes from the binding's culture, or from the
                    // current culture when none is passed; pt-BR gives dd/MM/yyyy and en-US
                    // M/d/yyyy.
                    return data.ToString("d", culture ?? CultureInfo.CurrentCulture);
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

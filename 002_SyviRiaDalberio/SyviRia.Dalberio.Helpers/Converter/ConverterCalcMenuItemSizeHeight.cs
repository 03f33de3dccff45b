/*
 * Computes a menu item height from the integer in the converter parameter, adding 30 on iPad or
 * tablet; the bound value is ignored.
 */
using SyviRia.Dalberio.Views.Style;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterCalcMenuItemSizeHeight : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Used as-is only when no parameter is supplied.
            var result = 70;

            if (parameter != null)
            {
                // Failed parsing yields 0; parameter "80" gives 110 on tablets and 80 elsewhere.
                int.TryParse(parameter.ToString(), out var inParameter);
                result = inParameter;

                if (EduFontSizeStyle.DeviceIPadOrTablet())
                {
                    result += 30;
                }
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

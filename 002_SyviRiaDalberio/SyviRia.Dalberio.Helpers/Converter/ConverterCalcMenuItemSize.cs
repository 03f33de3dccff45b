/*
 * Computes a menu item size from the integer in the converter parameter, adjusted for the device
 * class reported by EduFontSizeStyle; the bound value is ignored.
 */
using SyviRia.Dalberio.Views.Style;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterCalcMenuItemSize : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returned untouched only when no parameter is given.
            var result = 100;

            if (parameter != null)
            {
                // Unparseable text leaves inParameter at 0, so the result then starts from 0.
                int.TryParse(parameter.ToString(), out var inParameter);
                result = inParameter;

                // Example: parameter "120" gives 210 on iPad or tablet, 105 on small or medium
                // devices and 120 otherwise.
                if (EduFontSizeStyle.DeviceIPadOrTablet())
                {
                    result += 90;
                }
                else if (EduFontSizeStyle.DeviceDeMenorTamanho() || EduFontSizeStyle.DeviceMedianoNoTamanho())
                {
                    result -= 15;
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

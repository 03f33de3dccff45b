/*
 * Returns 1 when the converter parameter names the bound AgendaEmoticon and 0.5 otherwise, so each
 * binding can test the value against its own emoticon.
 */
using SyviRia.Dalberio.Model.EntityModel;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterEmoticon : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing cast: null or a non-AgendaEmoticon value throws here, and a non-string
            // parameter throws in the casts below.
            var emotion = (AgendaEmoticon)value;

            // Parameter "0" stands for Happy, "1" for Sad and "2" for Neutral.
            if (emotion == AgendaEmoticon.Happy && (string)parameter == "0")
            {
                return 1;
            }
            else if (emotion == AgendaEmoticon.Sad && (string)parameter == "1")
            {
                return 1;
            }
            else if (emotion == AgendaEmoticon.Neutral && (string)parameter == "2")
            {
                return 1;
            }
            else
            {
                // The result is either the int 1 or the double 0.5, boxed as object.
                return 0.5;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

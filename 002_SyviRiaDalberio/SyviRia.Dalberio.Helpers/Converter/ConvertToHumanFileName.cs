/*
 * Builds the display label for a message attachment. For an image it shows only the attachment's
 * size text; for anything else it shows the stored file name without its first two
 * underscore-separated prefixes, followed by the size. The View passed as ConverterParameter
 * supplies the attachment through its BindingContext.
 */
using SyviRia.Dalberio.Model.EntityModel.Interface;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConvertToHumanFileName : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast accepts null but throws InvalidCastException for any non-string
            // value.
            string text = (string)value;
            if (!string.IsNullOrWhiteSpace(text))
            {
                if (parameter != null && parameter is View view)
                {
                    object objBinding = view.BindingContext;

                    // A split limit of 3 keeps later underscores in the last part:
                    // "12_34_final_report.pdf" gives "12", "34" and "final_report.pdf".
                    string[] strArray = text.Split(new char[] { '_' }, 3);
                    if (objBinding != null && objBinding is IMsgPessoalAttachment attachment)
                    {
                        if (attachment.IsImage)
                            return attachment.TamanhoArquivo;
                        else
                        {
                            if (strArray.Length == 3)
                                return strArray[2] + " " + attachment.TamanhoArquivo;
                            else
                                return text + " " + attachment.TamanhoArquivo;

                        }
                    }
                }
                else
                    return text;
            }

            return text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

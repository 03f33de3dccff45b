/*
 * Converts a byte array to an ImageSource, substituting the default user picture from
 * SOLRITRAImages when the parameter is "true" and the bytes are missing or empty. Errors yield
 * null.
 */
using SyviRia.Lib.Xamarin.Images;
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterByteToImage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (parameter != null && parameter.ToString().ToLower() == "true")
                {
                    // This cast runs at once, so a non-byte[] value throws and the catch returns
                    // null.
                    if (value == null || ((byte[])value).Length == 0)
                    {
                        byte[] imgDefault = new SOLRITRAImages().MsgUsuarioByteArray;
                        if (imgDefault != null)
                        {
                            return ImageSource.FromStream(() =>
                            {
                                return new MemoryStream(imgDefault);
                            });
                        }
                    }
                }


                // Without the "true" parameter a null value gives null, while an empty array still
                // becomes a stream of zero bytes. The byte[] cast here is deferred until the
                // stream is opened.
                return value != null ? ImageSource.FromStream(() =>
                {
                    return new MemoryStream(((byte[])value));
                })
                : null;
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}

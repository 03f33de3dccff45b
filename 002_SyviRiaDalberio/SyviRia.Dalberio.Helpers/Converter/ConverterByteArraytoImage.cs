/*
 * Produces an ImageSource from a byte array for image bindings. A non-null value is streamed as
 * image bytes; for null, the default user picture from SOLRITRAImages or the app icon from
 * EduAppIcons is returned, depending on a flag set by the constructor or the converter parameter.
 * Errors fall back to the app icon.
 */
using SyviRia.Dalberio.Views;
using SyviRia.Lib.Xamarin.Images;
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterByteArraytoImage : IValueConverter
    {
        /// <summary>
        /// Whether null input shows the default user picture instead of the app icon. A converter
        /// parameter overwrites it, and the new value stays for later calls on the same instance.
        /// </summary>
        bool _loadImagemUserDefaultIsNull;

        public ConverterByteArraytoImage()
        {
            _loadImagemUserDefaultIsNull = false;
        }

        public ConverterByteArraytoImage(bool loadImagemUserDefaultIsNull = false)
        {
            _loadImagemUserDefaultIsNull = loadImagemUserDefaultIsNull;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The Image only holds the Source being chosen; EduAppIcons.Icon remains when
                // nothing below replaces it.
                Image image = new Image
                {
                    Source = (ImageSource)EduAppIcons.Icon
                };
                
                if (value != null)
                {
                    // The byte[] cast runs inside the lambda, when the stream is opened, so a
                    // value of the wrong type is not caught by this method's catch.
                    image.Source = ImageSource.FromStream(() =>
                    {
                        return new MemoryStream((byte[])value);
                    });
                }
                else
                {
                    if (parameter != null)
                    {
                        // Case-insensitive: "True" or "true" enables the default picture, any
                        // other text disables it.
                        _loadImagemUserDefaultIsNull = parameter.ToString().ToLower() == "true";
                    }

                    if (_loadImagemUserDefaultIsNull)
                    {
                        byte[] imgDefault = new SOLRITRAImages().MsgUsuarioByteArray;
                        // If the default picture bytes are null the app icon stays in place.
                        if (imgDefault != null)
                        {
                            image.Source = ImageSource.FromStream(() =>
                            {
                                return new MemoryStream(imgDefault);
                            });
                        }
                    }
                }
                return image.Source;
            }
            catch (Exception)
            {
                // Errors raised while choosing the source give the app icon directly.
                return EduAppIcons.Icon;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Declares one conversion from text to an image stream, 300 by 130 by default.
 */
using System.IO;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSBarcodeService
    {
        Stream ConvertImageStream(string text, int width = 300, int height = 130);
    }
}

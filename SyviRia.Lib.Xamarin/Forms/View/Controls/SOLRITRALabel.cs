/*
 * Label built on the library's base label, with an optional font family at construction and a
 * Control property that returns a fresh instance.
 */
namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    public class SOLRITRALabel : SOLRITRABaseLabel
    {
        public SOLRITRALabel()
        {
        }

        public SOLRITRALabel(string fontFamily)
        {
            FontFamily = fontFamily;
        }

        public static SOLRITRALabel Control => new SOLRITRALabel();
    }
}

/*
 * Button with an optional font family set at construction and a static Control property that
 * returns a new instance on every read.
 */
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    public class SOLRITRAButton : Button
    {
        public SOLRITRAButton()
        {
        }

        public SOLRITRAButton(string fontFamily)
        {
            FontFamily = fontFamily;
        }

        public static SOLRITRAButton Control => new SOLRITRAButton();
    }
}

/*
 * Applies the element's font family to the native Android search bar when the renderer gets an
 * element, with no bold or italic passed to the helper. If the family is null, empty or
 * whitespace, the typeface is not touched. Property changes do not apply it again.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SearchBarRenderer = Xamarin.Forms.Platform.Android.SearchBarRenderer;

namespace SyviRia.Lib.Xamarin.Droid.Renderer
{
    public class SOLRITRASearchBarRenderer : SearchBarRenderer
    {
        public SOLRITRASearchBarRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<SearchBar> e)
        {
            base.OnElementChanged(e);

            if (!string.IsNullOrWhiteSpace(Element.FontFamily))
            {
                Helpers.SOLRITRAFontUtils.ApplyTypeface(Control, Element.FontFamily, FontAttributes.None);
            }
        }
    }
}

/*
 * Styles the native label text whenever the renderer gets an element. It applies the element's
 * font family through the shared helper, sets the current typeface to normal, bold or italic from
 * the font attributes, and applies line spacing from the library's base label. The element is kept
 * in a protected property that derived renderers can read. The property-changed handler only calls
 * the base, so later changes to these values are not applied here.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Label = Xamarin.Forms.Label;
using LabelRenderer = Xamarin.Forms.Platform.Android.LabelRenderer;
using TextView = Android.Widget.TextView;

namespace SyviRia.Lib.Xamarin.Droid.Renderer
{
    public class SOLRITRALabelIconRenderer : LabelRenderer
    {
        protected SOLRITRABaseLabel SOLRITRABaseLabel { get; private set; }

        public SOLRITRALabelIconRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            var attr = Element.FontAttributes;

            // Font Family
            if (!string.IsNullOrWhiteSpace(Element.FontFamily))
            {
                Helpers.SOLRITRAFontUtils.ApplyTypeface(Control, Element.FontFamily, FontAttributes.None);
            }

            // The element is cast and stored only on the first attach, and the cast throws if the
            // element is not that base label type. Later element changes keep the stored value.
            if (e.OldElement == null)
            {
                SOLRITRABaseLabel = (SOLRITRABaseLabel)Element;
            }

            // Only exact values match. Bold combined with Italic matches none of the three checks,
            // so the typeface style is left as it is.
            if (attr == FontAttributes.None)
            {
                Control.SetTypeface(Control.Typeface, TypefaceStyle.Normal);
            }

            if (attr == FontAttributes.Bold)
            {
                Control.SetTypeface(Control.Typeface, TypefaceStyle.Bold);
            }

            if (attr == FontAttributes.Italic)
            {
                Control.SetTypeface(Control.Typeface, TypefaceStyle.Italic);
            }

            // Line Spacing
            if (SOLRITRABaseLabel.LineSpacing > 0)
            {
                double lineSpacing = SOLRITRABaseLabel.LineSpacing;
                Control.TextAlignment = Android.Views.TextAlignment.TextStart;
                // The arguments are an added amount and a multiplier. With LineSpacing 1.5, each
                // line is 1.5 times the font's line height plus 1 px.
                Control.SetLineSpacing(1f, (float)lineSpacing);
                UpdateLayout();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
        }
    }
}

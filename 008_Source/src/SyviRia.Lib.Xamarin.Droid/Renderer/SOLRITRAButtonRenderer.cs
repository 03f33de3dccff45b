/*
 * Applies the element's font family to the native Android button, both when the renderer attaches
 * and after property changes. When the family is null, empty or whitespace, the typeface is not
 * touched. The shared font helper always receives FontAttributes.None here, so the element's bold
 * or italic setting is not part of this call.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using SyviRia.Lib.Xamarin.Droid.Helpers;
using AView = Android.Views.View;

namespace SyviRia.Lib.Xamarin.Droid.Renderer
{
    /// <summary>
    /// Android renderer to support <see cref="SOLRITRAButton"/>.
    /// </summary>
    public class SOLRITRAButtonRenderer : ButtonRenderer
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SOLRITRAButtonRenderer"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public SOLRITRAButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            if (!string.IsNullOrWhiteSpace(Element.FontFamily))
            {
                Helpers.SOLRITRAFontUtils.ApplyTypeface(Control, Element.FontFamily, FontAttributes.None);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // No property name is checked, so the font is applied again after a change to any
            // property, not only FontFamily.
            if (!string.IsNullOrWhiteSpace(Element.FontFamily))
            {
                Helpers.SOLRITRAFontUtils.ApplyTypeface(Control, Element.FontFamily, FontAttributes.None);
            }
        }
    }
}

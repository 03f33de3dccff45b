/*
 * Each time the renderer gets an element, sets the library's default font family on the native
 * date picker text. It loads the font straight from the app assets, sets the size to 14, and then
 * passes the same family through the shared font helper with no bold or italic.
 */
using Android.Content;
using SyviRia.Lib.Xamarin.Forms.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using DatePickerRenderer = Xamarin.Forms.Platform.Android.DatePickerRenderer;

namespace SyviRia.Lib.Xamarin.Droid.Renderer
{
    public class SOLRITRADatePickerRenderer : DatePickerRenderer
    {
        public SOLRITRADatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(
            ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            Control.Typeface = global::Android.Graphics.Typeface.CreateFromAsset(global::Xamarin.Forms.Forms.Context.ApplicationContext.Assets,
                                         SOLRITRAFont.DefaultFontFamily);
            // The Android TextSize setter takes scaled pixels, so 14 grows or shrinks with the
            // user's font scale.
            Control.TextSize = 14f;

            Helpers.SOLRITRAFontUtils.ApplyTypeface(Control, SOLRITRAFont.DefaultFontFamily, FontAttributes.None);
        }
    }
}

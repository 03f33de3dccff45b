/*
 * Makes an Android date picker draw without its default frame. When the renderer first attaches to
 * an element, the native control gets a transparent background, and margins and padding are
 * cleared on both the control and the renderer view.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace SyviRia.Lib.Xamarin.Droid.Renderer
{
    using global::Xamarin.Forms.Platform.Android;

    using DatePicker = global::Xamarin.Forms.DatePicker;

    /// <summary>
    /// This class is intended to generate a borderless DatePicker for Android.
    /// </summary>
    internal class SOLRITRABorderlessDatePickerRenderer : DatePickerRenderer
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="context">Android Context.</param>
        public SOLRITRABorderlessDatePickerRenderer(Context context) :
            base(context)
        {
        }

        protected override void OnElementChanged(
            ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            // Runs only on the first attach with a native control present. OldElement is non-null
            // when the renderer moves to another element, so this setup is not repeated then.
            if (e.OldElement == null &&
                Control != null)
            {
                Control.Background = new ColorDrawable(Android.Graphics.Color.Transparent);
                // Copies the control's current layout parameters so width and height are kept and
                // only the margins become zero. The same object is then set on both the renderer
                // and the control.
                ViewGroup.MarginLayoutParams mlp = new ViewGroup.MarginLayoutParams(Control.LayoutParameters);
                mlp.SetMargins(0, 0, 0, 0);
                LayoutParameters = mlp;
                Control.LayoutParameters = mlp;
                Control.SetPadding(0, 0, 0, 0);
                SetPadding(0, 0, 0, 0);
            }
        }
    }
}

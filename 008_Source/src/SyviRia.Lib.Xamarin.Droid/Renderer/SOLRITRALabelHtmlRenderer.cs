/*
 * Shows a label's Text as parsed HTML with tappable links on Android. It applies this when the
 * renderer attaches and again whenever Text changes. Nothing is applied while the native control
 * or element is missing, or while Text is null, empty or whitespace, so the control keeps the text
 * the base renderer set.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Label = Xamarin.Forms.Label;
using LabelRenderer = Xamarin.Forms.Platform.Android.LabelRenderer;
using SOLRITRALabelHtml = SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelHtml;

namespace SyviRia.Lib.Xamarin.Droid.Renderer
{
    public class SOLRITRALabelHtmlRenderer : LabelRenderer
    {
        public SOLRITRALabelHtmlRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(
            ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            UpdateElement();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Label.TextProperty.PropertyName)
            {
                UpdateElement();
            }
        }

        private void UpdateElement()
        {
            if (Control != null &&
                Element != null &&
                !string.IsNullOrWhiteSpace(Element.Text))
            {
                #pragma warning disable 0618
				Control.TextFormatted = (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                                            ? Html.FromHtml(Element.Text, FromHtmlOptions.ModeLegacy)
                                            : Html.FromHtml(Element.Text);
			#pragma warning restore 0618
                // Without this movement method, link spans from the parsed anchors would appear
                // but would not respond to taps.
                Control.MovementMethod = new LinkMovementMethod();
            }
        }
    }
}

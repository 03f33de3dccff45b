/*
 * Renders a label's Text as HTML on Android. Each pass builds a fresh TextView with web-URL
 * autolinking, the default font from the app assets and the element's font size in dips, and
 * installs it as the native control. Formatting runs once on attach and again whenever Text
 * changes. Labels whose line break mode is not WordWrap are limited to one line, made
 * non-selectable and given the element's text color. Wrapping labels get no explicit color.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using SyviRia.Lib.Xamarin.Forms.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using Label = Xamarin.Forms.Label;
using LabelRenderer = Xamarin.Forms.Platform.Android.LabelRenderer;
using TextView = Android.Widget.TextView;
using Color = Android.Graphics.Color;
using SOLRITRAHtmlFormatedLabel = SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAHtmlFormatedLabel;

namespace SyviRia.Lib.Xamarin.Droid.Renderer
{
    public class SOLRITRAHtmlFormatedLabelRenderer : LabelRenderer
    {
        public SOLRITRAHtmlFormatedLabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(
            ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            FormatHtmlText();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName.Equals(Label.TextProperty.PropertyName))
            {
                FormatHtmlText();
            }
        }

        void FormatHtmlText()
        {
            // This direct cast throws if the element is a different Label type. It yields null
            // when no element is set, which ends formatting.
            SOLRITRAHtmlFormatedLabel formattedLabel = (SOLRITRAHtmlFormatedLabel) Element;

            if (formattedLabel == null)
            {
                return;
            }

            // A new view is built on every call and replaces the previous native control, so
            // anything set directly on the old control is dropped.
            TextView textView = new TextView(Context)
            {
                LayoutParameters = new LayoutParams(
                    ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent),
                AutoLinkMask = Android.Text.Util.MatchOptions.WebUrls,
                Text = formattedLabel.Text
            };

            Typeface tf = Typeface.CreateFromAsset(Context.ApplicationContext.Assets,
                                                   SOLRITRAFont.DefaultFontFamily);
            textView.Typeface = tf;
            // Uses dip units: a FontSize of 16 becomes 16 dp, which does not follow the system
            // font scale the way SP would.
            textView.SetTextSize(ComplexUnitType.Dip, (float) formattedLabel.FontSize);
            // Any mode other than WordWrap, such as TailTruncation, takes this single-line path
            // and returns early. Only WordWrap reaches the code below.
            if (formattedLabel.LineBreakMode != LineBreakMode.WordWrap)
            {
                textView.SetLines(1);
                textView.SetTextIsSelectable(false);
                SetNativeControl(textView);

            Control?.SetText(BuildHtmlString(formattedLabel.Text), TextView.BufferType.Spannable);

                // Text Colour
                Control.SetTextColor(formattedLabel.TextColor.ToAndroid());

                return;
            }

            SetNativeControl(textView);

            // Text
            Control?.SetText(BuildHtmlString(formattedLabel.Text), TextView.BufferType.Spannable);
        }

        /// <summary>
        /// Null text is parsed as an empty string. On API 24 and later, the legacy mode keeps the
        /// older parse, where block elements such as paragraphs are separated by blank lines.
        /// Earlier versions use the single-argument overload.
        /// </summary>
        private ISpanned BuildHtmlString(string text)
        {
            string safeText = text ?? string.Empty;

            // Replace handling of SpannableStringBuilder for API Level 24 onwards
            // https://developer.android.com/guide/topics/resources/string-resource.html#StylingWithHTML
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                return Html.FromHtml(safeText, FromHtmlOptions.ModeLegacy);
            }

            return Html.FromHtml(safeText);
        }
    }
}

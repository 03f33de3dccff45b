using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace SyviRia.Lib.Xamarin.Droid.Helpers
{
    public static class SOLRITRAFontUtils
    {
        /// <summary>
        /// Aplica a fonte (arquivo dos assets) e o estilo ao texto do controle nativo.
        /// </summary>
        public static void ApplyTypeface(View view, string fontFamily, global::Xamarin.Forms.FontAttributes fontAttributes)
        {
            TextView textView = view as TextView;

            if (textView == null || string.IsNullOrWhiteSpace(fontFamily))
                return;

            Typeface typeface = Typeface.CreateFromAsset(view.Context.Assets, fontFamily);
            textView.SetTypeface(typeface, (TypefaceStyle)(int)fontAttributes);
        }
    }
}

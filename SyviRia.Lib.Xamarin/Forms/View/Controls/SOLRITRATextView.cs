/*
 * Label set to HTML text mode that stores four display options as bindable properties. None has a
 * propertyChanged callback and none is read in this class, so they take effect only where other
 * code reads them.
 */
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Texto em HTML com links na cor <see cref="TextLinkColor"/>.
    /// </summary>
    public class SOLRITRATextView : Label
    {
        /// <summary>
        /// Default false: lists are not shown unless turned on.
        /// </summary>
        public static readonly BindableProperty AreListsEnabledProperty =
            BindableProperty.Create(nameof(AreListsEnabled), typeof(bool), typeof(SOLRITRATextView), false);

        /// <summary>
        /// Defaults to AspectFit.
        /// </summary>
        public static readonly BindableProperty AspectProperty =
            BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(SOLRITRATextView), Aspect.AspectFit);

        /// <summary>
        /// Default false keeps the HTML's own font colours.
        /// </summary>
        public static readonly BindableProperty HtmlNoFontColorProperty =
            BindableProperty.Create(nameof(HtmlNoFontColor), typeof(bool), typeof(SOLRITRATextView), false);

        /// <summary>
        /// Color.Default leaves the link colour unset.
        /// </summary>
        public static readonly BindableProperty TextLinkColorProperty =
            BindableProperty.Create(nameof(TextLinkColor), typeof(Color), typeof(SOLRITRATextView), Color.Default);

        public SOLRITRATextView()
        {
            // Set in the constructor, so the mode is already HTML before any Text arrives; a later
            // TextType assignment overrides it.
            TextType = TextType.Html;
        }

        /// <summary>Mostra as listas (ul/ol) do HTML.</summary>
        public bool AreListsEnabled
        {
            get => (bool)GetValue(AreListsEnabledProperty);
            set => SetValue(AreListsEnabledProperty, value);
        }

        /// <summary>Aspecto das imagens do HTML.</summary>
        public Aspect Aspect
        {
            get => (Aspect)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }

        /// <summary>Ignora as cores de fonte do HTML.</summary>
        public bool HtmlNoFontColor
        {
            get => (bool)GetValue(HtmlNoFontColorProperty);
            set => SetValue(HtmlNoFontColorProperty, value);
        }

        public Color TextLinkColor
        {
            get => (Color)GetValue(TextLinkColorProperty);
            set => SetValue(TextLinkColorProperty, value);
        }
    }
}

/*
 * A NavigationPage whose stack must start with a SOLRITRAContentPage and which carries a bindable
 * back-button color. The color is only stored through the bindable-property system; nothing in
 * this class applies it to the bar.
 */
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages
{
    public class SOLRITRANavigationPage : NavigationPage
    {
        /// <summary>
        /// Reads as Color.Default until a setter, binding or style gives it a value.
        /// </summary>
        public static readonly BindableProperty BackButtonColorProperty =
            BindableProperty.Create(nameof(BackButtonColor), typeof(Color), typeof(SOLRITRANavigationPage), Color.Default);

        public SOLRITRANavigationPage(SOLRITRAContentPage root) : base(root)
        {
        }

        /// <summary>Cor do botão voltar da barra de navegação.</summary>
        public Color BackButtonColor
        {
            get => (Color)GetValue(BackButtonColorProperty);
            set => SetValue(BackButtonColorProperty, value);
        }
    }
}

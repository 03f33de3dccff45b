/*
 * A TabbedPage with two bindable colors: one for the tab bar's border line and one for the line
 * under the selected tab. Both start as Color.Default and are only stored, so bindings and styles
 * can set them. Nothing in this class draws them.
 */
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages
{
    public class SOLRITRATabbedPage : TabbedPage
    {
        /// <summary>
        /// nameof keeps each registered name equal to its CLR property name, which is the name
        /// bindings and XAML look up.
        /// </summary>
        public static readonly BindableProperty BorderLineColorColorProperty =
            BindableProperty.Create(nameof(BorderLineColorColor), typeof(Color), typeof(SOLRITRATabbedPage), Color.Default);

        public static readonly BindableProperty SelectedLineColorProperty =
            BindableProperty.Create(nameof(SelectedLineColor), typeof(Color), typeof(SOLRITRATabbedPage), Color.Default);

        /// <summary>Cor da linha de borda da barra de abas.</summary>
        public Color BorderLineColorColor
        {
            get => (Color)GetValue(BorderLineColorColorProperty);
            set => SetValue(BorderLineColorColorProperty, value);
        }

        /// <summary>Cor da linha sob a aba selecionada.</summary>
        public Color SelectedLineColor
        {
            get => (Color)GetValue(SelectedLineColorProperty);
            set => SetValue(SelectedLineColorProperty, value);
        }
    }
}

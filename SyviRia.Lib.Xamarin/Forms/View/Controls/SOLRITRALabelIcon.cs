/*
 * Icon label on the library's base label; its bindable IconText drives the text it displays.
 */
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Label de ícone: <see cref="IconText"/> (um glifo de <see cref="SOLRITRALabelIcons"/>) vira o texto.
    /// </summary>
    public class SOLRITRALabelIcon : SOLRITRABaseLabel
    {
        /// <summary>
        /// Copying happens only when IconText changes, so a later direct Text assignment stays
        /// until IconText changes again. Setting IconText to null clears the text.
        /// </summary>
        public static readonly BindableProperty IconTextProperty =
            BindableProperty.Create(nameof(IconText), typeof(string), typeof(SOLRITRALabelIcon), null,
                propertyChanged: (bindable, oldValue, newValue) => ((SOLRITRALabelIcon)bindable).Text = (string)newValue);

        public SOLRITRALabelIcon()
        {
        }

        public string IconText
        {
            get => (string)GetValue(IconTextProperty);
            set => SetValue(IconTextProperty, value);
        }

        /// <summary>
        /// Returns a new icon label on every read.
        /// </summary>
        public static SOLRITRALabelIcon Control => new SOLRITRALabelIcon();
    }
}

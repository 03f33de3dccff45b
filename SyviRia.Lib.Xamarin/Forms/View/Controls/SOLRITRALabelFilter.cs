/*
 * Filter option label that keeps its selection state and the filter's selected values as bindable
 * properties.
 */
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Opção de filtro: fica em negrito quando <see cref="Selected"/>.
    /// </summary>
    public class SOLRITRALabelFilter : Label
    {
        /// <summary>
        /// Stored as object with no callback; this class never reads it.
        /// </summary>
        public static readonly BindableProperty ValoresSelecionadosProperty =
            BindableProperty.Create(nameof(ValoresSelecionados), typeof(object), typeof(SOLRITRALabelFilter), null);

        /// <summary>
        /// The callback replaces FontAttributes entirely, so any italic set elsewhere is lost on
        /// each toggle. It runs only on change, so the default false leaves the initial attributes
        /// untouched.
        /// </summary>
        public static readonly BindableProperty SelectedProperty =
            BindableProperty.Create(nameof(Selected), typeof(bool), typeof(SOLRITRALabelFilter), false,
                propertyChanged: (bindable, oldValue, newValue) => ((SOLRITRALabelFilter)bindable).FontAttributes = (bool)newValue ? FontAttributes.Bold : FontAttributes.None);

        /// <summary>Os valores já selecionados no filtro.</summary>
        public object ValoresSelecionados
        {
            get => GetValue(ValoresSelecionadosProperty);
            set => SetValue(ValoresSelecionadosProperty, value);
        }

        public bool Selected
        {
            get => (bool)GetValue(SelectedProperty);
            set => SetValue(SelectedProperty, value);
        }
    }
}

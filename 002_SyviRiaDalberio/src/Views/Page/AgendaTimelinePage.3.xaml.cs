/*
 * Builds in code a grid for a control template that pairs a bold label with a plain one, bound to
 * "Titulo" and "Numero" on the templated control's BindingContext. Styles are looked up as dynamic
 * resources, so they follow later resource changes.
 */
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class AgendaTimelinePage : ContentView, IAgendaTimelinePage, IRMSPage
    {
        #region Fields
        #endregion

        #region Attributes
        #endregion

        #region Properties
        #endregion

        #region Methods
        /// <summary>
        /// Builds a new view tree on each call, so every templated control gets its own labels.
        /// </summary>
        private View CreateTitleNumberTemplate()
        {
            var grid = new Grid();
            grid.SetDynamicResource(VisualElement.StyleProperty, "GridStyle");
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var titleLabel = new SOLRITRABaseLabel();
            Grid.SetColumn(titleLabel, 0);
            titleLabel.SetDynamicResource(VisualElement.StyleProperty, "LabelBoldStyle");
            // TemplateBinding resolves against the templated control, not against this grid.
            titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.Titulo"));
            grid.Children.Add(titleLabel);

            var numberLabel = new SOLRITRABaseLabel();
            Grid.SetColumn(numberLabel, 1);
            numberLabel.SetDynamicResource(VisualElement.StyleProperty, "LabelStyle");
            numberLabel.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.Numero"));
            grid.Children.Add(numberLabel);

            return grid;
        }
        #endregion
    }
}

/*
 * Builds, in code, the grid for one exemplar field of a publication: a bold name label, and in the
 * same cell either a plain text label or an HTML label, chosen by the item's IsUrl flag. Every
 * binding except the tap command resolves against the item that is the grid's binding context.
 * Styles, the font size and the converter come from the page's Resources, so those keys must exist
 * before the method runs. Each call returns a new, independent grid.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    // Pages Inherits
    using SyviRia.Lib.Xamarin.Forms.View.Pages;

    // Controls
    using SyviRia.Lib.Xamarin.Forms.View.Controls;

    // Partials
    using SyviRia.Dalberio.Views.Page.Interface;

    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, IPublicacaoBibliotecaPage
    {
        // Functions Declarations

        private Grid LoadCampoExemplarTemplate()
        {
            var grid = new Grid
            {
                Padding = new Thickness(0),
                ColumnSpacing = 5,
                Style = (Style)Resources["GridStyle"]
            };

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });

            #region Nome do Campo

            // The name label binds NomeCampo; FontSize is cast to double, so that resource must
            // hold a double.
            SOLRITRABaseLabel lbNomeCampo = new SOLRITRABaseLabel
            {
                FontSize = (double)Resources["FontSizeSmall"],
                Style = (Style)Resources["LabelStyleBold"]
            };

            Grid.SetColumn(lbNomeCampo, 0);

            lbNomeCampo.SetBinding(Label.TextProperty, new Binding("NomeCampo"));

            grid.Children.Add(lbNomeCampo);

            #endregion

            #region Texto, para os campo texto

            SOLRITRABaseLabel lbTexto = new SOLRITRABaseLabel
            {
                LineBreakMode = LineBreakMode.WordWrap,
                Style = (Style)Resources["LabelStyle"]
            };

            Grid.SetColumn(lbTexto, 1);

            lbTexto.SetBinding(Label.TextProperty, new Binding("Texto"));
            // The inverted IsUrl hides this label for URL fields, so the HTML label placed in the
            // same column shows instead; for any bool value exactly one of the two is visible.
            lbTexto.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUrl", converter: (IValueConverter)Resources["InverseBooleanConverter"]));

            // Each trigger needs an exact, case-sensitive match on Texto; for example,
            // "Emprestado" applies the third color, while "emprestado " keeps the style's color.
            var _triggerColorLabel = new DataTrigger(typeof(SOLRITRABaseLabel))
            {
                Binding = new Binding("Texto"),
                Value = "Disponível",
                Setters =
                {
                    new Setter
                    {
                        Property = Label.TextColorProperty,
                        Value = Color.FromRgba(0, 102, 0, 255)
                    }
                }
            };

            var _triggerColorLabel2 = new DataTrigger(typeof(SOLRITRABaseLabel))
            {
                Binding = new Binding("Texto"),
                Value = "Consulta Interna",
                Setters =
                {
                    new Setter
                    {
                        Property = Label.TextColorProperty,
                        Value = Color.FromRgba(0, 26, 102, 255)
                    }
                }
            };

            var _triggerColorLabel3 = new DataTrigger(typeof(SOLRITRABaseLabel))
            {
                Binding = new Binding("Texto"),
                Value = "Emprestado",
                Setters =
                {
                    new Setter
                    {
                        Property = Label.TextColorProperty,
                        Value = Color.FromRgba(102, 0, 0, 255)
                    }
                }
            };

            // The three trigger values differ, so at most one setter applies at a time.
            lbTexto.Triggers.Add(_triggerColorLabel);
            lbTexto.Triggers.Add(_triggerColorLabel2);
            lbTexto.Triggers.Add(_triggerColorLabel3);

            grid.Children.Add(lbTexto);

            #endregion

            #region Texto HTML, é para os campos URL

            SOLRITRALabelHTML lbTextoHtml = new SOLRITRALabelHTML
            {
                LineBreakMode = LineBreakMode.WordWrap,
                Style = (Style)Resources["LabelStyle"]
            };

            Grid.SetColumn(lbTextoHtml, 1);

            lbTextoHtml.SetBinding(Label.TextProperty, new Binding("Texto"));
            lbTextoHtml.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUrl"));

            // Source is the page itself because inside the template the binding context is the
            // field item, which has no command; the command is read from the page's own
            // BindingContext.
            Binding _homepage = new Binding()
            {
                Source = this,
                Path = "BindingContext.AcessarHomepageCommand"
            };

            var _tapGestureAcessarHomepage = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            _tapGestureAcessarHomepage.SetBinding(TapGestureRecognizer.CommandProperty, _homepage);
            // The field's Texto becomes the command parameter, so the tapped label's own URL text
            // is passed to AcessarHomepageCommand.
            _tapGestureAcessarHomepage.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Texto"));

            lbTextoHtml.GestureRecognizers.Add(_tapGestureAcessarHomepage);

            grid.Children.Add(lbTextoHtml);

            #endregion

            return grid;
        }
    }
}

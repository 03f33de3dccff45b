/*
 * Builds in code the item view for a list of publication templates. Each item is a styled frame
 * holding a templated content view and a label that shows the page's catalog card text only while
 * the item is selected. Tapping the frame runs the page view model's template selection command,
 * with the item as its parameter. Styles and the control template come from a lookup that checks
 * page resources before application resources.
 */
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Model;
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Forms.View.Controls;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, IPublicacaoBibliotecaPage
    {
        private object LoadDataTemplate()
        {
            var tapGestureRecognizer = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // The source is the page, so the path reaches the page's view model for the command
            // instead of the item's own binding context.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelecionarTemplateCommand", source: this));
            // The path "." passes the tapped list item itself as the command parameter.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var fichaLabel = new SOLRITRABaseLabel
            {
                Margin = new Thickness(10, 0, 10, 10),
                FontSize = (double)FindStaticResource("FontSizeSmall"),
                LineBreakMode = LineBreakMode.WordWrap,
                Style = (Style)FindStaticResource("LabelStyle")
            };
            fichaLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(Model.EntityModel.TemplatePublicacaoBiblioteca.IsSelected)));
            // Every item binds the same page-level text; only the visibility bound above differs
            // per item.
            fichaLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.FichaCatalografica", source: this));

            return new StackLayout
            {
                Style = (Style)FindStaticResource("StackLayoutStyle"),
                Children =
                {
                    new Frame
                    {
                        Style = (Style)FindStaticResource("FrameStyle"),
                        GestureRecognizers =
                        {
                            tapGestureRecognizer
                        },
                        Content = new StackLayout
                        {
                            Margin = 0,
                            Spacing=0,
                            Children =
                            {
                                new ContentView
                                {
                                    Margin = 0,
                                    Padding=0,
                                    ControlTemplate = (ControlTemplate)FindStaticResource("ListaControlTemplate")
                                },
                                fichaLabel
                            }
                        }
                    }
                }
            };
        }

        private object FindStaticResource(string key)
        {
            // Page resources win over application resources that use the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            // Missing keys yield null, which the casts above turn into null styles or templates.
            return null;
        }
    }
}

/*
 * Builds the item template for the library publication page's exemplar list. Each item is a
 * bordered frame whose border colour follows the item's IsSelected value: it takes the page's menu
 * background colour when the value is true and a static border colour when it is false. A single
 * tap sends the item to the page's SelecionarExemplarCommand. Inside the frame, a bold title and a
 * nested bindable list show the item's Titulo and CamposExemplar.
 */
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, IPublicacaoBibliotecaPage
    {
        private DataTemplate CreateExemplarItemTemplate()
        {
            // The factory runs once for each item, so each item gets its own views, triggers and
            // gesture recognizer.
            return new DataTemplate(() =>
            {
                var root = new StackLayout
                {
                    Style = (Style)FindStaticResource("StackLayoutStyle")
                };

                var frame = new Frame
                {
                    Padding = new Thickness(10d),
                    Style = (Style)FindStaticResource("FrameStyle")
                };

                // The two triggers cover the true and false values of IsSelected. If the value is
                // neither, no setter applies.
                var selectedTrigger = new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "True"
                };
                selectedTrigger.Setters.Add(new Setter
                {
                    Property = Frame.BorderColorProperty,
                    Value = new Binding("BindingContext.MenuBackGroundColor", source: this)
                });
                frame.Triggers.Add(selectedTrigger);

                var unselectedTrigger = new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "False"
                };
                unselectedTrigger.Setters.Add(new Setter
                {
                    Property = Frame.BorderColorProperty,
                    Value = FindStaticResource("BorderColor")
                });
                frame.Triggers.Add(unselectedTrigger);

                var tap = new TapGestureRecognizer();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelecionarExemplarCommand", source: this));
                // The "." path binds the whole item, so the command receives the exemplar that was
                // tapped.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tap.NumberOfTapsRequired = 1;
                frame.GestureRecognizers.Add(tap);

                var content = new StackLayout
                {
                    Padding = new Thickness(10d),
                    Spacing = 5d,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };

                var titulo = new SOLRITRABaseLabel
                {
                    FontSize = (double)FindStaticResource("FontSizeSmall"),
                    Style = (Style)FindStaticResource("LabelStyleBold")
                };
                titulo.SetBinding(Label.TextProperty, new Binding("Titulo"));
                // The title colour uses the same page colour as the selected border.
                titulo.SetBinding(Label.TextColorProperty, new Binding("BindingContext.MenuBackGroundColor", source: this));
                content.Children.Add(titulo);

                var campos = new StackLayout();
                campos.SetValue(BindableLayout.ItemTemplateProperty, FindStaticResource("CampoExemplarDataTemplate"));
                // BindableLayout creates one child from CampoExemplarDataTemplate for each entry
                // in CamposExemplar.
                campos.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("CamposExemplar"));
                campos.Style = (Style)FindStaticResource("StackLayoutStyle");
                content.Children.Add(campos);

                frame.Content = content;
                root.Children.Add(frame);

                return root;
            });
        }
    }
}

/*
 * Builds in code the item template for this page's list of library entries. Each item is a
 * tappable frame whose border colour follows the item's IsSelected value, holding a two-row grid
 * with the title and type, the author, and an icon. Per-item text binds to the item itself.
 * Colours, the icon and the tap command bind through this view's BindingContext, so that object
 * must expose MenuBackGroundColor, Icone and SelecionarBibliotecaCommand. Styles are read from
 * this view's Resources when each item is built, so those keys must exist by then.
 */
using System;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class ConsultaBibliotecaPage : BaseContentView, Interface.IConsultaBibliotecaPage, SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage
    {
        DataTemplate LoadDataTemplate()
        {
            // The factory lambda runs each time the list creates an item view, so every item gets
            // its own triggers, gesture recognizer and labels.
            return new DataTemplate(() =>
            {
                StackLayout stackLayout = new StackLayout { Style = (Style)this.Resources["StackLayoutStyle"] };
                Frame frame = new Frame { Margin = 1, Padding = 10, Style = (Style)this.Resources["FrameStyle"] };

                // The two triggers cover both selection states. When selected, the border takes
                // the view model's menu colour through a binding, so it updates if that colour
                // changes; otherwise it takes the fixed BorderColor resource.
                frame.Triggers.Add(new DataTrigger(typeof(Frame)) { Binding = new Binding("IsSelected"), Value = "True", Setters = { new Setter { Property = Frame.BorderColorProperty, Value = new Binding { Source = this, Path = "BindingContext.MenuBackGroundColor" } } } });
                frame.Triggers.Add(new DataTrigger(typeof(Frame)) { Binding = new Binding("IsSelected"), Value = "False", Setters = { new Setter { Property = Frame.BorderColorProperty, Value = (Color)Resources["BorderColor"] } } });
                
                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                // Source is this view, so the command is found on the page's view model, not on
                // the item. The next binding, ".", passes the tapped item itself as the command
                // parameter.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding { Source = this, Path = "BindingContext.SelecionarBibliotecaCommand" });
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                frame.GestureRecognizers.Add(tapGestureRecognizer);

                Grid gridInside = new Grid { Style = (Style)this.Resources["GridStyle"] };

                // Two Auto rows hold the title and the author. The star column gives the text all
                // width left after the Auto icon column.
                gridInside.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });
                gridInside.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });
                gridInside.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });
                gridInside.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });

                Span tituloSpan = new Span();
                tituloSpan.SetBinding(Span.TextProperty, "Titulo");
                Span tipoSpan = new Span();
                // The type follows the title in brackets; for example, a Tipo of 3 shows as "
                // [3]".
                tipoSpan.SetBinding(Span.TextProperty, "Tipo", stringFormat: " [{0:F0}]");

                SOLRITRABaseLabel tituloBibliotecaEnderecoLabel = new SOLRITRABaseLabel
                {
                    Style = (Style)Resources["LabelStyleBold"],
                    FormattedText = new FormattedString
                    {
                        Spans =
                        {
                            tituloSpan,
                            tipoSpan
                        }
                    }
                };
                Grid.SetRow(tituloBibliotecaEnderecoLabel, 0);
                Grid.SetColumn(tituloBibliotecaEnderecoLabel, 0);
                // The spans set no colour of their own, so the title and type both use this label
                // colour.
                tituloBibliotecaEnderecoLabel.SetBinding(Label.TextColorProperty, new Binding { Source = this, Path = "BindingContext.MenuBackGroundColor" });
                gridInside.Children.Add(tituloBibliotecaEnderecoLabel);

                // A fixed height of 25 with tail truncation keeps the author on one line, ending
                // long names with an ellipsis.
                SOLRITRABaseLabel categoriaBibliotecaEnderecoLabel = new SOLRITRABaseLabel
                {
                    Style = (Style)Resources["LabelStyle"],
                    HeightRequest = 25,
                    LineBreakMode = LineBreakMode.TailTruncation,
                };
                Grid.SetRow(categoriaBibliotecaEnderecoLabel, 1);
                Grid.SetColumn(categoriaBibliotecaEnderecoLabel, 0);
                categoriaBibliotecaEnderecoLabel.SetBinding(Label.TextProperty, "Autor");
                gridInside.Children.Add(categoriaBibliotecaEnderecoLabel);

                SOLRITRALabelIcon labelIcon = new SOLRITRALabelIcon
                {
                    HorizontalOptions = LayoutOptions.End,
                    Style = (Style)Resources["LabelIconStyle"],
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment =  (TextAlignment) new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                };
                Grid.SetRow(labelIcon, 0);
                // Spanning both rows in the right column centres the icon beside the whole text
                // block.
                Grid.SetRowSpan(labelIcon, 2);
                Grid.SetColumn(labelIcon, 1);
                // Icone is read from the view model, not the item, so every entry shows the same
                // icon.
                labelIcon.SetBinding(Label.TextProperty, new Binding { Source = this, Path = "BindingContext.Icone" });
                labelIcon.SetBinding(Label.TextColorProperty, new Binding { Source = this, Path = "BindingContext.MenuBackGroundColor" });
                gridInside.Children.Add(labelIcon);

                frame.Content = gridInside;
        
                // The StackLayout wrapping the frame is the template's root view.
                stackLayout.Children.Add(frame);
                return stackLayout;
            });
        }
    }
}

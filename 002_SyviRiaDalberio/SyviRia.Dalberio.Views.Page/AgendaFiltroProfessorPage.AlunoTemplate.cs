/*
 * Builds in code the row view for one entry in the professor agenda filter list, as a Grid of a
 * check icon, an alert icon, a slot shared by a busy indicator and a round photo, and a name
 * label. Properties such as IsChecked, AlertaRecadoIsVisible, IsRunning, Imagem and Nome bind to
 * the row's own binding context. Colours and the check command bind through the page held in root,
 * so every row reads shared page state. Converters and the label style come from FindResource,
 * which searches parentValues before the application resources.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    public partial class AgendaFiltroProfessorPage : ContentView, Interface.IAgendaFiltroProfessorPage, IRMSPage
    {
        private sealed partial class AlunoTemplate
        {
            internal object LoadDataTemplate()
            {
                // root is the source for every page-level binding below; their paths start with
                // BindingContext, so they resolve against the page's view model rather than the
                // row item.
                var page = root;

                // The three Auto columns size to their icons and the Star column takes the
                // remaining width for the name; with padding 20 on the left and 10 elsewhere, the
                // first icon starts 20 units in.
                var cards = new Grid
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(20, 10, 10, 10),
                    ColumnSpacing = 5,
                    RowDefinitions =
                    {
                        new RowDefinition {Height=new GridLength(1, GridUnitType.Star)}
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition {Width=GridLength.Auto},
                        new ColumnDefinition {Width=GridLength.Auto},
                        new ColumnDefinition {Width=GridLength.Auto},
                        new ColumnDefinition {Width=new GridLength(1, GridUnitType.Star)}
                    },
                    GestureRecognizers = {
                        new TapGestureRecognizer() {
                            NumberOfTapsRequired=1
                        }
                    }
                };

                var iconCheckBox = new SOLRITRALabelIcon
                {
                    Padding = new Thickness(0),
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                    HorizontalOptions = LayoutOptions.Start
                };
                Grid.SetRow(iconCheckBox, 0);
                Grid.SetColumn(iconCheckBox, 0);
                // The item's IsChecked is turned into an icon glyph by the converter; if the key
                // is not found, FindResource returns null, the cast still succeeds and the binding
                // runs without a converter.
                iconCheckBox.SetBinding(Label.TextProperty, new Binding("IsChecked", converter: (IValueConverter)FindResource("ConverterBoolToCheckBoxIcon")));
                iconCheckBox.SetBinding(Label.TextColorProperty, new Binding("BindingContext.Theme.TextColorPrimary", source: page));
                iconCheckBox.VerticalOptions = LayoutOptions.Center;
                iconCheckBox.VerticalTextAlignment = TextAlignment.Center;
                var tapCheckBox = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                // The command comes from the page's view model, while the "." parameter passes the
                // row item itself, so one shared command learns which entry was tapped.
                tapCheckBox.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CheckedAlunoCommand", source: page));
                tapCheckBox.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                iconCheckBox.GestureRecognizers.Add(tapCheckBox);
                cards.Children.Add(iconCheckBox);

                var iconAlerta = new SOLRITRALabelIcon
                {
                    Padding = new Thickness(5, 0, 0, 0),
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                    HorizontalOptions = LayoutOptions.Start,
                    Text = SOLRITRALabelIcons.Alerta
                };
                Grid.SetRow(iconAlerta, 0);
                Grid.SetColumn(iconAlerta, 1);
                // The alert icon's glyph is fixed; only its visibility follows the item, and its
                // colour follows the page's agenda menu colour.
                iconAlerta.SetBinding(VisualElement.IsVisibleProperty, new Binding("AlertaRecadoIsVisible"));
                iconAlerta.SetBinding(Label.TextColorProperty, new Binding("BindingContext.MenuBackGroundColorAgenda", source: page));
                iconAlerta.VerticalOptions = LayoutOptions.Center;
                iconAlerta.VerticalTextAlignment = TextAlignment.Center;
                cards.Children.Add(iconAlerta);

                var indicatorActivity = new ActivityIndicator
                {
                    HeightRequest = 20,
                    WidthRequest = 20,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(indicatorActivity, 0);
                // The indicator and the photo both sit in column 2; IsRunning shows this one and,
                // through InverseBooleanConverter, hides the photo, so the two swap places while
                // the item is busy.
                Grid.SetColumn(indicatorActivity, 2);
                indicatorActivity.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsRunning"));
                indicatorActivity.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRunning"));
                indicatorActivity.SetBinding(ActivityIndicator.ColorProperty, new Binding("BindingContext.MenuBackGroundColorAgenda", source: page));
                cards.Children.Add(indicatorActivity);

                var imgAluno = new SOLRITRAImageCircle
                {
                    Aspect = Aspect.AspectFit,
                    BorderThickness = 0,
                    FillColor = Color.Transparent,
                    HeightRequest = 20,
                    HorizontalOptions = LayoutOptions.Start
                };
                Grid.SetRow(imgAluno, 0);
                Grid.SetColumn(imgAluno, 2);
                // The photo's source is the item's Imagem bytes, run through the byte-array
                // converter with the string parameter "True".
                imgAluno.SetBinding(Image.SourceProperty,
                    new Binding("Imagem",
                        converter: (IValueConverter)FindResource("ConverterByteArraytoImage"),
                        converterParameter: "True"));
                imgAluno.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRunning", converter: (IValueConverter)FindResource("InverseBooleanConverter")));
                imgAluno.VerticalOptions = LayoutOptions.Center;
                // The width matches the height of 20 set above, giving the circular image a square
                // 20 by 20 box.
                imgAluno.WidthRequest = 20;
                cards.Children.Add(imgAluno);

                var labelAluno = new SOLRITRABaseLabel
                {
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Style = (Style)FindResource("LabelStyle")
                };
                Grid.SetRow(labelAluno, 0);
                Grid.SetColumn(labelAluno, 3);
                // Column 3 is the Star column, so a long Nome gets all the width left after the
                // three icon columns.
                labelAluno.SetBinding(Label.TextProperty, new Binding("Nome"));
                labelAluno.VerticalOptions = LayoutOptions.Center;
                labelAluno.VerticalTextAlignment = TextAlignment.Center;
                cards.Children.Add(labelAluno);

                return cards;
            }

            /// <summary>
            /// Walks parentValues in order and returns the first match, so an earlier entry's
            /// resource wins over a later one and over the application's; entries that are not
            /// VisualElements, or that have no Resources, are skipped.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }
                // Falls back to the application-wide dictionary when no entry in parentValues has
                // the key; null is returned when neither has it.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                return null;
            }

            /// <summary>
            /// Runs FindByName on each entry of parentValues that is an Element and returns the
            /// first non-null hit, or null when no entry has an element with that name.
            /// </summary>
            private object FindReference(string name)
            {
                foreach (var parent in parentValues)
                {
                    var found = (parent as Element)?.FindByName<object>(name);
                    if (found != null)
                        return found;
                }
                return null;
            }
        }
    }
}

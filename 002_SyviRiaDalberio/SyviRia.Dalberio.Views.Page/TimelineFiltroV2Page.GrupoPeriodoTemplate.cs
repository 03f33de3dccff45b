/*
 * Builds in code the item template for the horizontal period filter: a Frame that holds a label
 * bound to the item's Titulo. The item's Selecionado switches the colors. Those colors bind to
 * BindingContext.Theme on the TimelineFiltroV2Page found in parentValues, while Titulo and
 * Selecionado bind to the item itself. Tapping the frame sends the item to the page view model's
 * FiltroSelecionadoCommand. Style keys are looked up through parentValues in order, then in the
 * application resources.
 */
using System.Linq;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class TimelineFiltroV2Page : ContentPage, ITimelineFiltroV2Page, IRMSPage
    {
        private sealed partial class GrupoPeriodoTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                // FirstOrDefault gives null when parentValues holds no TimelineFiltroV2Page; the
                // theme and command bindings below use this as their source.
                var page = parentValues.OfType<TimelineFiltroV2Page>().FirstOrDefault();

                // The cast yields a null Style when the key is not found, and throws
                // InvalidCastException when the key holds something other than a Style.
                var frame = new Frame
                {
                    Style = (Xamarin.Forms.Style)FindResource("FrameHorizontalPeriodosStyle")
                };

                // Selected state: the background and border take the theme's menu colors.
                frame.Triggers.Add(new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("Selecionado"),
                    Value = "True",
                    Setters =
                    {
                        new Setter
                        {
                            Property = VisualElement.BackgroundColorProperty,
                            Value = new Binding("BindingContext.Theme.MenuBackGroundColor", source: page)
                        },
                        new Setter
                        {
                            Property = Frame.BorderColorProperty,
                            Value = new Binding("BindingContext.Theme.MenuTextColor", source: page)
                        }
                    }
                });

                // Unselected state: a white background, with the border in the theme's primary
                // text color.
                frame.Triggers.Add(new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("Selecionado"),
                    Value = "False",
                    Setters =
                    {
                        new Setter
                        {
                            Property = VisualElement.BackgroundColorProperty,
                            Value = Color.White
                        },
                        new Setter
                        {
                            Property = Frame.BorderColorProperty,
                            Value = new Binding("BindingContext.Theme.TextColorPrimary", source: page)
                        }
                    }
                });

                var tap = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                // The command comes from the page's view model rather than from the item, because
                // each item template's own context is the period item.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.FiltroSelecionadoCommand", source: page));
                // The path "." binds the parameter to the whole item, so the command receives the
                // tapped period.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                frame.GestureRecognizers.Add(tap);

                var label = new SOLRITRABaseLabel
                {
                    Style = (Xamarin.Forms.Style)FindResource("LabelHorizontalStyle")
                };
                label.SetBinding(Label.TextProperty, new Binding("Titulo"));
                // Only the selected state sets the text color; when not selected, the label keeps
                // the color from LabelHorizontalStyle.
                label.Triggers.Add(new DataTrigger(typeof(SOLRITRABaseLabel))
                {
                    Binding = new Binding("Selecionado"),
                    Value = "True",
                    Setters =
                    {
                        new Setter
                        {
                            Property = Label.TextColorProperty,
                            Value = new Binding("BindingContext.Theme.MenuTextColor", source: page)
                        }
                    }
                });

                frame.Content = label;
                return frame;
            }

            /// <summary>
            /// The first entry in parentValues that is a VisualElement with the key in its
            /// Resources wins, so nearer entries shadow later ones. Entries that are not
            /// VisualElements are skipped. If none match, the key is looked up in
            /// Application.Current, and null is returned when it is in neither.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }

                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;

                return null;
            }
        }
    }
}

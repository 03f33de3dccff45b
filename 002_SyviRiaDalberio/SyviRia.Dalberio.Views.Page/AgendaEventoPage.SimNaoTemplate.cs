/*
 * Builds, in code, the visual tree for a yes/no choice inside the agenda event page: a grid with a
 * circle-and-label pair for each answer. Each circle's inner dot is shown or hidden from the
 * templated item's IsSelectedYes value, so exactly one dot appears at a time. Tapping either the
 * circle or its label runs that answer's command. Colours come from the Theme on the
 * BindingContext of the element named "page", and styles come from the enclosing elements'
 * resources or from the application's resources.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Localization;

using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage
    {
        private sealed partial class SimNaoTemplateLoader
        {
            /// <summary>
            /// Returns the root grid. Styles, commands and selection state are bound rather than
            /// copied, so later changes to the item or theme reach the template.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    Padding = new Thickness(0, 10, 0, 0),
                    ColumnSpacing = 10,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    RowSpacing = 0,
                    Style = (global::Xamarin.Forms.Style)FindResource("GridStyle")
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

                // Looked up once and reused as the explicit source for every theme colour binding
                // below. The theme is read from the page's BindingContext, not from the item's.
                var page = FindPage();

                var frameYesInternal = new Frame
                {
                    Style = (global::Xamarin.Forms.Style)FindResource("FrameCircleInternalStyle")
                };
                frameYesInternal.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BindingContext.Theme.TextColorPrimary", source: page));
                // The TemplateBinding resolves against the templated parent. The dot tracks that
                // parent's BindingContext, while the colour tracks the page.
                frameYesInternal.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("BindingContext.IsSelectedYes"));

                var frameYes = new Frame
                {
                    Style = (global::Xamarin.Forms.Style)FindResource("FrameCircleStyle"),
                    Content = frameYesInternal
                };
                frameYes.SetBinding(Frame.BorderColorProperty, new Binding("BindingContext.Theme.TextColorPrimary", source: page));
                // The circle and the label each get their own recognizer bound to the same
                // command, so a tap on either selects "yes".
                var tapFrameYes = new TapGestureRecognizer();
                tapFrameYes.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("BindingContext.SelectedYesCommand"));
                frameYes.GestureRecognizers.Add(tapFrameYes);
                grid.Children.Add(frameYes, 0, 0);

                var lblYes = new SOLRITRABaseLabel
                {
                    Style = (global::Xamarin.Forms.Style)FindResource("LabelSubTituloStyle"),
                    Text = Translate("SEduOpcaoSimEventoAgenda"),
                    VerticalTextAlignment = TextAlignment.Center
                };
                var tapLabelYes = new TapGestureRecognizer();
                tapLabelYes.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("BindingContext.SelectedYesCommand"));
                lblYes.GestureRecognizers.Add(tapLabelYes);
                grid.Children.Add(lblYes, 1, 0);

                var frameNoInternal = new Frame
                {
                    Style = (global::Xamarin.Forms.Style)FindResource("FrameCircleInternalStyle")
                };
                frameNoInternal.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BindingContext.Theme.TextColorPrimary", source: page));
                // The same IsSelectedYes value passes through the inverse converter. When
                // IsSelectedYes is true, the "yes" dot shows and the "no" dot hides, and the
                // reverse when it is false.
                frameNoInternal.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("BindingContext.IsSelectedYes", converter: (IValueConverter)FindResource("InverseBooleanConverter")));

                var frameNo = new Frame
                {
                    Style = (global::Xamarin.Forms.Style)FindResource("FrameCircleStyle"),
                    Content = frameNoInternal
                };
                frameNo.SetBinding(Frame.BorderColorProperty, new Binding("BindingContext.Theme.TextColorPrimary", source: page));
                var tapFrameNo = new TapGestureRecognizer();
                tapFrameNo.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("BindingContext.SelectedNoCommand"));
                frameNo.GestureRecognizers.Add(tapFrameNo);
                grid.Children.Add(frameNo, 3, 0);

                var lblNo = new SOLRITRABaseLabel
                {
                    Style = (global::Xamarin.Forms.Style)FindResource("LabelSubTituloStyle"),
                    Text = Translate("SEduOpcaoNaoEventoAgenda"),
                    VerticalTextAlignment = TextAlignment.Center
                };
                var tapLabelNo = new TapGestureRecognizer();
                tapLabelNo.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("BindingContext.SelectedNoCommand"));
                lblNo.GestureRecognizers.Add(tapLabelNo);
                grid.Children.Add(lblNo, 4, 0);

                return grid;
            }

            /// <summary>
            /// Checks each entry of parentValues in order and returns the first element registered
            /// as "page" in a name scope. Entries that are not BindableObject, or that have no
            /// scope, are skipped. Returns null when nothing matches.
            /// </summary>
            private object FindPage()
            {
                foreach (var value in parentValues)
                {
                    var scope = value is BindableObject bindable ? NameScope.GetNameScope(bindable) : null;
                    var element = scope?.FindByName("page");
                    if (element != null)
                        return element;
                }
                return null;
            }

            /// <summary>
            /// Nearer parent values are searched first, so a key defined on an enclosing element
            /// wins over the application-wide one. If no dictionary holds the key, null is returned
            /// and the caller's cast yields a null Style or converter.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var value in parentValues)
                {
                    if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                        return resource;
                }
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appResource))
                    return appResource;
                return null;
            }

            private static string Translate(string key)
            {
                // Calls ProvideValue with a null service provider and casts its result to string,
                // so the localized text is fixed when the template loads.
                return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
            }
        }
    }
}

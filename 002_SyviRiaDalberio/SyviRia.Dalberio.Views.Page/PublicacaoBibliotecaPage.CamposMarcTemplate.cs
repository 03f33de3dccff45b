/*
 * Builds each list row's view in code: a three-column grid whose labels show the bound item's Id,
 * Numero and Campo. Grid and label styles and the font size come from resources looked up by key.
 * LoadDataTemplate builds the grid and calls FindResource for each resource. FindResource searches
 * the loader's parentValues elements first and then the application resources, and throws if the
 * key is found in neither.
 */
#pragma warning disable 1591

using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Forms.View.Controls;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    public partial class PublicacaoBibliotecaPage : global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage, global::SyviRia.Dalberio.Views.Page.Interface.IPublicacaoBibliotecaPage, global::SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage
    {
        private sealed partial class CamposMarcTemplateLoader
        {
            /// <summary>
            /// Each call returns a new Grid, so every row gets its own controls. The bindings are
            /// resolved against each row's BindingContext.
            /// </summary>
            internal object LoadDataTemplate()
            {
                Grid __rootTemplate = new Grid();
                global::Xamarin.Forms.Internals.NameScope __fieldTarget = new global::Xamarin.Forms.Internals.NameScope();
                // Attaching a fresh name scope to the root keeps any names registered in this row
                // separate from other rows.
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(__rootTemplate, __fieldTarget);
                __rootTemplate.Padding = new Thickness(0);
                __rootTemplate.ColumnSpacing = 5;
                __rootTemplate.Style = (Style)FindResource("GridStyle");
                // Star widths 20, 20 and 60 share the width in proportion. For a 300-wide row, the
                // two 5-unit gaps leave 290, which splits into 58, 58 and 174.
                __rootTemplate.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(20, GridUnitType.Star)
                });
                __rootTemplate.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(20, GridUnitType.Star)
                });
                __rootTemplate.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(60, GridUnitType.Star)
                });

                SOLRITRABaseLabel __fieldTarget0 = new SOLRITRABaseLabel();
                __fieldTarget0.SetValue(Grid.ColumnProperty, 0);
                // The cast throws InvalidCastException if the resource found is not a double.
                __fieldTarget0.FontSize = (double)FindResource("FontSizeSmall");
                // Long values stay on one line and are cut at the end.
                __fieldTarget0.LineBreakMode = LineBreakMode.TailTruncation;
                __fieldTarget0.Style = (Style)FindResource("LabelStyle");
                __fieldTarget0.SetBinding(Label.TextProperty, new Binding("Id"));
                __rootTemplate.Children.Add(__fieldTarget0);

                SOLRITRABaseLabel __fieldTarget1 = new SOLRITRABaseLabel();
                __fieldTarget1.SetValue(Grid.ColumnProperty, 1);
                __fieldTarget1.FontSize = (double)FindResource("FontSizeSmall");
                __fieldTarget1.LineBreakMode = LineBreakMode.TailTruncation;
                __fieldTarget1.Style = (Style)FindResource("LabelStyle");
                __fieldTarget1.SetBinding(Label.TextProperty, new Binding("Numero"));
                __rootTemplate.Children.Add(__fieldTarget1);

                SOLRITRABaseLabel __fieldTarget2 = new SOLRITRABaseLabel();
                __fieldTarget2.SetValue(Grid.ColumnProperty, 2);
                __fieldTarget2.FontSize = (double)FindResource("FontSizeSmall");
                __fieldTarget2.LineBreakMode = LineBreakMode.TailTruncation;
                __fieldTarget2.Style = (Style)FindResource("LabelStyle");
                __fieldTarget2.SetBinding(Label.TextProperty, new Binding("Campo"));
                __rootTemplate.Children.Add(__fieldTarget2);

                return __rootTemplate;
            }

            /// <summary>
            /// Entries that are not VisualElements, or that have no Resources, are skipped. The
            /// first match wins, so earlier entries take precedence over later ones and over
            /// application resources.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                            return value;
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;

                // A missing key throws rather than returning null, so a misspelled key fails while
                // the row is being built.
                throw new System.Collections.Generic.KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
#pragma warning restore 1591

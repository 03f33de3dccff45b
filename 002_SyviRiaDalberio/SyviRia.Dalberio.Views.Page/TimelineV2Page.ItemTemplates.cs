/*
 * Builds three list-cell templates for the timeline: with image, without image, and a tappable
 * with-image variant. Each template's factory wraps a ContentView in a ViewCell and sets its
 * ControlTemplate from a resource key. FindTemplateResource resolves that key from the page's
 * element tree first and then from application resources, and it runs each time the factory
 * creates a cell.
 */
namespace SyviRia.Dalberio.Views.Page {
    using SyviRia.Dalberio.Common;
    using SyviRia.Dalberio.Helpers;
    using SyviRia.Dalberio.Localization;
    using SyviRia.Dalberio.Model;
    using SyviRia.Dalberio.ViewModel;
    using SyviRia.Dalberio.Views.Page.Interface;
    using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
    using SyviRia.Lib.Xamarin.Forms.View.Controls;
    using SyviRia.Lib.Xamarin.Model;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;


    public partial class TimelineV2Page : BaseContentView, ITimelineV2Page, IRMSPage {

        private DataTemplate CreateWithImageTemplate() {
            return new DataTemplate(() => {
                var content = new ContentView {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    ControlTemplate = FindTemplateResource<ControlTemplate>("TimelineV2ComImagemControlTemplate")
                };
                return new ViewCell { View = content };
            });
        }

        /// <summary>
        /// This differs from the with-image template only in its resource key; if the key is not
        /// found, ControlTemplate is left null.
        /// </summary>
        private DataTemplate CreateWithoutImageTemplate() {
            return new DataTemplate(() => {
                var content = new ContentView {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    ControlTemplate = FindTemplateResource<ControlTemplate>("TimelineV2SemImagemControlTemplate")
                };
                return new ViewCell { View = content };
            });
        }

        private DataTemplate CreateSelectableWithImageTemplate() {
            return new DataTemplate(() => {
                var grid = new Grid {
                    Style = FindTemplateResource<Style>("GridStyle")
                };

                var tap = new TapGestureRecognizer();
                // The binding source is the page itself, so the command comes from the page's
                // BindingContext rather than from the row item.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelecionarItemCommand", source: this));
                // The "." path passes the cell's own binding context, so the command receives the
                // tapped item.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);

                var content = new ContentView {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    ControlTemplate = FindTemplateResource<ControlTemplate>("TimelineV2ComImagemControlTemplate")
                };
                grid.Children.Add(content);

                return new ViewCell { View = grid };
            });
        }

        private T FindTemplateResource<T>(string key) where T : class {
            Element element = this;
            while (element != null) {
                // The search stops at the first element whose resources hold the key, so nearer
                // definitions override those on ancestors.
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value)) {
                    // If the found value is not a T, the cast yields null and outer scopes are not
                    // searched.
                    return value as T;
                }
                element = element.Parent;
            }
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue)) {
                return appValue as T;
            }
            // Null is returned when neither the tree nor the application defines the key.
            return null;
        }
    }
}

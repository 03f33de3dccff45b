/*
 * Builds in code the data template for one timeline message row and resolves its styles, colours
 * and converters by key from the resource hierarchy. LoadDataTemplate returns a DataTemplate whose
 * factory builds, for each item, a grid with a category colour bar, a bold subject, a three-line
 * text preview and a footer holding the send date and a read-state icon. Each resource is fetched
 * through FindTemplateResource. That lookup runs inside the factory, when an item's view is
 * created, so the view's parent chain at that moment decides which dictionary supplies each key.
 */
using Acr.UserDialogs;
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.View.Controls.Carousel;
using SyviRia.Lib.Xamarin.Forms.View.Controls.DataTemplates;
using SyviRia.Lib.Xamarin.Forms.View.Page;
using SyviRia.Lib.Xamarin.Service;
using SyviRia.Lib.Xamarin.Util;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;


namespace SyviRia.Dalberio.Views.Page
{
    public partial class TimelineV2Page : BaseContentView, ITimelineV2Page
    {
        /// <summary>
        /// Returns a new template on every call, and the lambda below runs once per created item
        /// view, so no controls are shared between rows.
        /// </summary>
        public DataTemplate LoadDataTemplate()
        {
            return new DataTemplate(() =>
            {
                global::Xamarin.Forms.Grid gridItem = new global::Xamarin.Forms.Grid();
                var nameScope = new NameScope();
                // Gives each row its own name scope and registers the grid as "gridItem", so a
                // lookup by that name within one row finds that row's grid.
                NameScope.SetNameScope(gridItem, nameScope);
                ((INameScope)nameScope).RegisterName("gridItem", gridItem);
                // A freshly created grid has no StyleId, so this sets it to the registered name.
                if (gridItem.StyleId == null)
                {
                    gridItem.StyleId = "gridItem";
                }
                gridItem.Style = (global::Xamarin.Forms.Style)FindTemplateResource("GridStyle");
                gridItem.Margin = new global::Xamarin.Forms.Thickness(0, 0, 0, 5);

                global::Xamarin.Forms.RowDefinition rowDefinition = new global::Xamarin.Forms.RowDefinition();
                global::Xamarin.Forms.RowDefinition rowDefinition1 = new global::Xamarin.Forms.RowDefinition();
                global::Xamarin.Forms.RowDefinition rowDefinition2 = new global::Xamarin.Forms.RowDefinition();
                global::Xamarin.Forms.ColumnDefinition columnDefinition = new global::Xamarin.Forms.ColumnDefinition();
                global::Xamarin.Forms.ColumnDefinition columnDefinition1 = new global::Xamarin.Forms.ColumnDefinition();

                // Three auto-height rows hold, in order, the subject, the text preview and the
                // footer.
                rowDefinition.Height = global::Xamarin.Forms.GridLength.Auto;
                gridItem.RowDefinitions.Add(rowDefinition);
                rowDefinition1.Height = global::Xamarin.Forms.GridLength.Auto;
                gridItem.RowDefinitions.Add(rowDefinition1);
                rowDefinition2.Height = global::Xamarin.Forms.GridLength.Auto;
                gridItem.RowDefinitions.Add(rowDefinition2);
                // Column 0 is sized by the colour bar; the star-width column 1 takes all remaining
                // width for the text.
                columnDefinition.Width = global::Xamarin.Forms.GridLength.Auto;
                gridItem.ColumnDefinitions.Add(columnDefinition);
                columnDefinition1.Width = new global::Xamarin.Forms.GridLength(1, global::Xamarin.Forms.GridUnitType.Star);
                gridItem.ColumnDefinitions.Add(columnDefinition1);

                // While the item's Selecionado binding matches "True", the row takes the
                // DefaultColor background and DefaultOpacity opacity; when it stops matching, the
                // trigger's setters are undone.
                var trigger0 = new DataTrigger(typeof(global::Xamarin.Forms.Grid));
                trigger0.Binding = new TemplateBinding("BindingContext.Selecionado");
                trigger0.Value = "True";
                var backgroundSetter = new global::Xamarin.Forms.Setter();
                backgroundSetter.Property = global::Xamarin.Forms.VisualElement.BackgroundColorProperty;
                backgroundSetter.Value = FindTemplateResource("DefaultColor");
                trigger0.Setters.Add(backgroundSetter);
                var opacitySetter = new global::Xamarin.Forms.Setter();
                opacitySetter.Property = global::Xamarin.Forms.VisualElement.OpacityProperty;
                opacitySetter.Value = FindTemplateResource("DefaultOpacity");
                trigger0.Setters.Add(opacitySetter);
                gridItem.Triggers.Add(trigger0);

                // The bar's colour comes from the item's CorCategoria, and its row span of 3 makes
                // it run the full height of the row.
                var boxView = new global::Xamarin.Forms.BoxView();
                boxView.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                boxView.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                boxView.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 3);
                boxView.SetBinding(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new TemplateBinding("BindingContext.CorCategoria"));
                // The bar is 3 units wide on phones and 6 on tablets.
                boxView.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, (double)new OnIdiom<double>
                {
                    Phone = 3,
                    Tablet = 6,
                });
                gridItem.Children.Add(boxView);

                // The subject takes a single truncated line, with the font size taken from
                // EduFontSizeStyle.TitleListView.
                var label = new SOLRITRABaseLabel();
                label.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                label.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                label.SetBinding(global::Xamarin.Forms.Label.TextProperty, new TemplateBinding("BindingContext.Assunto"));
                label.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                label.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, global::Xamarin.Forms.FontAttributes.Bold);
                label.SetValue(global::Xamarin.Forms.Label.LineBreakModeProperty, global::Xamarin.Forms.LineBreakMode.TailTruncation);
                label.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(10, 10, 10, 5));
                label.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, SyviRia.Dalberio.Views.Style.EduFontSizeStyle.TitleListView);
                gridItem.Children.Add(label);

                var label1 = new SOLRITRABaseLabel();
                label1.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                label1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                // The message text goes through RemoveHTMLConverter with the fixed parameter
                // string "-1|True|True" before display.
                label1.SetBinding(global::Xamarin.Forms.Label.TextProperty, new TemplateBinding(
                    "BindingContext.Texto",
                    converter: (IValueConverter)FindTemplateResource("RemoveHTMLConverter"),
                    converterParameter: "-1|True|True"));
                label1.SetValue(global::Xamarin.Forms.Label.LineBreakModeProperty, global::Xamarin.Forms.LineBreakMode.TailTruncation);
                // MaxLines 3 with tail truncation limits the preview to three lines ending in an
                // ellipsis.
                label1.SetValue(global::Xamarin.Forms.Label.MaxLinesProperty, 3);
                label1.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                label1.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(10, 5, 10, 10));
                label1.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, SyviRia.Dalberio.Views.Style.EduFontSizeStyle.SubTitleListView);
                gridItem.Children.Add(label1);

                var stackLayout1 = new global::Xamarin.Forms.StackLayout();
                stackLayout1.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                stackLayout1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
                stackLayout1.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
                // The explicit cast needs DefaultColor to resolve to a Color. A missing key
                // returns null, and unboxing null here throws.
                stackLayout1.BackgroundColor = (global::Xamarin.Forms.Color)FindTemplateResource("DefaultColor");
                stackLayout1.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(10, 3));

                var label2 = new SOLRITRABaseLabel();
                // The date text is produced by DateTimeConverter from the item's
                // DataEnvioMensagem.
                label2.SetBinding(global::Xamarin.Forms.Label.TextProperty, new TemplateBinding(
                    "BindingContext.DataEnvioMensagem",
                    converter: (IValueConverter)FindTemplateResource("DateTimeConverter")));
                label2.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                label2.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                label2.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, SyviRia.Dalberio.Views.Style.EduFontSizeStyle.SubTitleListView);
                stackLayout1.Children.Add(label2);

                // The two icons show the same glyph, and their IsVisible bindings are opposite.
                // For a boolean MensagemLida, exactly one of them is visible at a time.
                var iconComponent1 = new SOLRITRALabelIcon();
                iconComponent1.Style = (global::Xamarin.Forms.Style)FindTemplateResource("LabelIconStyle");
                iconComponent1.SetValue(global::Xamarin.Forms.Label.TextProperty, SOLRITRALabelIcons.Visualizar);
                // Source is this view, not the item, so the colour follows the view's own
                // BindingContext.TemaMenuColor, converted from a string.
                iconComponent1.SetBinding(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Binding(
                    "BindingContext.TemaMenuColor",
                    converter: (IValueConverter)FindTemplateResource("StringToColorConverter"),
                    source: this));
                // InverseBoolConverter makes this icon visible only while MensagemLida is false,
                // marking an unread message in the menu colour.
                iconComponent1.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new TemplateBinding(
                    "BindingContext.MensagemLida",
                    converter: (IValueConverter)FindTemplateResource("InverseBoolConverter")));
                iconComponent1.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.EndAndExpand);
                iconComponent1.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                stackLayout1.Children.Add(iconComponent1);

                var iconComponent2 = new SOLRITRALabelIcon();
                iconComponent2.Style = (global::Xamarin.Forms.Style)FindTemplateResource("LabelIconStyle");
                iconComponent2.SetValue(global::Xamarin.Forms.Label.TextProperty, SOLRITRALabelIcons.Visualizar);
                iconComponent2.SetBinding(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Binding(
                    "BindingContext.Theme.TextColorPrimary",
                    converter: (IValueConverter)FindTemplateResource("StringToColorConverter"),
                    source: this));
                // Shown only when MensagemLida is true; it uses the theme's primary text colour,
                // also read from this view's BindingContext.
                iconComponent2.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new TemplateBinding("BindingContext.MensagemLida"));
                iconComponent2.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.EndAndExpand);
                iconComponent2.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                // Casts the resource to double, so DefaultOpacity must resolve to a double; null
                // or another type throws here.
                iconComponent2.Opacity = (double)FindTemplateResource("DefaultOpacity");
                stackLayout1.Children.Add(iconComponent2);

                // The footer goes in last, into row 2 of column 1, beneath the preview.
                gridItem.Children.Add(stackLayout1);

                return gridItem;
            });
        }

        /// <summary>
        /// Looks a resource key up in the nearest dictionary first. It walks from this view up
        /// through every ancestor, then falls back to the application resources. For example, if
        /// both this view and the application define "DefaultColor", this view's value is returned.
        /// </summary>
        private object FindTemplateResource(string key)
        {
            object value;
            // Only VisualElement ancestors are checked, since only they expose Resources here. The
            // first dictionary holding the key ends the search.
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out value))
                {
                    return value;
                }
            }
            // The application dictionary is reached only when no ancestor defines the key, or when
            // the view has no parent yet.
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            // An unknown key gives null. Callers that cast to a Style or converter then receive
            // null, while the Color and double casts throw.
            return null;
        }
    }
}

/*
 * Builds in code the item templates for the agenda timeline view. The event template lets a
 * converter pick each item's look from its TipoAcaoEvento value. The notice template stacks a bold
 * title over a short text with an expand behavior. Each resource is looked up on the view first
 * and then on the application.
 */
using SyviRia.Dalberio.ViewModel.Page;
using SyviRia.Dalberio.ViewModel.Page.Interface;
using SyviRia.Dalberio.Views.Behaviors;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaTimelinePage : ContentView, Interface.IAgendaTimelinePage, IRMSPage
    {
        private object GetResource(string key)
        {
            // Keys in the view's own Resources take priority. A missing key falls through to the
            // application dictionary, whose indexer throws if that key is absent too.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        private DataTemplate CreateEventTemplate()
        {
            return new DataTemplate(() =>
            {
                var content = new ContentView { Padding = new Thickness(0) };
                // Binding ControlTemplate through the converter means a change in TipoAcaoEvento
                // swaps the item's template.
                content.SetBinding(TemplatedView.ControlTemplateProperty,
                    new Binding("TipoAcaoEvento", converter: (IValueConverter)GetResource("AgendaConverter")));
                return content;
            });
        }

        private ControlTemplate CreateNoticeTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new StackLayout { Style = (global::Xamarin.Forms.Style)GetResource("StackLayoutStyle") };

                var titleLabel = new SOLRITRABaseLabel
                {
                    LineBreakMode = LineBreakMode.WordWrap,
                    Style = (global::Xamarin.Forms.Style)GetResource("LabelBoldStyle")
                };
                // TemplateBinding reads the templated parent, so the path starts at its
                // BindingContext to reach the item.
                titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.Titulo"));
                layout.Children.Add(titleLabel);

                var textLabel = new SOLRITRABaseLabel
                {
                    LineBreakMode = LineBreakMode.WordWrap,
                    Style = (global::Xamarin.Forms.Style)GetResource("LabelStyle")
                };
                // The converter's result feeds FormattedText, so it must produce formatted text,
                // not a plain string.
                textLabel.SetBinding(Label.FormattedTextProperty,
                    new TemplateBinding("BindingContext.TextoCurto", converter: (IValueConverter)GetResource("ConverterUrlTextToLink")));
                // The behavior is created inside the factory, so each realized label gets its own
                // instance.
                var expandBehavior = new LabelExpandBehavior();
                expandBehavior.SetValue(LabelExpandBehavior.MaxSizeTextProperty, 70);
                textLabel.Behaviors.Add(expandBehavior);
                layout.Children.Add(textLabel);

                return layout;
            });
        }
    }
}

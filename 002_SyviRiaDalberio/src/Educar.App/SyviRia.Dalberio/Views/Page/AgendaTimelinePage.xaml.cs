/*
 * Builds, in code, a control template for a title row with an emoticon. The template is a grid
 * holding a bold label bound to the templated control's BindingContext.Titulo and a 25x25 image.
 * Three data triggers on the image watch BindingContext.Emoticon and set an embedded image
 * resource for the values "0", "1" and "2". Styles are looked up in the view's own resources
 * first, then in the application's resources.
 */
using CarouselView.FormsPlugin.Abstractions;
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Extensions;
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Context;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaTimelinePage : ContentView, IAgendaTimelinePage, IRMSPage
    {
        private ControlTemplate CreateTituloEmoticonTemplate()
        {
            // The factory runs each time the template is applied, so every templated control gets
            // its own grid, label and image.
            return new ControlTemplate(() =>
            {
                var grid = new Grid
                {
                    Style = (Xamarin.Forms.Style)FindStaticResource("GridStyle")
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                var titulo = new SOLRITRABaseLabel
                {
                    Style = (Xamarin.Forms.Style)FindStaticResource("LabelBoldStyle"),
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(titulo, 0);
                // TemplateBinding resolves against the control that applies this template, so the
                // text follows that control's BindingContext.Titulo.
                titulo.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.Titulo"));
                grid.Children.Add(titulo);

                var emoticon = new Image
                {
                    Margin = new Thickness(5),
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 25,
                    HorizontalOptions = LayoutOptions.Start,
                    WidthRequest = 25
                };
                Grid.SetColumn(emoticon, 1);
                // Emoticon values other than these three match no trigger and leave the image
                // without a source.
                emoticon.Triggers.Add(CreateEmoticonTrigger("0", "SyviRia.Dalberio.Images.icon-emoticon-happy.png"));
                emoticon.Triggers.Add(CreateEmoticonTrigger("1", "SyviRia.Dalberio.Images.icon-emoticon-neutral.png"));
                emoticon.Triggers.Add(CreateEmoticonTrigger("2", "SyviRia.Dalberio.Images.icon-emoticon-sad.png"));
                grid.Children.Add(emoticon);

                return grid;
            });
        }

        private static DataTrigger CreateEmoticonTrigger(string value, string imageResource)
        {
            var trigger = new DataTrigger(typeof(Image))
            {
                Binding = new TemplateBinding("BindingContext.Emoticon"),
                Value = value
            };
            trigger.Setters.Add(new Setter
            {
                Property = Image.SourceProperty,
                Value = ((IMarkupExtension)new ImageResourceExtension { Source = imageResource }).ProvideValue(null)
            });
            return trigger;
        }

        private object FindStaticResource(string key)
        {
            // Resources may be null when the view declares none, hence the check before the
            // lookup.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The ResourceDictionary indexer throws KeyNotFoundException when neither dictionary
            // holds the key.
            return Application.Current.Resources[key];
        }
    }
}

/*
 * Builds a horizontal row of three tappable emoticon images for the agenda event view in code.
 * Each image loads its picture from an embedded resource. It takes its opacity from
 * BindingContext.Emoticon through a converter given that image's code, and its tap command from a
 * template binding. Style and converter are looked up by key, first in this view's resources and
 * then in the application's.
 */
namespace SyviRia.Dalberio.Views.Page
{
    using Extensions;
    using Interface;
    using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage
    {
        private View LoadEmoticonTemplate()
        {
            var stackLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                Style = (Style)FindTemplateResource("StackLayoutStyle")
            };

            // The first argument is the converter parameter, so happy, neutral and sad carry codes
            // 0, 2 and 1 while appearing left to right in that order.
            stackLayout.Children.Add(CreateEmoticonImage("0", "SyviRia.Dalberio.Images.icon-emoticon-happy.png", "BindingContext.EmoticonHappyCommand"));
            stackLayout.Children.Add(CreateEmoticonImage("2", "SyviRia.Dalberio.Images.icon-emoticon-neutral.png", "BindingContext.EmoticonNeutralCommand"));
            stackLayout.Children.Add(CreateEmoticonImage("1", "SyviRia.Dalberio.Images.icon-emoticon-sad.png", "BindingContext.EmoticonSadCommand"));

            return stackLayout;
        }

        private Image CreateEmoticonImage(string emoticon, string source, string commandPath)
        {
            var image = new Image
            {
                Margin = new Thickness(5d),
                Aspect = Aspect.AspectFit,
                HeightRequest = 25d
            };

            // TemplateBinding resolves against the templated parent, so these paths reach the
            // parent's BindingContext rather than the image's own.
            image.SetBinding(VisualElement.OpacityProperty, new TemplateBinding(
                "BindingContext.Emoticon",
                converter: (IValueConverter)FindTemplateResource("ConverterEmoticon"),
                converterParameter: emoticon));

            var imageResource = new ImageResourceExtension { Source = source };
            // The markup extension is called directly with no service provider to turn the
            // resource name into an ImageSource.
            image.Source = (ImageSource)((IMarkupExtension)imageResource).ProvideValue(null);
            image.WidthRequest = 25d;

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding(commandPath));
            image.GestureRecognizers.Add(tapGestureRecognizer);

            return image;
        }

        /// <summary>
        /// Returns null when neither dictionary has the key, so the casts of its result yield a
        /// null style or converter instead of throwing.
        /// </summary>
        private object FindTemplateResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;

            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            return null;
        }
    }
}

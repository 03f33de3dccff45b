/*
 * Builds, in code, the view for one agenda timeline entry: a two-column grid with a thin gray
 * vertical line, a round marker drawn over it, and a card showing the entry's title and its list
 * of actions. The marker is either a colored dot or a circular event image, chosen by binding.
 * Styles, converters and the action template are looked up by key, first in this view's resources
 * and then in the application's. Item bindings such as Titulo, EventImage and AcoesEventoAgenda
 * resolve against each entry's own binding context, while the accent color is read from this
 * view's BindingContext.
 */
using SyviRia.Dalberio.Data.Local.Dto.Agenda;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.Model.Binding;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaTimelinePage : ContentView, IRMSPage, IAgendaTimelinePage
    {
        /// <summary>
        /// Returns null when neither dictionary holds the key; callers cast the result with "as",
        /// so a missing style, converter or template becomes null instead of causing a cast
        /// exception.
        /// </summary>
        private object FindTemplateResource(string key)
        {
            object value;
            // The local dictionary is checked first, so a resource defined on this view overrides
            // an application resource with the same key.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private View CreateEventTimelineItem()
        {
            var itemFrame = new Frame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.Transparent
            };
            itemFrame.GestureRecognizers.Add(new TapGestureRecognizer { NumberOfTapsRequired = 1 });

            var grid = new Grid
            {
                Padding = new Thickness(10, 0, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                Style = FindTemplateResource("GridStyle") as Xamarin.Forms.Style,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // One star row fills the item height, so the line and the card stretch together.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            // Column 0 is auto-sized to fit the line and the marker; column 1 takes all remaining
            // width for the card.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var timelineLine = new BoxView
            {
                Margin = new Thickness(10, 0, 10, 0),
                BackgroundColor = Color.LightGray,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 2
            };
            // The line goes in column 0; dotFrame and imageFrame set no column, so they also land
            // in column 0 and are drawn on top of the line.
            Grid.SetColumn(timelineLine, 0);
            grid.Children.Add(timelineLine);

            // The top margin of 25 places the marker below the top of the item, and the -1 left
            // margin shifts it slightly left of center.
            var dotFrame = new Frame
            {
                Margin = new Thickness(-1, 25, 0, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            dotFrame.SetValue(VisualElement.BackgroundColorProperty, FindTemplateResource("BackgroundColorLayout"));
            // The image frame below binds the same EventImageVisible flag without a converter, so
            // with an inverting converter only one of the two markers is visible at a time.
            dotFrame.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("EventImageVisible", converter: FindTemplateResource("InverseBooleanConverter") as IValueConverter));
            dotFrame.Style = FindTemplateResource("FrameCircleStyle") as Xamarin.Forms.Style;
            dotFrame.VerticalOptions = LayoutOptions.Start;

            var innerDotFrame = new Frame
            {
                Margin = new Thickness(5)
            };
            innerDotFrame.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("BindingContext.MenuBackGroundColorAgenda", source: this));
            innerDotFrame.HorizontalOptions = LayoutOptions.Center;
            innerDotFrame.Style = FindTemplateResource("FrameCircleInternoStyle") as Xamarin.Forms.Style;
            innerDotFrame.VerticalOptions = LayoutOptions.Center;
            dotFrame.Content = innerDotFrame;
            grid.Children.Add(dotFrame);

            var imageFrame = new Frame
            {
                Margin = new Thickness(-1, 25, 0, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            imageFrame.SetValue(VisualElement.BackgroundColorProperty, FindTemplateResource("BackgroundColorLayout"));
            imageFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("EventImageVisible"));
            imageFrame.Style = FindTemplateResource("FrameCircleStyle") as Xamarin.Forms.Style;
            imageFrame.VerticalOptions = LayoutOptions.Start;

            var eventImage = new SOLRITRAImageCircle
            {
                Margin = new Thickness(1),
                Aspect = Aspect.AspectFit,
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.Center
            };
            // A zero border and transparent fill leave only the 30 by 30 image itself visible
            // inside the marker frame.
            eventImage.SetValue(SOLRITRAImageCircle.BorderThicknessProperty, 0f);
            eventImage.SetValue(SOLRITRAImageCircle.FillColorProperty, Color.Transparent);
            // EventImage holds byte data, which the converter turns into an image source.
            eventImage.SetBinding(Image.SourceProperty,
                new Binding("EventImage", converter: FindTemplateResource("ConverterByteToImage") as IValueConverter));
            eventImage.VerticalOptions = LayoutOptions.Center;
            eventImage.WidthRequest = 30;
            imageFrame.Content = eventImage;
            grid.Children.Add(imageFrame);

            var eventFrame = new Frame
            {
                Margin = new Thickness(10, 5, 5, 5),
                Padding = new Thickness(20),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = FindTemplateResource("FrameStyle") as Xamarin.Forms.Style
            };
            Grid.SetColumn(eventFrame, 1);

            var eventContent = new StackLayout
            {
                BackgroundColor = Color.White,
                Spacing = 5,
                Style = FindTemplateResource("StackLayoutStyle") as Xamarin.Forms.Style
            };
            Grid.SetColumn(eventContent, 1);

            var titleLabel = new SOLRITRABaseLabel
            {
                Style = FindTemplateResource("LabelBoldStyle") as Xamarin.Forms.Style
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Titulo"));
            titleLabel.SetBinding(Label.TextColorProperty,
                new Binding("BindingContext.MenuBackGroundColorAgenda", source: this));
            eventContent.Children.Add(titleLabel);

            var actionsLayout = new StackLayout();
            // BindableLayout creates one child from AcaoItemTemplate for each item in
            // AcoesEventoAgenda.
            BindableLayout.SetItemTemplate(actionsLayout, FindTemplateResource("AcaoItemTemplate") as DataTemplate);
            actionsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("AcoesEventoAgenda"));
            eventContent.Children.Add(actionsLayout);

            eventFrame.Content = eventContent;
            grid.Children.Add(eventFrame);

            itemFrame.Content = grid;
            // The returned frame has no binding context of its own; it takes the entry's context
            // from the list or layout that hosts it.
            return itemFrame;
        }
    }
}

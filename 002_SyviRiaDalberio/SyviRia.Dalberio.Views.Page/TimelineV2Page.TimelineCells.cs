/*
 * Builds timeline list cells, each a styled Grid holding a ContentView whose control template
 * comes from resources. Lookups check the page's resources before the application's. The
 * selectable variant adds a tap that sends the cell's item to a page command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Dalberio.Localization;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Dalberio.Views.Page.Interface;

namespace SyviRia.Dalberio.Views.Page
{
	using Style = Xamarin.Forms.Style;
	public partial class TimelineV2Page : BaseContentView,  ITimelineV2Page
	{
        private object GetTimelineResource(string key)
        {
            object value;
            // Page-level entries win over application-wide ones; a missing key returns null, so
            // the casts yield a null style or template.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private ContentView CreateTimelineContent()
        {
            return new ContentView
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                ControlTemplate = (ControlTemplate)GetTimelineResource("Timeline1ControlTemplate")
            };
        }

        private ViewCell CreateTimelineCell()
        {
            var grid = new Grid
            {
                Style = (Style)GetTimelineResource("GridStyle")
            };
            grid.Children.Add(CreateTimelineContent());

            return new ViewCell { View = grid };
        }

        private ViewCell CreateSelectableTimelineCell()
        {
            var grid = new Grid
            {
                Style = (Style)GetTimelineResource("GridStyle")
            };

            var tap = new TapGestureRecognizer();
            // With source set to the page, the path resolves through the page's binding context
            // rather than the cell's item.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelecionarItemCommand", source: this));
            // Binding "." passes the cell's own bound item as the command parameter.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tap);

            grid.Children.Add(CreateTimelineContent());

            return new ViewCell { View = grid };
        }
	}
}

namespace SyviRia.Dalberio.Views.Page {
    using System.Runtime.CompilerServices;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using SyviRia.Dalberio.Views.Page.Interface;
    using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
    using SyviRia.Lib.Xamarin.Forms.Utils;
    using SyviRia.Lib.Xamarin.Forms.View.Controls;
    using SyviRia.Dalberio.Extensions;
    using SyviRia.Lib.Xamarin.Forms.Behaviors;
    using SyviRia.Dalberio.Helpers.Converter;
    using SyviRia.Dalberio.Views.Behaviors;
    using SyviRia.Dalberio.Views.Style;
    
    
    public partial class AgendaTimelinePage : global::Xamarin.Forms.ContentView, IAgendaTimelinePage, IRMSPage {

        private ControlTemplate CreateDateTemplate()
        {
            return new ControlTemplate(() => CreateTemplateContent("BindingContext.Data", "{0:dd/MM/yyyy}"));
        }

        private ControlTemplate CreateTimeTemplate()
        {
            return new ControlTemplate(() => CreateTemplateContent("BindingContext.Hora", "{0:hh\\:mm}"));
        }

        private Grid CreateTemplateContent(string valuePath, string valueFormat)
        {
            var grid = new Grid
            {
                Style = FindStyle("GridStyle")
            };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var titleLabel = new SOLRITRABaseLabel
            {
                Style = FindStyle("LabelBoldStyle")
            };
            Grid.SetColumn(titleLabel, 0);
            titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.Titulo"));
            grid.Children.Add(titleLabel);

            var valueLabel = new SOLRITRABaseLabel
            {
                Style = FindStyle("LabelStyle")
            };
            Grid.SetColumn(valueLabel, 1);
            valueLabel.SetBinding(Label.TextProperty, new TemplateBinding(valuePath, BindingMode.Default, null, null, valueFormat));
            grid.Children.Add(valueLabel);

            return grid;
        }

        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as Style;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
    }
}

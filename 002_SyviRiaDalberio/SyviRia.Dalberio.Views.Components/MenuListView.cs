/*
 * Menu list bound to the context's Menu and SelectedMenu, so a selection writes back two-way;
 * MenuCellDataTemplate draws each row.
 */
using System;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Components
{
    public class MenuListView : ListView
    {
        public MenuListView()
        {
            this.SetBinding(ListView.ItemsSourceProperty, "Menu", mode: BindingMode.TwoWay);
            this.SetBinding(ListView.SelectedItemProperty, "SelectedMenu", mode: BindingMode.TwoWay);
            this.SetBinding(ListView.SeparatorColorProperty, "MenuTextColor", BindingMode.OneWay);


            this.VerticalOptions = LayoutOptions.Center;
            this.BackgroundColor = Color.Transparent;

            var cell = new DataTemplate(typeof(DataTemplates.MenuCellDataTemplate));

            // This binding replaces the one set above on the same property, so the separator color
            // always passes through ConverterSeparatorColor.
            this.SetBinding(ListView.SeparatorColorProperty, "MenuTextColor", BindingMode.OneWay, converter: new Helpers.Converter.ConverterSeparatorColor());


            this.ItemTemplate = cell;
        }
    }
}

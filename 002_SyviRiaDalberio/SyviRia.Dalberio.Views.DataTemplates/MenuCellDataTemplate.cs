/*
 * Builds a menu row: a horizontal stack with a title on the left and an icon label on the right.
 * Each takes its text and color from the item's Title, TextColor and IconSource properties through
 * one-way bindings.
 */
using SyviRia.Dalberio.Views.Components;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MenuCellDataTemplate : Xamarin.Forms.ViewCell
    {
        public MenuCellDataTemplate()
        {
            var lblTitle = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblTitle.HorizontalOptions = LayoutOptions.Center;

            // StartAndExpand here and EndAndExpand on the icon stack share the spare width between
            // them. That keeps the title against the left edge and the icon against the right.
            var stackLblTitle = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
          stackLblTitle.Children.Add(lblTitle);

            var iconRight = new EduLabel() { };
            iconRight.SetBinding(Label.TextColorProperty, "TextColor");

            var stackIconRight = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.EndAndExpand
            };

            stackIconRight.Children.Add(iconRight);

            // Padding of 10 applies to left and right only. Vertical centering keeps the row's
            // contents in the middle of the cell height.
            var stackMain = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(10, 0)
            };
            stackMain.Children.Add(stackLblTitle);
            stackMain.Children.Add(stackIconRight);

            // These bindings resolve against the cell's BindingContext, the menu item, once the
            // list assigns it.
            lblTitle.SetBinding(Label.TextProperty, "Title", mode: BindingMode.OneWay);
            lblTitle.SetBinding(Label.TextColorProperty, "TextColor", mode: BindingMode.OneWay);
            iconRight.SetBinding(SOLRITRALabelIcon.IconTextProperty, "IconSource", mode: BindingMode.OneWay);
            View = stackMain;
        }
    }
}

/*
 * Builds a list cell that shows the bound item as wrapped text in the theme's primary text color,
 * with a divider line beneath it in the theme's divider color. Both colors are read from the
 * settings service once, when the cell is built.
 */
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Views.Style;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class EnqueteDataTemplate : Xamarin.Forms.ViewCell
    {
        public EnqueteDataTemplate()
        {
            var lblOption = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblOption.FontSize = EduFontSizeStyle.Small;
            lblOption.LineBreakMode = LineBreakMode.WordWrap;
            lblOption.HorizontalOptions = LayoutOptions.StartAndExpand;
            lblOption.VerticalOptions = LayoutOptions.StartAndExpand;
            // The path "." binds the label to the whole item rather than to a property of it.
            lblOption.SetBinding(Label.TextProperty,".");
            // The theme's hex string is read here only at construction, so a later theme change
            // doesn't recolor cells that already exist.
            lblOption.TextColor = Color.FromHex(SOLRITRADependencyResolver.Container.GetService<SyviRia.Dalberio.Model.IDalbeRioSettings>().Theme.TextColorPrimary);

            // A top padding of 20 separates rows. The label is added first and the divider second,
            // so the line sits under the text.
            var scrollView = new StackLayout()
            {
                Padding = new Thickness(0, 20, 0, 0)
            };

            scrollView.Children.Add(lblOption);
            scrollView.Children.Add(DesingPage.CreateStackLine(SOLRITRADependencyResolver.Container.GetService<SyviRia.Dalberio.Model.IDalbeRioSettings>().Theme.DividerBottomColor));

            View = scrollView;
        }

    }
}

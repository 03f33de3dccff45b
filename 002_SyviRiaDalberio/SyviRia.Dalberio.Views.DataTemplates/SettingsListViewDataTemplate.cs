/*
 * Builds a settings list row in code: a faint theme-colored divider on top, then a row holding a
 * small theme-colored marker, the item's title and a chevron on the right. Theme colors are read
 * once, when the cell is constructed, from the settings resolved from the dependency container.
 * The title text and its color come from bindings on the row's item. StackMain combines StackLine
 * with StackColumns, and StackColumns combines the marker and content stacks.
 */
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class SettingsListViewDataTemplate : ViewCell
    {

        /// <summary>
        /// Resolves the settings again on every access, so each FromHex call below reads it afresh.
        /// </summary>
        protected IAppTheme Theme => SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<Model.IDalbeRioSettings>().Theme;

        public SettingsListViewDataTemplate()
        {
            View = StackMain();
        }

        private StackLayout StackMain()
        {
            // A padding of 20 on the left and 2 at top and bottom indents the whole row, divider
            // included; the right side has no padding.
            return new StackLayout()
            {
                Padding = new Thickness(20, 2, 0, 2),
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children =
                {
                    StackLine(),
                    StackColumns()
                }
            };
        }

        private StackLayout StackLine()
        {
            return new StackLayout()
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                     new BoxView()
                    {
                        // A box 0.6 units high at half opacity draws the divider line. Its colors
                        // are fixed values rather than bindings, so a theme change does not
                        // repaint cells already created.
                        HeightRequest = 0.6,
                        Color = Color.FromHex(Theme.ThemeColor),
                        BackgroundColor = Color.FromHex(Theme.ThemeColor),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Opacity = 0.5
                     },
                }
            };
        }

        private StackLayout StackColumns()
        {
            return new StackLayout()
            {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    StackColumnRectangle(),
                    StackColumContentMessage()
                }
            };
        }

        private StackLayout StackColumnRectangle()
        {
            return new StackLayout()
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Children =
                {
                    new BoxView()
                    {
                        // A 5 by 10 box at half opacity marks the start of the row beside the
                        // title.
                        WidthRequest = 5,
                        HeightRequest = 10,
                        Color = Color.FromHex(Theme.ThemeColor),
                        VerticalOptions = LayoutOptions.Start,
                        BackgroundColor = Color.FromHex(Theme.ThemeColor),
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        Opacity = 0.5
                    },
                }
            };
        }

        private StackLayout StackColumContentMessage()
        {
            // The title and its color bind to Title and TextColor on the row's item.
            var labelName = SOLRITRABaseControl<SOLRITRALabel>.Control.SetValue(x => x.HorizontalTextAlignment = TextAlignment.Start)
                                    .SetValue(x => x.HorizontalOptions = LayoutOptions.StartAndExpand)
                                    .SetBinding(Label.TextProperty, "Title", BindingMode.OneWay)
                                    .SetBinding(Label.TextColorProperty, "TextColor", BindingMode.OneWay);

            // EduLabel's default constructor binds the chevron's color to the item's
            // DividerBottomColor. This initializer runs after that constructor and replaces the
            // large size with Micro.
            var iconChevronRight = new EduLabel()
            {
                IconText = SOLRITRALabelIcons.ChevronRight,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            };

            // Padding of 10, 5, 10, 0 separates the text from the marker and the right edge. The
            // inner End-aligned stack holds the chevron at the far right.
            return new StackLayout()
            {
                Spacing = 0,
                Padding = new Thickness(10, 5, 10, 0),
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    labelName,
                    new StackLayout()
                    {
                        Spacing = 0,
                        HorizontalOptions = LayoutOptions.End,
                        Children =
                        {
                            iconChevronRight
                        }
                    }
                }
            };
        }

    }
}

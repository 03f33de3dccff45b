/*
 * Builds a three-region page: a header and a master area are stacked in an inner layout that fills
 * the height, and a bottom strip sits below it. When UseScroll is true, the master area is wrapped
 * in a scroll view. The constructor binds the title and background color, so both follow
 * properties of the binding context. Each run of Init replaces all three region layouts, so
 * children added to the regions before that are lost.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public class BaseContentPage : SOLRITRAContentPage, IRMSPage
    {
        /// <summary>
        /// Null until Init assigns a new layout.
        /// </summary>
        public virtual StackLayout ContentHeader { get; set; }

        public virtual StackLayout ContentMaster { get; set; }

        public virtual StackLayout ContentBottom { get; set; }

        public Boolean UseScroll { get; set; } = true;

        public BaseContentPage()
        {
            SetBinding(TitleProperty, "Title");
            // With TwoWay, a color assigned to the page itself is also written back to
            // PageBackgroundColor on the binding context.
            SetBinding(BackgroundColorProperty, "PageBackgroundColor", mode: BindingMode.TwoWay);
        }

        public BaseContentPage(Boolean useScroll) : this()
        {
            UseScroll = useScroll;
        }

        public override void Init()
        {
            ContentHeader = new StackLayout();
            ContentMaster = new StackLayout();
            ContentBottom = new StackLayout();

            ContentHeader.Spacing = 2;
            // Lets the master area take the height left after the header and the bottom strip.
            ContentMaster.VerticalOptions = LayoutOptions.FillAndExpand;
            ContentBottom.VerticalOptions = LayoutOptions.End;

            ContentBottom.Padding = new Thickness(0, 5);
            // Of the 40 units requested, the padding takes 5 at the top and 5 at the bottom, which
            // leaves about 30 for the strip's content.
            ContentBottom.HeightRequest = 40;

            ContentBottom.Spacing = 0;

            // With scrolling, only the master area scrolls, while the header and the bottom strip
            // stay fixed.
            if (UseScroll)
            {
                this.Content = new StackLayout()
                {
                    Children =
                    {
                        new StackLayout()
                        {
                            Children =
                            {
                                this.ContentHeader,
                                new ScrollView()
                                {
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    Content = this.ContentMaster,
                                }
                            },
                            VerticalOptions = LayoutOptions.FillAndExpand,
                        },
                        this.ContentBottom,
                    },
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 0
                };
            }
            else
            {
                // Without scrolling, any master content taller than the space left is not
                // reachable by scrolling.
                this.Content = new StackLayout()
                {
                    Children =
                    {
                        new StackLayout()
                        {
                            Children =
                            {
                                this.ContentHeader,
                                this.ContentMaster,
                            },
                            VerticalOptions = LayoutOptions.FillAndExpand,
                        },
                        this.ContentBottom,
                    },
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 0
                };
            }

        }
    }
}

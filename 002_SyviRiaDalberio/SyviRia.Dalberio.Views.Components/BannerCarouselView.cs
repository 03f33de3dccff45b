/*
 * Advances a carousel of banners by one position every seven seconds and wraps from the last
 * banner back to the first. The constructor sets both the layout defaults and this timer.
 */
using SyviRia.Dalberio.ViewModel.Interface;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Components
{
    public class BannerCarouselView : Xamarin.Forms.CarouselView
    {
        public bool IsLoopBanners { get; set; }

        public BannerCarouselView()
        {
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.StartAndExpand;
            IsLoopBanners = true;

            Device.StartTimer(new TimeSpan(0, 0, 7), () =>
            {
                if (this.ItemsSource != null)
                {
                    // With three banners, positions run 0, 1, 2, and then return to 0 once
                    // Position reaches Count - 1.
                    if (this.Position >= (this.ItemsSource as List<IBannerViewModel>).Count - 1)
                        this.Position = 0;
                    else
                        this.Position += 1;
                }

                // Returning false stops the device timer, so setting IsLoopBanners to false ends
                // rotation at the next tick.
                return IsLoopBanners;
            });
        }

        protected override void OnPropertyChanging([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanging(propertyName);
        }
    }
}

/*
 * Builds a list-item view that shows a banner image, 150 units high and fitted by aspect. Tapping
 * the image passes the bound banner to the command on the item's view model.
 */
using System;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{

    public class BannerDataTemplate : ContentView
    {

        public BannerDataTemplate()
        {
            var image = new SOLRITRAImage()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Aspect = Aspect.AspectFit,
                HeightRequest = 150
            };

            // The Banner value of the binding context goes through ConverterBannerToImageSource to
            // become the image source. OneWay means the image follows the view model but never
            // writes back.
            image.SetBinding(Image.SourceProperty, "Banner", converter: new ConverterBannerToImageSource(), mode: BindingMode.OneWay);

            TapGestureRecognizer tap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            tap.Tapped += Tap_Tapped;
            image.GestureRecognizers.Add(tap);

            Content = image;
        }

        private void Tap_Tapped(object sender, EventArgs e)
        {
            // The tapped control's BindingContext should be the banner view model. If it isn't an
            // IBannerViewModel, or it or its command is null, the null-conditional chain makes the
            // tap do nothing.
            var item = ((sender as SOLRITRAImage)?.BindingContext as IBannerViewModel);
            item?.BannerTapCommand?.Execute(item?.Banner);
        }
    }
}

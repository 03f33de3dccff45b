/*
 * Shows one image full-screen on a black background: Init places ContentMaster, centred, above
 * ContentBottom, then calls InitPage, which adds a zoomable image bound to the binding context's
 * PageImage.
 */
using SyviRia.Dalberio.Views.Page.Interface;
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Dalberio.Helpers.Converter;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public class ZoomImagePage : BaseContentPage, IZoomImagePage
    {
        public ZoomImagePage() {}
        public override void Init()
        {
            base.Init();            
            // Centring ContentMaster inside an inner stack that fills the spare height keeps the
            // image mid-screen while ContentBottom stays at the foot.
            ContentMaster.VerticalOptions = LayoutOptions.CenterAndExpand;
            Content = new StackLayout()
            {
                BackgroundColor = Color.Black,
                Spacing = 0,
                Children =
                {
                    new StackLayout()
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        Children =
                        {
                            ContentMaster
                        }
                    },
                    ContentBottom
                }
            };


            // InitPage runs after Content is built, so overrides can add children to
            // ContentMaster.
            InitPage();
        }
        public virtual void InitPage()
        {
            AddZoomImage();
        }

        public virtual void AddZoomImage()
        {
            var mediaItemImageItem = new SOLRITRAZoomImage();
            // The one-way binding pushes each PageImage change through ConverterByteArraytoImage
            // into the image source.
            mediaItemImageItem.SetBinding(Image.SourceProperty, "PageImage", mode: BindingMode.OneWay, converter: new ConverterByteArraytoImage());
            ContentMaster.Children.Add(mediaItemImageItem);
        }
    }
}

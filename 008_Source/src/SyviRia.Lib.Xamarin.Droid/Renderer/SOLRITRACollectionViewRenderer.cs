/*
 * Before base disposal, clears the bound collection view's selected item, items source and footer,
 * so the element no longer points at that data.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace SyviRia.Lib.Xamarin.Droid.Renderer
{
    public class SOLRITRACollectionViewRenderer : CollectionViewRenderer
    {
        public SOLRITRACollectionViewRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            ItemsView.SelectedItem = null;
            ItemsView.ItemsSource = null;
            ItemsView.Footer = null;

            base.Dispose(disposing);
        }
    }
}

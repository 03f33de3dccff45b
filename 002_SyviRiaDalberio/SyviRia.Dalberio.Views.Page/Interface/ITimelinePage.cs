/*
 * Extends IRMSPage with settable Xamarin.Forms controls for a timeline screen: two StackLayouts, a
 * TimeLineListView, a BannerCarouselView, an ActivityIndicator and a DependentesScrollView.
 */
using SyviRia.Dalberio.Views.Components;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page.Interface
{
    public interface ITimelinePage : IRMSPage
    {
        StackLayout TimeLineSearchBar { get; set; }

        TimeLineListView LstTimeLine { get; set; }

        BannerCarouselView Banner { get; set; }

        ActivityIndicator LoadIndicator { get; set; }

        DependentesScrollView Dependentes { get; set; }

        StackLayout VerTodos { get; set; }
    }
}

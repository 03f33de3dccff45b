/*
 * Shows a TimeLinePage from the dependency container as a fixed result list: pull-to-refresh and
 * load-more are turned off, and the search bar, Dependentes and Banner collapse to zero height.
 * The timeline's title binds to Title.
 */
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public class SeachResultPage : BaseContentPage, Interface.ISeachResultPage
    {
        public ITimelinePage TimelineView
        {
            get;
            set;
        }

        public SeachResultPage()
        {
            // If the container returns null or another ITimelinePage type, this page gets no
            // content and TimelineView stays null.
            if (SOLRITRADependencyResolver.Container.GetService<ITimelinePage>() is TimeLinePage timeLinePage)
            {
                TimelineView = timeLinePage;
                timeLinePage.LstTimeLine.IsPullToRefreshEnabled = false;
                timeLinePage.SetBinding(Xamarin.Forms.Page.TitleProperty, "Title");
                timeLinePage.LstTimeLine.IsLoadMore = false;

                timeLinePage.TimeLineSearchBar.HeightRequest = 0;
                timeLinePage.Dependentes.HeightRequest = 0;
                timeLinePage.Banner.HeightRequest = 0;

                this.Content = timeLinePage;
            }
        }
    }
}

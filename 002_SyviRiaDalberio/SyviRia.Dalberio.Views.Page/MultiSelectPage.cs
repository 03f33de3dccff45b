/*
 * Reuses the timeline page from the dependency container in a multi-select layout. It turns off
 * pull-to-refresh and load-more and swaps the item template. It also collapses the search bar,
 * dependents and banner to zero height and appends a separator and a delete bar below. If the
 * resolved service is not a TimeLinePage, no content is set and TimeLine stays null.
 */
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public class MultiSelectPage : BaseContentPage, IMultiSelectPage
    {

        #region Implementation of IMultiSelectPage

        public ITimelinePage TimeLine { get; set; }

        #endregion
        public MultiSelectPage() : base()
        {
        }

        public override void Init()
        {
            // The "as" cast gives null when the container returns another ITimelinePage
            // implementation, and that case skips all setup.
            var page = SOLRITRADependencyResolver.Container.GetService<ITimelinePage>() as TimeLinePage;

            if (page != null)
            {
                TimeLine = page;
                page.LstTimeLine.IsPullToRefreshEnabled = false;

                page.LstTimeLine.ItemTemplate = new DataTemplate(typeof(Dalberio.Views.Components.MultipleItemDataTemplate));
                // Binds the embedded page's Title to a Title path on its own binding context.
                page.SetBinding(Xamarin.Forms.Page.TitleProperty, nameof(Xamarin.Forms.Page.Title));
                page.LstTimeLine.IsLoadMore = false;
                // Setting the height requests to zero hides these parts while keeping them in the
                // timeline's layout.
                page.TimeLineSearchBar.HeightRequest = 0;
                page.Dependentes.HeightRequest = 0;
                page.Banner.HeightRequest = 0;
                page.LstTimeLine.EnableMultipleSelect = false;
                page.ContentBottom.IsVisible = true;

                page.ContentBottom.Children.Add(Helpers.DesingPage.CreateStackLine());
                page.ContentBottom.Children.Add(AddBottomBar());
                Content = page;
            }
        }

        /// <summary>
        /// Builds a fixed 50-unit horizontal bar holding one delete action, which is bound by name
        /// to DeleteMessageCommand on the binding context.
        /// </summary>
        public virtual StackLayout AddBottomBar()
        {
            var stackExcluir = Helpers.DesingPage.StackBottomBotoesAcao(Translator["SEduCaptionExcluir"],
                nameof(IMultiSelectViewModel.DeleteMessageCommand),
                SOLRITRALabelIcons.Excluir,
                Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                false,
                null);

            StackLayout stackBottom = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 50,
                Padding = new Thickness(0, 5, 0, 0),
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {
                            stackExcluir, 
                        }
            };

            return stackBottom;
        }
    }
}

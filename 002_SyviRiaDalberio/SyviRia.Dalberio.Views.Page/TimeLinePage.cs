using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public class TimeLinePage : BaseContentView, ITimelinePage, IRMSPage
    {
        public StackLayout TimeLineSearchBar { get; set; }

        public TimeLineListView LstTimeLine { get; set; }

        public BannerCarouselView Banner { get; set; }

        public ActivityIndicator LoadIndicator { get; set; }

        public DependentesScrollView Dependentes { get; set; }

        public StackLayout VerTodos { get; set; }

        public StackLayout ContentBottom { get; set; }

        public TimeLinePage()
        {
        }

        /// <summary>
        /// Order matters: InitializeListviewStrategy must run before InitPage, because AddListView
        /// configures LstTimeLine and would throw a NullReferenceException if it were still null.
        /// </summary>
        public override void Init()
        {
            InitializeListviewStrategy();
            InitPage();
        }

        public virtual void InitPage()
        {
            // Created before Content so that the field and the last child of the page's stack are
            // the same instance.
            ContentBottom = new StackLayout()
            {
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 40,
                Padding = new Thickness(0, 5),
                Spacing = 0,
            };

            // Collection initializer entries are evaluated in order, so AddListView runs last
            // among the builders; it also assigns Dependentes and Banner as side effects.
            Content = new StackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,

                Children =
                {
                   AddSearchbar(),
                   AddVerTodos(),
                   AddIndicator(),
                   AddListView(),
                   ContentBottom
                }
            };

            // The 40-unit bottom area stays in the tree but is hidden, so it takes no space until
            // something sets IsVisible to true.
            ContentBottom.IsVisible = false;
        }

        public virtual StackLayout AddVerTodos()
        {
            var btnVerTodos = SOLRITRABaseControl<SOLRITRALabel>.Control;
            btnVerTodos.Text = Translator["SEduLabelVerTodos"];
            btnVerTodos.FontSize = 10;
            btnVerTodos.HorizontalTextAlignment = TextAlignment.End;
            // Starts hidden; the IsVerTodosLabelVisible binding below replaces this value once the
            // BindingContext supplies it.
            btnVerTodos.IsVisible = false;

            btnVerTodos.SetBinding(Label.TextColorProperty, "TextColorPrimary", BindingMode.OneWay);

            btnVerTodos.SetBinding(IsVisibleProperty, "IsVerTodosLabelVisible", BindingMode.OneWay);

            var tapGestureRecognizer = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };

            // Tapping the label runs the view model's RefreshCommand; no mode is given, so the
            // property's default mode applies.
            tapGestureRecognizer.SetBinding(
                TapGestureRecognizer.CommandProperty,
                "RefreshCommand");

            btnVerTodos.GestureRecognizers.Add(tapGestureRecognizer);

            VerTodos = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.End,
                Children =
                {
                    btnVerTodos
                }
            };

            // The row's height comes from the Dependentes property passed through
            // ConverterSizeToZeroIfNotVisible with Size 30, so the space reserved depends on that
            // converter and not on the label's own visibility.
            VerTodos.SetBinding(HeightRequestProperty, "Dependentes", BindingMode.OneWay, new ConverterSizeToZeroIfNotVisible { Size = 30 });

            return VerTodos;
        }

        public virtual BannerCarouselView AddBanner()
        {
            // WidthRequest is copied once at build time and is not bound, so later changes to this
            // view's WidthRequest do not reach the carousel.
            Banner = new BannerCarouselView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = this.WidthRequest,
            };

            // Same converter pattern with Size 150, keyed on Banners; ItemsSource is bound to that
            // same property on the next line.
            Banner.SetBinding(HeightRequestProperty, "Banners", BindingMode.OneWay, new ConverterSizeToZeroIfNotVisible { Size = 150 });

            Banner.SetBinding(ItemsView.ItemsSourceProperty, "Banners");

            Banner.ItemTemplate = new DataTemplate(typeof(BannerDataTemplate));

            return Banner;
        }

        public virtual ActivityIndicator AddIndicator()
        {
            // The spinner is always running, so only the IsLoadingTimeline binding on visibility
            // decides whether it shows.
            var activityIndicator = new ActivityIndicator
            {
                IsRunning = true
            };

            activityIndicator.SetBinding(ActivityIndicator.IsVisibleProperty, "IsLoadingTimeline");

            return activityIndicator;
        }

        public virtual TimeLineListView AddListView()
        {
            LstTimeLine.EnableMultipleSelect = true;

            LstTimeLine.IsPullToRefreshEnabled = true;

            LstTimeLine.VerticalOptions = LayoutOptions.FillAndExpand;

            // Dependentes and Banner are placed in the list's header rather than the page stack,
            // so they scroll together with the messages.
            this.Dependentes = this.AddDependentesListView();

            this.Banner = this.AddBanner();

            var header = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    Dependentes,
                    Banner,
                }
            };

            LstTimeLine.Header = header;

            // This footer spinner also runs constantly; LoadMoreExecuting controls its visibility,
            // so it shows only while more items are loading.
            var activityIndicator = new ActivityIndicator
            {
                IsRunning = true,
                IsVisible = true,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            activityIndicator.SetBinding(ActivityIndicator.ColorProperty, "TextColorPrimary");

            activityIndicator.SetBinding(IsVisibleProperty, "LoadMoreExecuting");

            LstTimeLine.Footer = activityIndicator;

            // TwoWay bindings here and below let the control write Mensagens, IsMultipleSelect and
            // IsLoadMoreEnabled back to the view model.
            LstTimeLine.SetBinding(TimeLineListView.ItemsSourceProperty, "Mensagens", BindingMode.TwoWay);

            LstTimeLine.SetBinding(TimeLineListView.LoadMoreCommandProperty, "LoadMoreCommand");

            LstTimeLine.SetBinding(TimeLineListView.IsMultipleSelectProperty, "IsMultipleSelect", BindingMode.TwoWay);

            LstTimeLine.SetBinding(TimeLineListView.IsLoadMoreProperty, "IsLoadMoreEnabled", BindingMode.TwoWay);

            LstTimeLine.ItemSelected += (o, e) => {

                // Android only: a tap opens an individual message unless some message is already
                // flagged, e.g. with three messages of which one has IsSelected true, Any returns
                // true and SelectedMensagemIndividual is left unchanged.
                if (Device.RuntimePlatform == Device.Android && e != null && e.SelectedItem != null)
                {
                    var viewModel = BindingContext as Dalberio.ViewModel.Interface.ITimelineViewModel;

                    if (viewModel != null)
                    {
                        if (!viewModel.Mensagens.Any(f => f.IsSelected))
                        {
                            (viewModel).SelectedMensagemIndividual = e.SelectedItem as Dalberio.ViewModel.Interface.IMensagemIndividualViewModel;
                        }
                    }
                }
                // Runs on every platform so the same row can raise ItemSelected again; the change
                // to null fires the event once more with a null SelectedItem, and the null check
                // above ignores it.
                LstTimeLine.SelectedItem = null;
            };

            LstTimeLine.LongClicked += (o, e) => {
                // The long click reaches LongClickedItem only when the args are
                // ItemTappedEventArgs, the item is an IMensagemIndividualViewModel and the
                // BindingContext is an ITimelineViewModel; any other combination is ignored.
                if (e is ItemTappedEventArgs args)
                {
                    if (args.Item is Dalberio.ViewModel.Interface.IMensagemIndividualViewModel item)
                    {
                        if (BindingContext is Dalberio.ViewModel.Interface.ITimelineViewModel viewModel)
                        {
                            viewModel.LongClickedItem(item);
                        }
                    }
                }
            };

            return LstTimeLine;
        }

        /// <summary>
        /// A subclass can override this hook to supply a different list instance, but the override
        /// must assign LstTimeLine because AddListView dereferences it.
        /// </summary>
        protected virtual void InitializeListviewStrategy()
        {
            LstTimeLine = new Components.TimeLineListView();
        }

        public virtual DependentesScrollView AddDependentesListView()
        {
            return new DependentesScrollView();
        }

        public virtual StackLayout AddSearchbar()
        {
            var searchBar = SOLRITRABaseControl<SOLRITRASearchBar>.Control;
            searchBar.SetBinding(SearchBar.TextColorProperty, "TextColorPrimary", BindingMode.OneWay);
            searchBar.SetBinding(SearchBar.PlaceholderColorProperty, "TextColorPrimary", BindingMode.OneWay);
            searchBar.SetBinding(SearchBar.CancelButtonColorProperty, "TextColorPrimary", BindingMode.OneWay);

            searchBar.SetBinding(SearchBar.TextProperty, "SearchParameter", BindingMode.TwoWay);
            searchBar.SetBinding(SearchBar.SearchCommandProperty, "SearchCommand");

            // The filter icon is built by the DesingPage helper and bound to ShowSearchCommand.
            var iconeFilter = Helpers.DesingPage.CreatelabelIcon(
                "ShowSearchCommand",
                string.Empty,
                SOLRITRALabelIcons.Filtro,
                Views.Style.EduFontSizeStyle.Large);
            iconeFilter.HorizontalOptions = LayoutOptions.End;
            iconeFilter.Margin = new Thickness(0, 0, 5, 0);

            // Two star columns split the width 9:1, so in a 400-unit row the search bar gets 360
            // units and the filter icon 40.
            var grid = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions = {
                    new ColumnDefinition {Width = new GridLength (9, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength (1, GridUnitType.Star)}
                }
            };

            grid.Children.Add(searchBar, 0, 0);
            grid.Children.Add(iconeFilter, 1, 0);

            TimeLineSearchBar = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Children =
                {
                    grid
                }
            };

            return TimeLineSearchBar;
        }
    }
}

/*
 * Builds a message panel view in code. Init creates three stacked sections (header, master list
 * area and bottom bar) and sets them as Content. It then calls AddSearchbar, AddIndicator,
 * AddListView and AddBottomBar in that order to fill those sections. Controls bind by property
 * name to the inherited BindingContext, which the explicit IRMSPage.BindingContext passes straight
 * through to the base. The view model is also resolved from the dependency container in the
 * constructor and called directly for list selections and long clicks. The virtual Add methods
 * write into ContentHeader, ContentMaster and ContentBottom, so they depend on Init having created
 * those sections first.
 */
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Dalberio.ViewModel.Interface;
using Xamarin.Forms;
using SyviRia.Dalberio.Model;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.View.Controls;

namespace SyviRia.Dalberio.Views.Page
{
    public class MsgPessoalPainelPage : BaseContentView, IMsgPessoalPainelPage, IRMSPage
    {
        #region Private Members
        /// <summary>
        /// Tracks whether the search bar holds text: TextChanged sets it to false for null or empty
        /// text and to true otherwise.
        /// </summary>
        private bool _isSearch = true;
        /// <summary>
        /// Kept as a field so the ItemSelected handler can clear the list's SelectedItem after
        /// handling a tap.
        /// </summary>
        private EduListView _msgPessoalPainelListView;
        /// <summary>
        /// Resolved separately from the binding context; the selection and long-click handlers call
        /// this instance directly, not through bindings.
        /// </summary>
        IMsgPessoalPainelViewModel _viewModel;
        IRMSDevice _device;
        #endregion

        #region Private Properties
        /// <summary>
        /// Resolved from the container on every access rather than cached. AddBottomBar reads its
        /// colours through Color.FromHex, so these theme values must be hex colour strings.
        /// </summary>
        private IAppTheme Theme { get { return SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme; } }

        #endregion

        #region Members
        protected SOLRITRASearchBar SearchBarComponent;
        #endregion

        #region Implementation of IMsgPessoalPainelPage

        public virtual StackLayout ContentHeader { get; set; }

        public virtual StackLayout ContentMaster { get; set; }

        public virtual StackLayout ContentBottom { get; set; }

        public double EduFontSizeSylte { get; private set; }

        #endregion


        /// <summary>
        /// Only resolves services; the visual tree is built later in Init.
        /// </summary>
        public MsgPessoalPainelPage()
        {
            _device = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>();
            _viewModel = SOLRITRADependencyResolver.Container.GetService<IMsgPessoalPainelViewModel>();
        }

        /// <summary>
        /// Needs ContentHeader to exist, so it must run after Init creates the sections. The colour
        /// bindings use the IAppTheme property name as a path on whatever BindingContext the view
        /// has.
        /// </summary>
        public virtual void AddSearchbar()
        {
            SearchBarComponent = SOLRITRABaseControl<SOLRITRASearchBar>.Control;
            SearchBarComponent.Placeholder = Translator["SEduLabelBuscar"];
            SearchBarComponent.BackgroundColor = Color.Transparent;
            SearchBarComponent.SetBinding(SearchBar.TextColorProperty, nameof(IAppTheme.TextColorPrimary), BindingMode.OneWay);
            SearchBarComponent.SetBinding(SearchBar.PlaceholderColorProperty, nameof(IAppTheme.TextColorPrimary), BindingMode.OneWay);
            SearchBarComponent.SetBinding(SearchBar.CancelButtonColorProperty, nameof(IAppTheme.TextColorPrimary), BindingMode.OneWay);
            SearchBarComponent.TextChanged += SearchBarComponent_TextChanged;

            SearchBarComponent.HorizontalOptions = LayoutOptions.FillAndExpand;
            // Text and the search command parameter are both bound to SearchParameter, so
            // SearchCommand receives the same value the user typed.
            SearchBarComponent.SetBinding(SOLRITRASearchBar.TextProperty, nameof(IMsgPessoalPainelViewModel.SearchParameter), BindingMode.TwoWay);
            SearchBarComponent.SetBinding(SOLRITRASearchBar.SearchCommandParameterProperty, nameof(IMsgPessoalPainelViewModel.SearchParameter), BindingMode.TwoWay);
            SearchBarComponent.SetBinding(SOLRITRASearchBar.SearchCommandProperty, nameof(IMsgPessoalPainelViewModel.SearchCommand));

            SearchBarComponent.Unfocused += SearchBarComponent_Unfocused;
            SearchBarComponent.Focused += SearchBarComponent_Focused;

            ContentHeader.Children.Add(SearchBarComponent);
        }

        private void SearchBarComponent_TextChanged(object sender, TextChangedEventArgs e)
        {
            var search = sender as SOLRITRASearchBar;
            // Null and empty text are treated alike, for example after the cancel button clears
            // the bar; the early return keeps the flag false.
            if (string.IsNullOrEmpty(search.Text))
            {
                _isSearch = false;
                return;
            }
            _isSearch = true;
        }

        private void SearchBarComponent_Unfocused(object sender, FocusEventArgs e)
        {
            // Each time the search bar loses focus, the bottom section's requested height is reset
            // to 50.
            ContentBottom.HeightRequest = 50;
        }

        private void SearchBarComponent_Focused(object sender, FocusEventArgs e)
        {
            var search = sender as SOLRITRASearchBar;
            if (string.IsNullOrEmpty(search.Text) && _isSearch)
            {
                _isSearch = true;
            }
        }

        /// <summary>
        /// Added to ContentMaster before the list, so it sits above it. It is always running, and
        /// only its visibility follows IsLoadingMsgPessoalPainel.
        /// </summary>
        public virtual void AddIndicator()
        {
            var menus = new ActivityIndicator
            {
                IsRunning = true
            };
            menus.SetBinding(IsVisibleProperty, nameof(IMsgPessoalPainelViewModel.IsLoadingMsgPessoalPainel));

            ContentMaster.Children.Add(menus);
        }

        public virtual void AddListView()
        {
            DataTemplateSelector dataTemplateSelector = new MsgPessoalPainelDataTemplateSelector();

            _msgPessoalPainelListView = new EduListView(dataTemplateSelector, true);
            _msgPessoalPainelListView.IsPullToRefreshEnabled = true;

            _msgPessoalPainelListView.VerticalOptions = LayoutOptions.FillAndExpand;

            // Serves as the list footer for incremental loading. IsVisible starts true, but the
            // binding to LoadMoreExecuting replaces that value once a binding context is set.
            ActivityIndicator loadMoreIndicator = new ActivityIndicator
            {
                IsRunning = true,
                IsVisible = true,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            loadMoreIndicator.SetBinding(ActivityIndicator.ColorProperty, nameof(IAppTheme.TextColorPrimary));
            loadMoreIndicator.SetBinding(IsVisibleProperty, nameof(IMsgPessoalPainelViewModel.LoadMoreExecuting));

            _msgPessoalPainelListView.Footer = loadMoreIndicator;

            // Because pull-to-refresh is enabled above, a pull gesture runs RefreshCommand, while
            // LoadMoreCommand is bound through the EduListView property.
            _msgPessoalPainelListView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, nameof(IMsgPessoalPainelViewModel.LstMsgPessoalPainel), BindingMode.TwoWay);
            _msgPessoalPainelListView.SetBinding(EduListView.LoadMoreCommandProperty, nameof(IMsgPessoalPainelViewModel.LoadMoreCommand));
            _msgPessoalPainelListView.SetBinding(ListView.RefreshCommandProperty, nameof(IMsgPessoalPainelViewModel.RefreshCommand), mode: BindingMode.OneWay);
            _msgPessoalPainelListView.ItemSelected += (o, e) =>
            {
                // Selection is routed to the view model only on Android. While IsItemSelected is
                // true, a tap goes to LongClickedItem; otherwise it opens the conversation. The
                // "as" cast yields null for items that are not IMsgPessoalPainelItem, and that
                // null is passed on.
                if (Device.RuntimePlatform == Device.Android)
                {
                    if (e != null && e.SelectedItem != null)
                    {
                        var item = e.SelectedItem as IMsgPessoalPainelItem;
                        if (_viewModel.IsItemSelected)
                        {
                            _viewModel.LongClickedItem(item);
                        }
                        else
                        {
                            _viewModel.OpenConversaUsuario(item);
                        }
                    }
                }
                // Cleared on every platform so the same row can be tapped again. Setting it to
                // null raises ItemSelected again with a null SelectedItem, which the null check
                // above ignores.
                _msgPessoalPainelListView.SelectedItem = null;
            };
            _msgPessoalPainelListView.LongClicked += _msgPessoalPainelListView_LongClicked;

            ContentMaster.Children.Add(_msgPessoalPainelListView);
        }
        /// <summary>
        /// LongClicked carries plain EventArgs. Only an ItemTappedEventArgs whose Item is an
        /// IMsgPessoalPainelItem is forwarded to LongClickedItem; any other argument is ignored.
        /// </summary>
        private void _msgPessoalPainelListView_LongClicked(object sender, System.EventArgs e)
        {
            var test = e as ItemTappedEventArgs;
            if (test != null)
            {
                var item = test.Item as IMsgPessoalPainelItem;
                if (item != null)
                {
                    _viewModel.LongClickedItem(item);
                }
            }
        }
        /// <summary>
        /// All three buttons share the menu theme colours. The send button shows when
        /// IsEnviarMensagem is true, while Cancel and Delete are both bound to Excluding, so they
        /// appear and disappear together.
        /// </summary>
        public virtual void AddBottomBar()
        {
            var stackMaster = new StackLayout() { Orientation = StackOrientation.Horizontal };

            var enviarNovaMsg = SOLRITRABaseControl<SOLRITRAButton>.Control;
            enviarNovaMsg.BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor);
            enviarNovaMsg.BorderColor = Color.FromHex(Theme.MenuTextColor);
            enviarNovaMsg.TextColor = Color.FromHex(Theme.MenuTextColor);
            enviarNovaMsg.Text = Translator["SEduLabelButtonEnviarMsg"];
            enviarNovaMsg.BorderWidth = 1;
            enviarNovaMsg.FontSize = EduFontSizeStyle.Medium;
            enviarNovaMsg.CornerRadius = 10;
            enviarNovaMsg.HorizontalOptions = LayoutOptions.FillAndExpand;
            enviarNovaMsg.SetBinding(Button.CommandProperty, nameof(IMsgPessoalPainelViewModel.EnviarMensagemCommand));
            enviarNovaMsg.SetBinding(IsVisibleProperty, nameof(IMsgPessoalPainelViewModel.IsEnviarMensagem), BindingMode.OneWay);
            enviarNovaMsg.AutomationId = "EnviarNovaMsg";
            stackMaster.Children.Add(enviarNovaMsg);

            var cancelarMsg = SOLRITRABaseControl<SOLRITRAButton>.Control;
            cancelarMsg.BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor);
            cancelarMsg.BorderColor = Color.FromHex(Theme.MenuTextColor);
            cancelarMsg.TextColor = Color.FromHex(Theme.MenuTextColor);
            cancelarMsg.Text = Translator["SEduCaptionCancelar"];
            cancelarMsg.BorderWidth = 1;
            cancelarMsg.FontSize = EduFontSizeStyle.Medium;
            cancelarMsg.CornerRadius = 10;
            cancelarMsg.HorizontalOptions = LayoutOptions.FillAndExpand;
            cancelarMsg.SetBinding(Button.CommandProperty, nameof(IMsgPessoalPainelViewModel.CancelarCommand));
            cancelarMsg.SetBinding(IsVisibleProperty, nameof(IMsgPessoalPainelViewModel.Excluding), BindingMode.OneWay);
            stackMaster.Children.Add(cancelarMsg);

            var excluirMsg = SOLRITRABaseControl<SOLRITRAButton>.Control;
            excluirMsg.BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor);
            excluirMsg.BorderColor = Color.FromHex(Theme.MenuTextColor);
            excluirMsg.TextColor = Color.FromHex(Theme.MenuTextColor);
            excluirMsg.Text = Translator["SEduCaptionExcluir"];
            excluirMsg.BorderWidth = 1;
            excluirMsg.FontSize = EduFontSizeStyle.Medium;
            excluirMsg.CornerRadius = 10;
            excluirMsg.HorizontalOptions = LayoutOptions.FillAndExpand;
            excluirMsg.SetBinding(Button.CommandProperty, nameof(IMsgPessoalPainelViewModel.ExcluirCommand));
            excluirMsg.SetBinding(IsVisibleProperty, nameof(IMsgPessoalPainelViewModel.Excluding), BindingMode.OneWay);
            stackMaster.Children.Add(excluirMsg);

            ContentBottom.Children.Add(stackMaster);
        }

        /// <summary>
        /// The sections must exist and be placed in Content before the Add calls, which append
        /// children to them. The call order sets the vertical order inside ContentMaster: indicator
        /// first, then list.
        /// </summary>
        public override void Init()
        {
            ContentHeader = new StackLayout();
            ContentMaster = new StackLayout();
            ContentBottom = new StackLayout();

            ContentMaster.VerticalOptions = LayoutOptions.FillAndExpand;

            var _main = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    new StackLayout
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        Children =
                        {
                            ContentHeader,
                            ContentMaster,
                            ContentBottom,
                        }
                    }
                },
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            Content = _main;

            // The whole bottom section, including the three buttons, is hidden when
            // BottomBarVisible is false.
            ContentBottom.SetBinding(IsVisibleProperty, nameof(IMsgPessoalPainelViewModel.BottomBarVisible), BindingMode.OneWay);

            ContentBottom.Margin = new Thickness(10, 5, 10, 5);

            AddSearchbar();
            AddIndicator();
            AddListView();
            AddBottomBar();
        }

        /// <summary>
        /// The interface property is implemented explicitly and passes through to the base
        /// property, so setting it through IRMSPage feeds every binding above.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get { return base.BindingContext; }
            set { base.BindingContext = value; }
        }
    }
}

/*
 * Hosts the root tab page. It passes its web view's navigation events to the academic view model,
 * which it fetches from the dependency container, and it gives its bound view model callbacks for
 * scrolling the menu and recoloring the navigation bar. Event handlers hooked in the constructor
 * are unhooked in Dispose. When the page appears, it may reload the finance menu's boleto list
 * once. The back button first cancels an open message selection.
 */
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Views.RootPage.Interface;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Lib.Xamarin.Forms.View.Controls;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootTabPage : KeyboardOverlapPage, IRootTabPage, IRMSPage, IDisposable
    {
        public RootTabPage()
        {
            // InitializeComponent must run first so that AcademicoWeb exists before its events are
            // subscribed.
            InitializeComponent();
            AcademicoWeb.Navigated += AcademicoWebView_Navigated;
            AcademicoWeb.Navigating += AcademicoWebView_Navigating;
            BindingContextChanged += RootTabPage_BindingContextChanged;
        }

        public void Dispose()
        {
            AcademicoWeb.Navigated -= AcademicoWebView_Navigated;
            AcademicoWeb.Navigating -= AcademicoWebView_Navigating;
            BindingContextChanged -= RootTabPage_BindingContextChanged;
        }

        private void RootTabPage_BindingContextChanged(object sender, EventArgs e)
        {
            // The callbacks are reassigned on every binding context change, and a context that is
            // not an IRootTabViewModel receives none.
            if (BindingContext is IRootTabViewModel vm)
            {
                vm.ScrollToMenu = (scrollToPosition) =>
                {
                   // Start scrolls to index 0 and any other position to the last item, so a
                   // five-item menu with End gives index 4.
                   var index =  scrollToPosition == ScrollToPosition.Start ? 0 : vm.Menu.Count - 1;

                    // A group index of -1 targets an ungrouped list.
                    CollectionViewMenu.ScrollTo(index, -1, scrollToPosition, true);
                };

                vm.RefreshNavigationBar = (menuTextColor, menuBackGroundColor) =>
                {
                    // When the main page is not this navigation page type, the callback does
                    // nothing.
                    if (App.Instance.MainPage is SOLRITRANavigationPage navPage)
                    {
                        // The colors arrive as hex strings, and the back button and bar text share
                        // the menu text color.
                        navPage.BarBackgroundColor = Xamarin.Forms.Color.FromHex(menuBackGroundColor);
                        navPage.BackButtonColor = Xamarin.Forms.Color.FromHex(menuTextColor);
                        navPage.BarTextColor = Xamarin.Forms.Color.FromHex(menuTextColor);
                    }
                };
            }
        }

        public SOLRITRAWebview AcademicoWebView
        {
            get => AcademicoWeb;
            set => AcademicoWeb = value;
        }

        private void AcademicoWebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            // The view model is resolved on every event, so a null result silently drops the
            // event.
            SOLRITRADependencyResolver.Container.GetService<IAcademicoViewModel>()?.WebViewAcademicoNavigatedCommand.Execute(e.Url);
        }

        private void AcademicoWebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            SOLRITRADependencyResolver.Container.GetService<IAcademicoViewModel>()?.WebViewAcademicoNavigatingCommand.Execute(e);
        }

        protected override bool OnBackButtonPressed()
        {
            var model = (BindingContext as IRootTabViewModel)?.SelectedMenu as IMsgPessoalPainelViewModel;

            // Returning true consumes the back press and keeps the page open while the command
            // clears the selection.
            if (model != null && model.IsItemSelected)
            {
                model.CancelarCommand.Execute(null);

                return true;
            }

            return base.OnBackButtonPressed();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await RefreshViewModelOnRootPage();
        }

        private async Task RefreshViewModelOnRootPage()
        {
            var vm = BindingContext as IBaseViewModel;

            // The flag is a one-shot request and is reset even when the selected menu is not the
            // finance one.
            if (vm?.Settings != null && vm.Settings.RefreshViewModelOnRootPage)
            {
                var financeiroViewModel = (BindingContext as IRootTabViewModel).SelectedMenu as IFinanceiroViewModel;

                if (financeiroViewModel != null)
                {
                    await financeiroViewModel.PreencheListaBoletos();
                }

                vm.Settings.RefreshViewModelOnRootPage = false;
            }
        }
    }
}

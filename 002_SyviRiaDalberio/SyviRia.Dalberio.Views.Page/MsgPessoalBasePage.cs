/*
 * Provides a base page that splits its content into header, master and bottom stacks nested inside
 * an outer stack, then fills them through overridable hooks. Init creates the three stacks first
 * and then calls AddHeader, AddIndicator, AddMaster and AddBottomBar in that order, so every hook
 * can rely on the stacks existing. The header and bottom-bar hooks are empty here, and the data
 * template selector comes from GetDataTemplateSelector.
 */
using SyviRia.Lib.Xamarin.Common.DependencyService;
using Xamarin.Forms;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Model;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class MsgPessoalBasePage : BaseContentPage
    {
        /// <summary>
        /// Assigned in AddMaster; it stays null until AddMaster runs.
        /// </summary>
        protected EduListView _eduListView;

        protected virtual Model.AzureModel.Interface.IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        public MsgPessoalBasePage() : base()
        {
        }

        public virtual void AddHeader()
        {
        }

        /// <summary>
        /// A null or empty path adds nothing; Init calls this without an argument, so an indicator
        /// appears only when an override or another caller passes a binding path.
        /// </summary>
        public virtual void AddIndicator(string pathIsVisible = null)
        {
            if (!string.IsNullOrEmpty(pathIsVisible))
            {
                var _indicator = new Xamarin.Forms.ActivityIndicator { IsRunning = true };
                // Visibility follows the bound property at pathIsVisible, while IsRunning stays
                // true.
                _indicator.SetBinding(VisualElement.IsVisibleProperty, pathIsVisible);
                ContentMaster.Children.Add(_indicator);
            }
        }

        public virtual void AddMaster()
        {
            // Uses ContentBottom, so this must run after Init has created that stack.
            ContentBottom.Margin = new Thickness(10, 0, 10, 5);

            var _dataTemplateSelector = GetDataTemplateSelector();

            // The list is kept in _eduListView so overrides can place or adjust it.
            _eduListView = new EduListView(_dataTemplateSelector, true);
            _eduListView.IsPullToRefreshEnabled = false;
            _eduListView.VerticalOptions = LayoutOptions.FillAndExpand;
        }

        public virtual void AddBottomBar()
        { }

        public override void Init()
        {
            ContentHeader = new StackLayout();
            ContentMaster = new StackLayout();
            ContentBottom = new StackLayout();

            // FillAndExpand lets the master area take the height the header and bottom stacks
            // leave unused.
            ContentMaster.VerticalOptions = LayoutOptions.FillAndExpand;

            this.Content = new StackLayout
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
                            ContentBottom
                        }
                    },
                },
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            // The hooks run after Content is assembled, so anything they add to the three stacks
            // is already part of the page.
            AddHeader();
            AddIndicator();
            AddMaster();
            AddBottomBar();
        }
    }
}

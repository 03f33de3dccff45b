/*
 * A content page listing search categories with a search button at the bottom. The constructor
 * turns off scrolling and runs Init, which binds the title, adds the category list and adds the
 * button. It then pads the bottom area. The list's items and selection bind to the page's context.
 * Each pick is also pushed to the ISearchItemViewModel resolved from the dependency container.
 */
using Xamarin.Forms;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class SearchCategoriaDataTemplate : Dalberio.Views.Page.BaseContentPage
    {
        public StackLayout StackButtons { get; set; }

        public SearchCategoriaDataTemplate():base()
        {
            UseScroll = false;
            Init();
            // Runs after Init because Init is what fills ContentBottom with the button row; this
            // adds 15 units of vertical padding around it.
            ContentBottom.Padding = new Thickness(0, 15);
        }

        public override void Init()
        {
            base.Init();

            // The title follows the context's Title, read through the BaseViewModel type.
            this.SetBinding<BaseViewModel>(TitleProperty, vm => vm.Title);

            AddListCategorias();

            AddSearchButton();
        }

        public virtual void AddListCategorias()
        {
            var categoriaListView = new ListView
            {
                BackgroundColor = Color.Transparent,
                SeparatorVisibility = SeparatorVisibility.Default,
                HasUnevenRows = true
            };

            // Bindings are by property name only, so the separator color comes from any
            // MenuBackGroundColor property on the page's context.
            categoriaListView.SetBinding(ListView.SeparatorColorProperty, nameof(IMainViewModel.MenuBackGroundColor), BindingMode.OneWay);

            categoriaListView.SetBinding(
                ListView.ItemsSourceProperty,
                nameof(ISearchItemViewModel.Categorias),
                BindingMode.Default);

            categoriaListView.SetBinding(
                ListView.SelectedItemProperty,
                nameof(ISearchItemViewModel.SelectedCategoria),
                BindingMode.Default);

            categoriaListView.ItemTemplate = new DataTemplate(typeof(SearchCategoriaListItemDataTemplate));

            // A selection that is an ICategoriaViewModel is written to the container's
            // ISearchItemViewModel, then set back as the list's selected item. Null selections,
            // such as a cleared selection, are ignored.
            categoriaListView.ItemSelected += (o, e) =>
            {
                var listView = o as ListView;

                if (listView != null && listView.SelectedItem != null)
                {
                    var itemT = listView.SelectedItem as ICategoriaViewModel;
                    if (itemT != null)
                    {
                        var itemPai = SOLRITRADependencyResolver.Container.GetService<ISearchItemViewModel>();
                        itemPai.SelectedCategoria = itemT;
                        listView.SetValue(ListView.SelectedItemProperty, itemT);
                    }
                }
            };

            ContentMaster.Children.Add(categoriaListView);
        }

        public virtual void AddSearchButton()
        {
            // The button row is kept in StackButtons so subclasses and callers can reach it. Its
            // command is named by the string "SearchCommand", and the label comes from the
            // translator.
            StackButtons = DesingPage.CreateSearchButton(SOLRITRATranslator.Instance["SEduLabelTermosFiltrar"], "SearchCommand");

            ContentBottom.Children.Add(StackButtons);
        }
    }
}

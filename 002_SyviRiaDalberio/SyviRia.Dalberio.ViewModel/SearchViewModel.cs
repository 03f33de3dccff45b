/*
 * Builds the search screen's model, which holds three search item view models obtained from the
 * dependency container, one each for messages, data and categories. Each item gets the matching
 * enum name as its title and a reference back to this parent. After binding, it re-raises change
 * notifications for Theme and the item list so the view reads them again.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Collections.Generic;

namespace SyviRia.Dalberio.ViewModel
{
    public class SearchViewModel : BaseViewModel, ISearchViewModel, IRMSViewModelBase, ICommonModel
    {
        private List<ISearchItemViewModel> _searchItem;
        public List<ISearchItemViewModel> SearchItems
        {
            get { return _searchItem; }
            // Raises the change notification on every assignment, even when the same list is
            // assigned again.
            set
            {
                _searchItem = value;
                RaisePropertyChanged(nameof(SearchItems));
            }
        }

        public SearchViewModel()
        {
            ISearchItemViewModel dataSearchViewModel = SOLRITRADependencyResolver.Container.GetService<ISearchItemViewModel>();
            ((IRMSViewModelBase)dataSearchViewModel).Title = SearchEnum.Data.ToString();
            dataSearchViewModel.SearchViewModel = this;

            ISearchItemViewModel categoriaSearchViewModel = SOLRITRADependencyResolver.Container.GetService<ISearchItemViewModel>();
            ((IRMSViewModelBase)categoriaSearchViewModel).Title = SearchEnum.Categorias.ToString();
            categoriaSearchViewModel.SearchViewModel = this;

            ISearchItemViewModel msgSearchViewModel = SOLRITRADependencyResolver.Container.GetService<ISearchItemViewModel>();
            ((IRMSViewModelBase)msgSearchViewModel).Title = SearchEnum.Mensagens.ToString();
            msgSearchViewModel.SearchViewModel = this;

            // SearchItems exposes the items in this order (messages, data, categories), not the
            // order they were created in.
            SearchItems = new List<ISearchItemViewModel>()
            {
                msgSearchViewModel,
                dataSearchViewModel,
                categoriaSearchViewModel
            };

            Title = Translator["SEduLabelPesquisar"];
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
        }

        public override void AfterBinding()
        {
            base.AfterBinding();
            // Passed as a string literal because this class declares no Theme property to use with
            // nameof.
            RaisePropertyChanged("Theme");
            RaisePropertyChanged(nameof(SearchItems));
        }
    }
}

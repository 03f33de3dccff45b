/*
 * Shows the search matches using the timeline page's behaviour. The list arrives through
 * Mensagens, set by the push callback in SearchItemViewModel. SyncMessages, VerTodos and
 * CarregaNotificacoes have empty bodies, so those timeline calls do nothing here and the list
 * stays as the search delivered it.
 */
using Acr.UserDialogs;
using SyviRia.Dalberio.AzureSync.Store.Interface;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    public class SearchResultViewModel : TimeLineViewModel, ISearchResultViewModel
    {
        public override IMensagemIndividualViewModel SelectedMensagemIndividual
        {
            get => base.SelectedMensagemIndividual;
            set => base.SelectedMensagemIndividual = value;
        }

        public SearchResultViewModel()
        {
            Title = Translator["SEduLabelResultadoPesquisa"];
        }

        /// <summary>
        /// The base implementation is skipped. The only work done here is turning off load-more,
        /// because the results are a fixed set.
        /// </summary>
        public override void OnAppearing()
        {
            IsLoadMoreEnabled = false;
        }
        public override void OnPop()
        {
            base.OnPop();
        }
        public override async Task NavigateToSearch()
        {
            await base.NavigateToSearch();
        }
        public override async Task NavigateToMultiSelect(IMensagemIndividualViewModel item)
        {
            await base.NavigateToMultiSelect(item);
        }

        public override void BeforeBinding()
        {

        }
        public override void AfterBinding()
        {
            base.AfterBinding();
        }
        public override async Task SyncMessages(bool carregaNotificacoes = true, bool isLogin = false)
        {

        }

        public override async Task VerTodos()
        {

        }
        public override async Task LoadMore()
        {
            await base.LoadMore();
        }
        public override async Task CarregaNotificacoes()
        {

        }
    }
}

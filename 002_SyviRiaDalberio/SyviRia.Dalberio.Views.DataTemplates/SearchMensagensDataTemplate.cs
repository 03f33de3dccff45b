/*
 * Builds the message filter page: two switches bound to IsFilterNaoLida and IsFilterLida inside
 * ContentMaster, and a search button in ContentBottom bound to SearchCommand. Init creates
 * StackSwitchs before the switch methods fill it, and adds the NaoLidas switch before the Lidas
 * one, so that is the display order.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class SearchMensagensDataTemplate : BaseContentPage
    {
        public StackLayout StackButtons { get; set; }
        public StackLayout StackSwitchs { get; set; }

        public SearchMensagensDataTemplate()
        {
            UseScroll = false;
            Init();
            ContentBottom.Padding = new Thickness(0, 15);
        }

        public override void Init()
        {
            base.Init();
            StackSwitchs = new StackLayout() { Padding = new Thickness(10) };

            this.SetBinding(Xamarin.Forms.Page.TitleProperty, nameof(SearchItemViewModel.Title));

            AddSwitchMensagensNaoLidas();
            AddSwitchMensagensLidas();

            ContentMaster.Children.Add(StackSwitchs);
            AddSearchButton();
        }
        public virtual void AddSwitchMensagensLidas()
        {
            // Uses the CreateSwitch overload that takes label text directly, translated here by
            // key, rather than a view model text path.
            StackSwitchs.Children.Add(DesingPage.CreateSwitch(SOLRITRATranslator.Instance["SEduLabelTermosMensagensLidas"], false, nameof(SearchItemViewModel.IsFilterLida)));
        }
        public virtual void AddSwitchMensagensNaoLidas()
        {
            StackSwitchs.Children.Add(DesingPage.CreateSwitch(SOLRITRATranslator.Instance["SEduLabelTermosMensagensSEduLabelTermosMensagensNaoLidas"], false, nameof(SearchItemViewModel.IsFilterNaoLida)));
        }
        public virtual void AddSearchButton()
        {
            // As on the date page, this replaces StackButtons with the search-button layout;
            // nothing else on this page sets it.
            StackButtons = DesingPage.CreateSearchButton(SOLRITRATranslator.Instance["SEduLabelTermosFiltrar"], nameof(SearchItemViewModel.SearchCommand));
            ContentBottom.Children.Add(StackButtons);
        }
    }
}

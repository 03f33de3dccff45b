/*
 * On Android only, the page's constructor passes each row selected in listViewItem to the bound
 * view model's SelecionarItemCommand, then clears the selection.
 */
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimelineV2Page : BaseContentView, Interface.ITimelineV2Page, IRMSPage
    {
        public TimelineV2Page()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.Android)
                listViewItem.ItemSelected += (sender, e) => {
                    if (e != null && e.SelectedItem != null)
                    {
                        TimelineV2Item item = e.SelectedItem as TimelineV2Item;
                        (BindingContext as ITimelineV2ViewModel)?.SelecionarItemCommand.Execute(item);
                    }                    
                    // Clearing lets the same row fire again on a later tap; the resulting
                    // null-selection event is skipped by the check above.
                    listViewItem.SelectedItem = null;
                    return;
                };
        }
    }
}

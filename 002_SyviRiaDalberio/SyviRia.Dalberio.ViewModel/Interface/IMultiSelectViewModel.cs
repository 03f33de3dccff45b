/*
 * Extends ITimelineViewModel with a settable collection of selected IMensagemIndividualViewModel
 * items and a read-only DeleteMessageCommand of the concrete Command type.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface IMultiSelectViewModel : ITimelineViewModel
    {
        ObservableCollection<IMensagemIndividualViewModel> SelectedMensagensIndividuais { get; set; }
        Command DeleteMessageCommand { get; }
    }
}

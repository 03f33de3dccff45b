/*
 * Unlike IMultiSelectViewModel, builds on IRMSViewModelBase. It holds a single SelectedMessage
 * beside its own Mensagens collection, plus a read-only DeleteMessageCommand.
 */
using System.Collections.ObjectModel;
using SyviRia.Dalberio.Common;
using SyviRia.Lib.Xamarin.Forms.Cross.Base;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface IMultipleSelecViewModel : IRMSViewModelBase
    {
        IMensagemIndividualViewModel SelectedMessage { get; set; }
        ObservableCollection<IMensagemIndividualViewModel> Mensagens { get; set; }
        Command DeleteMessageCommand { get; }
    }

}

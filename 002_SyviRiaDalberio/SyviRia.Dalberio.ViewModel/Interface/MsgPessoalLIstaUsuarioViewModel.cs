/*
 * Defines the contract for a view model that holds a bindable list of recipient items and one
 * selected item.
 */
namespace SyviRia.Dalberio.ViewModel.Interface
{
    using System.Collections.ObjectModel;
    using SyviRia.Dalberio.ViewModel.Item.Interface;

    public interface IMsgPessoalListaUsuarioViewModel
    {

        ObservableCollection<IMsgPessoalDestinatarioItem> LstItens { get; set; }

        IMsgPessoalDestinatarioItem Item { get; set; }

    }
}

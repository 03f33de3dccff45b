/*
 * Declares the view-model contract for a wallet screen on top of IRMSViewModelBase. It holds a
 * settable DadosCartaoDTO, an observable list of DigitalWalletDto entries with an int
 * SelectedImagePosition, and a BackButtonEnabled flag. It also offers two read-only commands and
 * two awaitable operations, EfetuarPagamento and PreencheCarteiraDigital.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Dalberio.Service.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using Acr.UserDialogs;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface ICarteiraDigitalViewModel : IRMSViewModelBase
    {
        DadosCartaoDTO DadosCartao { get; set; }
        ICommand IncluirCartaoCarteiraCenterImageCommand { get; }
        ICommand IncluirCartaoCarteiraCommand { get; }
        Task EfetuarPagamento();
        int SelectedImagePosition { get; set; }
        Task PreencheCarteiraDigital();
        /// <summary>
        /// Adding or removing items raises CollectionChanged on the collection itself, while
        /// assigning a whole new collection goes through the setter.
        /// </summary>
        ObservableCollection<DigitalWalletDto> ListaCarteiraDigital { get; set; }
        bool BackButtonEnabled { get; set; }
    }
}

/*
 * Declares the contracts for the finance, library, digital card, class check-in and search result
 * view models, all over IRMSViewModelBase. Two of them are empty and add nothing to that base.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface IFinanceiroViewModel : IRMSViewModelBase
    {
        Task PreencheListaBoletos();
    }

    public interface IConsultaBibliotecaViewModel : IRMSViewModelBase
    {
    }

    public interface ICarteirinhaDigitalViewModel : IRMSViewModelBase
    {
    }

    public interface ICheckInAulaViewModel : IRMSViewModelBase
    {
        ICommand NavigatedCommand { get; }
        ICommand NavigatingCommand { get; }
        Action<string, string> SendTokenLocationEncrypted { get; set; }
    }

    public interface ISearchResultViewModel : IRMSViewModelBase
    {
        /// <summary>
        /// Holds IMensagemIndividualViewModel items, which extend ICategoriaViewModel, so each
        /// result also carries selection and colour state.
        /// </summary>
        ObservableCollection<IMensagemIndividualViewModel> Mensagens { get; set; }
    }
}

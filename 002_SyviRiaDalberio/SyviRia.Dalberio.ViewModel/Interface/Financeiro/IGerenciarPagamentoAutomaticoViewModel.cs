/*
 * Adds a single awaitable PreencheRecorrencias to IRMSViewModelBase and exposes no state of its
 * own.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Threading.Tasks;
using SyviRia.Dalberio.Service.Financeiro;
using Acr.UserDialogs;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IGerenciarPagamentoAutomaticoViewModel : IRMSViewModelBase
    {
        Task PreencheRecorrencias();
    }
}

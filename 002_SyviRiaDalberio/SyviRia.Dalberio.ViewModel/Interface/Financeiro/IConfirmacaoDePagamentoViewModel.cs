/*
 * Pairs a settable DadosCartaoDTO with an awaitable EfetuarPagamento on top of IRMSViewModelBase.
 */
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IConfirmacaoDePagamentoViewModel : IRMSViewModelBase
    {
        DadosCartaoDTO DadosCartao { get; set; }
        Task EfetuarPagamento();
    }
}

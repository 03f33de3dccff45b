/*
 * Links card data with a chosen PaymentRecurringDto. It holds a DadosCartaoDTO and
 * RecorrenciaSelecionada, and it offers two awaitable steps, PreencheCarteiraDigital and
 * SelecionarCartaoRecorrencia.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Threading.Tasks;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Dalberio.Model.DTO.Financeiro;
using SyviRia.Dalberio.Service.Financeiro;
using Acr.UserDialogs;
using Xamarin.Forms;
using SyviRia.Dalberio.Views.Page.Financeiro;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IListagemCartaoAlteracaoRecorrenciaViewModel : IRMSViewModelBase
    {
        DadosCartaoDTO DadosCartao { get; set; }
        /// <summary>
        /// Settable from outside, so a caller can hand in the recurrence before either async method
        /// runs.
        /// </summary>
        PaymentRecurringDto RecorrenciaSelecionada { get; set; }
        
        Task PreencheCarteiraDigital();

        Task SelecionarCartaoRecorrencia();
    }
}

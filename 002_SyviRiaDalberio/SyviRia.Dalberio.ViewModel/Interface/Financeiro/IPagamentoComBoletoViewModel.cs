/*
 * Extends IRMSViewModelBase with only a settable DadosCartaoDTO and declares no commands or
 * operations.
 */
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IPagamentoComBoletoViewModel : IRMSViewModelBase
    {
        DadosCartaoDTO DadosCartao { get; set; }
    }
}

/*
 * Holds card entry state: a DadosCartaoDTO plus four settable strings, Nome, NumeroCartao, Cvv and
 * ExpiraEm.
 */
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IDadosCartaoViewModel : IRMSViewModelBase
    {
        DadosCartaoDTO DadosCartao { get; set; }
        string Nome { get; set; }
        string NumeroCartao { get; set; }
        string Cvv { get; set; }
        /// <summary>
        /// Kept as text rather than a date type, so any format check falls to the implementer.
        /// </summary>
        string ExpiraEm { get; set; }
    }
}

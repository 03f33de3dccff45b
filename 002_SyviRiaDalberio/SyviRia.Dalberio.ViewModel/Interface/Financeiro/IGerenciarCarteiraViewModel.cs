/*
 * Minimal contract with a settable DadosCartaoDTO and an awaitable PreencheCarteiraDigital,
 * extending IRMSViewModelBase.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Threading.Tasks;
using Xamarin.Forms;
using SyviRia.Dalberio.Service.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using Acr.UserDialogs;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IGerenciarCarteiraViewModel : IRMSViewModelBase
    {
        DadosCartaoDTO DadosCartao { get; set; }
        /// <summary>
        /// Same name and signature as on ICarteiraDigitalViewModel, but this contract declares no
        /// collection property alongside it.
        /// </summary>
        Task PreencheCarteiraDigital();
    }
}

/*
 * Carries a PaymentReceiptDto, the related BoletoItem and two settable flags,
 * CompartilharComprovante and RefreshViewModelOnRootPage, with no operations beyond
 * IRMSViewModelBase.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IVisualizarComprovanteViewModel : IRMSViewModelBase
    {
        PaymentReceiptDto DadosRecibo { get; set; }
        BoletoItem BoletoSelecionado { get; set; }        
        bool CompartilharComprovante { get; set; }
        bool RefreshViewModelOnRootPage { get; set; }
    }
}

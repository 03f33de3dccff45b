/*
 * Internal contract, visible only inside this assembly, that adds one settable BoletoItem to
 * IRMSViewModelBase.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    interface INegociacaoRealizadaViewModel : IRMSViewModelBase
    {
        BoletoItem Boleto { get; set; }
        
    }
}

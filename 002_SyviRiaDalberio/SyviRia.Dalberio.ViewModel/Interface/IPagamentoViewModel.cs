/*
 * Holds payment state on IRMSViewModelBase: a DadosCartaoDTO, the selected BoletoItem, an
 * observable list of FinancialEntry and an optional FinFormaPagtoCartaoEnum.
 */
using System.Collections.ObjectModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Base;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using SyviRia.Dalberio.Service;
using Acr.UserDialogs;
using SyviRia.Dalberio.Views.Page.Financeiro;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface IPagamentoViewModel : IRMSViewModelBase
    {

        DadosCartaoDTO DadosCartao { get; set; }
        BoletoItem BoletoSelecionado { get; set; }
        ObservableCollection<FinancialEntry> ListaLancamentos { get; set; }
        /// <summary>
        /// Nullable enum, so null is a state distinct from every FinFormaPagtoCartaoEnum member,
        /// including any with value 0.
        /// </summary>
        FinFormaPagtoCartaoEnum? TipoPagamento { get; set; }
    }


}

/*
 * Carries the figures of a negotiation. It holds a List and an ObservableCollection of BoletoItem,
 * a template collection, a decimal total and a SocialLoginDTO, all settable on top of
 * IRMSViewModelBase.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.DTO.Financeiro;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using SyviRia.Dalberio.Service.Financeiro;
using Acr.UserDialogs;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IValoresNegociacaoViewModel : IRMSViewModelBase
    {
        /// <summary>
        /// Both this List and the collection below hold BoletoItem, but only the
        /// ObservableCollection notifies views when items are added or removed.
        /// </summary>
        List<BoletoItem> ListaBoletosVencidos { get; set; }
        ObservableCollection<BoletoItem> ListaBoletosNegociacao { get; set; }
        ObservableCollection<TemplateNegociacao> ListaTemplateNegociacao { get; set; }
        /// <summary>
        /// Decimal keeps base-10 amounts exact: summing 0.10 and 0.20 gives 0.30, where a double
        /// would drift.
        /// </summary>
        decimal ValorTotalBoleto { get; set; }
        SocialLoginDTO UsuarioLogado { get; set; }
    }
}

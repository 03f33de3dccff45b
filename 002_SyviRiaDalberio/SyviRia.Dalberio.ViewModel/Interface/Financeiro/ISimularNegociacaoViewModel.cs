/*
 * Holds settable inputs for a negotiation screen: a List of BoletoItem, an ObservableCollection of
 * TemplateNegociacao and a SocialLoginDTO.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface ISimularNegociacaoViewModel : IRMSViewModelBase
    {
        /// <summary>
        /// A plain List raises no collection change events, unlike the ObservableCollection below.
        /// </summary>
        List<BoletoItem> ListaBoletosVencidos { get; set; }
        ObservableCollection<TemplateNegociacao> ListaTemplateNegociacao { get; set; }
        SocialLoginDTO UsuarioLogado { get; set; }
    }
}

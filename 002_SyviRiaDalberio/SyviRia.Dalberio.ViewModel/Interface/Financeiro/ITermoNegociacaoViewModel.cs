/*
 * Internal contract that combines a SocialLoginDTO, a SimulacaoNegociacaoDTO, an
 * ObservableCollection of TemplateNegociacao and a Xamarin.Forms HtmlWebViewSource.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    interface ITermoNegociacaoViewModel : IRMSViewModelBase
    {
        SocialLoginDTO UsuarioLogado { get; set; }
        SimulacaoNegociacaoDTO SimulacaoNegociacaoDTO { get; set; }
        /// <summary>
        /// HtmlWebViewSource renders the markup in its Html string inside a WebView, so this
        /// property supplies content rather than a URL.
        /// </summary>
        HtmlWebViewSource Html { get; set; }
        ObservableCollection<TemplateNegociacao> ListaTemplateNegociacao { get; set; }
    }
}

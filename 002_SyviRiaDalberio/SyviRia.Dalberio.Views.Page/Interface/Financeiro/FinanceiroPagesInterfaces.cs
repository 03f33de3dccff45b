/*
 * Declares marker interfaces for wallet, card, automatic payment, billet, negotiation and receipt
 * pages, each extending IRMSPage with no members of its own.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.Views.Page.Interface.Financeiro
{
    public interface ICarteiraDigitalPage : IRMSPage
    {
    }

    public interface IDadosCartaoEnderecoPage : IRMSPage
    {
    }

    public interface IGerenciarCarteiraDadosCartaoPage : IRMSPage
    {
    }

    public interface IGerenciarCarteiraPage : IRMSPage
    {
    }

    public interface IGerenciarPagamentoAutomaticoPage : IRMSPage
    {
    }

    public interface IListagemCartaoAlteracaoRecorrenciaPage : IRMSPage
    {
    }

    public interface IPagamentoComBoletoPage : IRMSPage
    {
    }

    /// <summary>
    /// PagamentoInclusaoComSucessoPage implements this marker alongside IRMSPage.
    /// </summary>
    public interface IPagamentoInclusaoComSucessoPage : IRMSPage
    {
    }

    public interface ISimularNegociacaoPage : IRMSPage
    {
    }

    public interface ITermoNegociacaoPage : IRMSPage
    {
    }

    public interface IValoresNegociacaoPage : IRMSPage
    {
    }

    public interface IVisualizarComprovantePage : IRMSPage
    {
    }
}

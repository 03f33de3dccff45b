/*
 * Declares marker interfaces, each extending IRMSPage and adding no members, that name agenda,
 * personal message, payment, library, student card, check-in and search pages. Pages implement
 * them next to IRMSPage, so each page type can be referred to by its own interface.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.Views.Page.Interface
{
    public interface IAgendaAlunoPage : IRMSPage
    {
    }

    public interface IAgendaBasePage : IRMSPage
    {
    }

    public interface IAgendaEventoPage : IRMSPage
    {
    }

    public interface IAgendaFiltroProfessorPage : IRMSPage
    {
    }

    public interface IAgendaProfessorPage : IRMSPage
    {
    }

    public interface IAgendaTimelinePage : IRMSPage
    {
    }

    public interface IAttachmentImagePreviewPage : IRMSPage
    {
    }

    public interface IMsgPessoalConversaPage : IRMSPage
    {
    }

    public interface IMsgPessoalFiltroProfessorPage : IRMSPage
    {
    }

    public interface IMsgPessoalFiltroSalaAtendimentoPage : IRMSPage
    {
    }

    public interface IMsgPessoalFiltroUsuarioPage : IRMSPage
    {
    }

    public interface IMsgPessoalListaUsuarioPage : IRMSPage
    {
    }

    public interface IMsgPessoalPainelPage : IRMSPage
    {
    }

    /// <summary>
    /// ConfirmacaoDePagamentoPage implements this marker, and NegociacaoRealizadaPage implements
    /// INegociacaoRealizadaPage below. The success page takes its marker from the Financeiro
    /// interface namespace instead.
    /// </summary>
    public interface IConfirmacaoDePagamentoPage : IRMSPage
    {
    }

    public interface IDadosCartaoPage : IRMSPage
    {
    }

    public interface IFinanceiroPage : IRMSPage
    {
    }

    public interface INegociacaoRealizadaPage : IRMSPage
    {
    }

    public interface IPagamentoPage : IRMSPage
    {
    }

    public interface IConsultaBibliotecaPage : IRMSPage
    {
    }

    public interface ICarteirinhaDigitalPage : IRMSPage
    {
    }

    public interface ICheckInAulaPage : IRMSPage
    {
    }

    public interface ISeachResultPage : IRMSPage
    {
    }

    public interface ISearchTabbedPage : IRMSPage
    {
    }
}

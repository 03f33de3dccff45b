/*
 * Extends IRMSViewModelBaseMenu with a read-only SelecionarItemCommand and message operations.
 * Updates from a MensagemIndividual or from an id, and navigation to an IMensagemIndividual, are
 * awaitable. SetCarregamentoInicial, AjustaControles and SetFiltroAvancado, the last taking a
 * FiltroTimeline, run synchronously.
 */
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;
using SyviRia.Dalberio.Model.Model;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface ITimelineV2ViewModel : IRMSViewModelBaseMenu
    {
        ICommand SelecionarItemCommand { get; }
        Task AtualizaMensagensAsync(MensagemIndividual msgIndividual);
        void SetCarregamentoInicial();
        /// <summary>
        /// marcarLeitura has no default and must always be passed, while excluir defaults to false.
        /// </summary>
        Task AtualizaListaDeMensagensAsync(string id, bool marcarLeitura, bool excluir = false);
        Task NavegaParaMensagemAsync(IMensagemIndividual mensagemIndividual);
        void AjustaControles();
        void SetFiltroAvancado(FiltroTimeline filtro);
    }
}

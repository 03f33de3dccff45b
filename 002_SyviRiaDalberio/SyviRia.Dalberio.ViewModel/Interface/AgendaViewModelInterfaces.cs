/*
 * Declares the view-model contracts for the agenda screens. Each one extends IRMSViewModelBase,
 * and they are linked by the types they share: AgendaParametersDTO, AgendaEventoItem, AgendaAluno
 * and AgendaItem. The event, timeline and professor contracts all take an AgendaParametersDTO, as
 * a property or as an argument, so one set of parameters can be passed from screen to screen. Only
 * member shapes are fixed here, so changing a signature affects every implementing class and every
 * caller.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface IAgendaBaseViewModel : IRMSViewModelBase
    {
        TypeItem TipoRegistro { get; set; }
        List<EventoAgendaDTO> ListaEventAgendaDTOCache { get; set; }
    }

    public interface IAgendaAlunoViewModel : IRMSViewModelBase
    {
        void OnAppearing();
        void ShowToast(string assunto);
    }

    public interface IAgendaEventoViewModel : IRMSViewModelBase
    {
        AgendaParametersDTO AgendaParametersDTO { get; set; }
        ObservableCollection<AgendaEventoItem> EventosAgenda { get; set; }
        bool UserIsTeacher { get; set; }
        ICommand CheckedEventoCommand { get; }
        ICommand CollapsedEventoCommand { get; }
        ICommand HideTooltipCommand { get; }
        /// <summary>
        /// Returns a List rather than the ObservableCollection that EventosAgenda holds, so the
        /// caller has to wrap the result before assigning it to that property.
        /// </summary>
        Task<List<AgendaEventoItem>> GetEventosAgenda();
        RespostaAgendaDTO GetRespostaAgendaDTOConverter(IEnumerable<AgendaEventoItem> agendaEventos, bool replicarParaTodos, ObservableCollection<AgendaAluno> Alunos);
        bool CampoObrigatorioValido(IEnumerable<AgendaEventoItem> eventos, string texto);
        void LimparRespostaAluno();
    }

    public interface IAgendaTimelineViewModel : IRMSViewModelBase
    {
        AgendaItem AgendaItem { get; set; }
        bool IsEmptyAgenda { get; set; }
        bool UserIsTeacher { get; set; }
        string RAFiltroProfessor { get; set; }
        Task<AgendaItem> GetRespostasAgenda(AgendaParametersDTO agendaParametersDTO);
        /// <summary>
        /// Takes the same collection type as EventosAgenda, so the event screen's list can be
        /// passed in directly.
        /// </summary>
        Task SalvarEventosComoLido(AgendaParametersDTO agendaParametersDTO, ObservableCollection<AgendaEventoItem> eventosAgenda);
    }

    public interface IAgendaFiltroProfessorViewModel : IRMSViewModelBase
    {
        Action MostrarDataPicker { get; set; }
        void OnAppearing();
    }

    public interface IAgendaProfessorViewModel : IRMSViewModelBase
    {
        AgendaParametersDTO AgendaParametersDTO { get; set; }
        ObservableCollection<AgendaAluno> Alunos { get; set; }
    }
}

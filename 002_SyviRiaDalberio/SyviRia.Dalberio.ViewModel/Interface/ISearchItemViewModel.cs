/*
 * Holds the state of one search filter. Four IsButtom toggles each pair with a Command, and the
 * filter also carries text fields, an int IntervaloDatas, a DataInicio to DataFim range with
 * visibility and text flags, a category list with its selection, and two read flags.
 * SearchViewModel points to an ISearchViewModel whose SearchItems list holds ISearchItemViewModel
 * entries, so the two contracts reference each other.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using System;
using System.Collections.ObjectModel;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface ISearchItemViewModel : IRMSViewModelBase
    {
        bool IsButtomDiaActive { get; set; }
        bool IsButtomSemanaActive { get; set; }
        bool IsButtomMesActive { get; set; }
        bool IsButtomPeriodoActive { get; set; }
        string Assunto { get; set; }
        /// <summary>
        /// A plain string, separate from the typed SelectedCategoria below; the contract does not
        /// link them.
        /// </summary>
        string Categoria { get; set; }
        string Conteudo { get; set; }
        int IntervaloDatas { get; set; }
        bool IsAtual { get; set; }
        bool IsAnterior { get; set; }
        bool IsPeriodo { get; set; }
        bool IsSwitchPeriodoVisible { get; set; }
        bool IsSwitchDatasVisible { get; set; }
        bool IsDataFimVisible { get; set; }
        string TextAtual { get; set; }
        string TextAnterior { get; set; }
        string TextPeriodo { get; set; }
        /// <summary>
        /// DateTime is a struct, so these never hold null, and default(DateTime) reads as
        /// DateTime.MinValue.
        /// </summary>
        DateTime DataInicio { get; set; }
        DateTime DataFim { get; set; }
        ObservableCollection<ICategoriaViewModel> Categorias { get; set; }
        ICategoriaViewModel SelectedCategoria { get; set; }

        bool IsFilterNaoLida { get; set; }
        bool IsFilterLida { get; set; }

        /// <summary>
        /// Exposed as the concrete Xamarin.Forms Command rather than ICommand, so callers can reach
        /// ChangeCanExecute on it.
        /// </summary>
        Command DiaCommand { get; }
        Command SemanaCommand { get; }
        Command MesCommand { get; }
        Command PeriodoCommand { get; }
        Command SearchCommand { get; }
        ISearchViewModel SearchViewModel { get; set; }
    }
}

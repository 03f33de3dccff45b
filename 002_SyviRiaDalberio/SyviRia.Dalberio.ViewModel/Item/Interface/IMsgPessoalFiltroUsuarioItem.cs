/*
 * Defines TypeItem, an int-backed enum of seven values numbered 0 to 6, and
 * IMsgPessoalFiltroUsuarioItem, a node linked upward through ParentItem. Its members fall into
 * regions named after three of those values. Each region has its own checked and collapsed flags
 * with read-only commands, and the first two also carry load-completed flags.
 */
using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel.Item.Interface
{
    /// <summary>
    /// Values are explicit, so reordering members keeps their numbers, and any stored or compared
    /// int stays valid only while these numbers stay fixed.
    /// </summary>
    public enum TypeItem
    {
        TurmaDisciplina = 0,
        Aluno = 1,
        Responsavel = 2,
        Professor = 3,
        Turma = 4,
        Disciplina = 5,
        COORDENADOR = 6
    }
    public interface IMsgPessoalFiltroUsuarioItem
    {
        /// <summary>
        /// Read-only through this contract, while ParentItem can be reassigned.
        /// </summary>
        TypeItem Tipo { get; }
        IMsgPessoalFiltroUsuarioItem ParentItem { get; set; }
        /// <summary>
        /// Read-only here, unlike the settable IsCollapsed flag of each region.
        /// </summary>
        bool IsCollapsedParentItem { get; }
        bool IsFirstItem { get; set; }

        #region TurmaDisciplina
        /// <summary>
        /// Only three of the seven TypeItem values have a member region here; Professor, Turma,
        /// Disciplina and COORDENADOR have none.
        /// </summary>
        int CodColigada { get; set; }
        int IdTurmaDisc { get; set; }
        string CodPerlet { get; set; }
        string CodTurma { get; set; }
        string CodDisc { get; set; }
        string Disciplina { get; set; }
        bool IsCheckedTurmaDisc { get; set; }
        bool IsCollapsedTurmaDisc { get; set; }
        bool IsLoadChildCompletedTurmaDisc { get; set; }

        ICommand CheckedCommandTurmaDisc { get; }
        ICommand SelectedCommandTurmaDisc { get; }
        #endregion

        #region Aluno
        /// <summary>
        /// Unlike the other regions, Aluno also carries IsVisibleCheckedAluno beside its checked
        /// flag.
        /// </summary>
        string RA { get; set; }
        string CodUsuarioAluno { get; set; }
        string NomeAluno { get; set; }
        byte[] ImagemAluno { get; set; }
        bool IsVisibleCheckedAluno { get; set; }
        bool IsCheckedAluno { get; set; }
        bool IsCollapsedAluno { get; set; }
        bool IsLoadChildCompletedAluno { get; set; }

        ICommand CheckedCommandAluno { get; }
        ICommand SelectedCommandAluno { get; }
        #endregion

        #region Responsavel
        string CodUsuarioResponsavel { get; set; }
        string NomeResponsavel { get; set; }
        byte[] ImagemResponsavel { get; set; }
        string TipoRelacionamentoResponsavel { get; set; }
        /// <summary>
        /// Get-only legend kept beside the settable TipoRelacionamentoResponsavel string.
        /// </summary>
        string TipoRelacionamentoResponsavelLegenda { get; }
        bool IsCheckedResponsavel { get; set; }
        bool IsCollapsedResponsavel { get; set; }

        ICommand CheckedCommandResponsavel { get; }
        #endregion
    }
}

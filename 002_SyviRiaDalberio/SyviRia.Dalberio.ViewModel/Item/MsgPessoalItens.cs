/*
 * Item models bound to the personal-message screens: one conversation message, its recipients, and
 * the entries of the student, teacher and guardian filters. Properties the view watches use
 * backing fields whose setters raise property-changed notifications, and setters also notify the
 * read-only flags derived from them. The message item hands its work to its owning conversation
 * view model: it pushes the recipient list page, or runs that view model's file command for each
 * attachment. Filter tree nodes point up through ParentItem and down through Filhos. Collapsing a
 * node walks down Filhos so that every node below re-reads whether its ancestors are collapsed.
 */
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Item
{
    /// <summary>
    /// Mensagem de uma conversa (entrada, saída ou comunicado)
    /// </summary>
    public class MsgPessoalConversaItem : SOLRITRANotifyObject, IMsgPessoalConversaItem
    {
        private bool _mensagemLida;
        private bool _isSelected;
        private bool _isDownload;
        private string _backgroundColor;
        private List<IMsgPessoalAttachment> _arquivos;
        private ICommand _destinatarioCommand;
        private ICommand _downloadFilesCommand;

        public int IdMsgPessoal { get; set; }
        public int UserMessageId { get; set; }
        public string Assunto { get; set; }
        public string Mensagem { get; set; }
        public string MensagemHelp { get; set; }
        public DateTime DataEnvio { get; set; }
        public DateTime DataHora { get; set; }
        public string CodUsrEnvio { get; set; }
        public string CodUsrLogado { get; set; }
        public byte[] ImagemUsrEnvio { get; set; }
        public int TotalDestinatario { get; set; }
        public IMsgDestinatario[] Destinatarios { get; set; }
        public IMsgPessoalConversaViewModel ViewModelConversa { get; set; }

        /// <summary>
        /// Entrada and Saída split non-announcement messages by whether the sender code equals the
        /// logged user's code, ignoring case. For example, sender "ab12" with logged user "AB12" is
        /// outgoing. An announcement is neither, so exactly one of the three flags is true for any
        /// item.
        /// </summary>
        public bool IsMensagemDeEntrada => !IsComunicado && !string.Equals(CodUsrEnvio, CodUsrLogado, StringComparison.OrdinalIgnoreCase);
        public bool IsMensagemDeSaida => !IsComunicado && string.Equals(CodUsrEnvio, CodUsrLogado, StringComparison.OrdinalIgnoreCase);
        /// <summary>
        /// A message counts as an announcement when it has any counted recipient or a non-null
        /// MensagemHelp, even an empty one.
        /// </summary>
        public bool IsComunicado => TotalDestinatario > 0 || MensagemHelp != null;

        /// <summary>
        /// Arquivos?.Count &gt; 0 is false when Arquivos is null, so a null list counts as no
        /// attachments. HasAttachmentAndMessageOrOnlyMessage looks only at the text.
        /// </summary>
        public bool HasAttachmentAndMessage => Arquivos?.Count > 0 && !string.IsNullOrEmpty(Mensagem);
        public bool HasAttachmentAndMessageOrOnlyMessage => !string.IsNullOrEmpty(Mensagem);
        public bool HasAttachmentOrMessage => Arquivos?.Count > 0 || !string.IsNullOrEmpty(Mensagem);

        /// <summary>
        /// Replacing the list notifies the attachment-dependent flags as well, so bound views
        /// re-read them. Adding items to the same List instance raises nothing.
        /// </summary>
        public List<IMsgPessoalAttachment> Arquivos
        {
            get => _arquivos;
            set
            {
                _arquivos = value;
                RaisePropertyChanged(nameof(Arquivos));
                RaisePropertyChanged(nameof(HasAttachmentAndMessage));
                RaisePropertyChanged(nameof(HasAttachmentOrMessage));
            }
        }

        public bool MensagemLida
        {
            get => _mensagemLida;
            set { _mensagemLida = value; RaisePropertyChanged(nameof(MensagemLida)); }
        }

        /// <summary>
        /// Selecting paints the item with the shared selection colour from MsgPessoalBaseViewModel.
        /// Deselecting sets BackgroundColor to null and leaves the background to the view.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                BackgroundColor = value ? MsgPessoalBaseViewModel.COLOR_SELECTED : null;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public bool IsDownload
        {
            get => _isDownload;
            set { _isDownload = value; RaisePropertyChanged(nameof(IsDownload)); }
        }

        public string BackgroundColor
        {
            get => _backgroundColor;
            set { _backgroundColor = value; RaisePropertyChanged(nameof(BackgroundColor)); }
        }

        /// <summary>
        /// Mostra a lista de destinatários do comunicado.
        /// </summary>
        public ICommand DestinatarioCommand => _destinatarioCommand ?? (_destinatarioCommand = new Command(async () =>
        {
            // The command is created on first read and cached in its field. It does nothing when
            // there is no owning conversation view model or when the recipient array is null or
            // empty.
            if (ViewModelConversa == null || Destinatarios == null || Destinatarios.Length == 0)
                return;

            // Each recipient is copied into a new list item, so the list page gets its own
            // objects. Only the code, name, image and read flag are carried over.
            var destinatarios = new ObservableCollection<IMsgPessoalDestinatarioItem>(Destinatarios.Select(d => new MsgPessoalDestinatarioItem
            {
                CodUsuario = d.CodUsuario,
                Nome = d.Nome,
                Imagem = d.Imagem,
                MensagemLida = d.MensagemLida
            }));

            // The callback runs on the list page's view model before the page is shown and hands
            // it the prepared collection.
            await ViewModelConversa.PageContext.PushAsync<IMsgPessoalListaUsuarioPage, IMsgPessoalListaUsuarioViewModel>(vm =>
            {
                vm.LstItens = destinatarios;
            });
        }));

        /// <summary>
        /// Baixa (ou abre) todos os anexos da mensagem.
        /// </summary>
        public ICommand DownloadFilesCommand => _downloadFilesCommand ?? (_downloadFilesCommand = new Command(() =>
        {
            // Returns quietly when there is no owning view model or no attachment list. An empty
            // list runs nothing.
            if (ViewModelConversa == null || Arquivos == null)
                return;

            // Each attachment goes to the conversation's FileClickedCommand as a tuple of the
            // attachment and this item. The cast gives the tuple's second element the interface
            // type.
            foreach (var arquivo in Arquivos)
                ViewModelConversa.FileClickedCommand.Execute((arquivo, (IMsgPessoalConversaItem)this));
        }));
    }

    /// <summary>
    /// Destinatário de uma mensagem
    /// </summary>
    public class MsgPessoalDestinatarioItem : SOLRITRANotifyObject, IMsgPessoalDestinatarioItem
    {
        /// <summary>
        /// These are plain auto-properties: unlike the message item, changing them raises no
        /// notification. Bound views only see the values present when they read them.
        /// </summary>
        public string CodUsuario { get; set; }
        public string Nome { get; set; }
        public byte[] Imagem { get; set; }
        public string TipoRelacionamentoResponsavel { get; set; }
        public TypeItem Tipo { get; set; }
        public bool MensagemLida { get; set; }
    }

    /// <summary>
    /// Destinatário na lista de usuários de um comunicado
    /// </summary>
    public class MsgPessoalListaUsuarioItem : MsgPessoalDestinatarioItem
    {
    }

    /// <summary>
    /// Professor (ou aluno agrupador) no filtro do aluno/responsável
    /// </summary>
    public class MsgPessoalFiltroProfessorItem : SOLRITRANotifyObject
    {
        private bool _isChecked;

        public string RA { get; set; }
        public string NomeAluno { get; set; }
        public string CodUsuarioProfessor { get; set; }
        public string NomeProfessor { get; set; }
        public byte[] ImagemProfessor { get; set; }
        public List<MsgPessoalFiltroDisciplinaItem> Disciplinas { get; set; }

        /// <summary>
        /// A row with no teacher code stands for a student. Null and empty codes are treated the
        /// same.
        /// </summary>
        public bool IsAluno => string.IsNullOrEmpty(CodUsuarioProfessor);

        public bool IsChecked
        {
            get => _isChecked;
            set { _isChecked = value; RaisePropertyChanged(nameof(IsChecked)); }
        }
    }

    /// <summary>
    /// Plain data for one class-subject entry, with no change notification.
    /// </summary>
    public class MsgPessoalFiltroDisciplinaItem
    {
        public int CodColigada { get; set; }
        public int IdTurmaDisc { get; set; }
        public string CodDisc { get; set; }
        public string Disciplina { get; set; }
        public string CodPerlet { get; set; }
        public string CodTurma { get; set; }
        public bool EmCurso { get; set; }

        /// <summary>
        /// Example: Disciplina "Math" and CodTurma "7B" give "Math (7B)". Null parts interpolate as
        /// empty, so two nulls give " ()".
        /// </summary>
        public string DisciplinaDescricao => $"{Disciplina} ({CodTurma})";
    }

    /// <summary>
    /// Salas de atendimento de um grupo de alunos (filhos) do responsável
    /// </summary>
    public class MsgPessoalFiltroSalaAtendimentoItem
    {
        /// <summary>
        /// Pairs a group of students with their service rooms. Both are observable collections, so
        /// the view follows adds and removes.
        /// </summary>
        public ObservableCollection<MsgUsuario> Alunos { get; set; }
        public ObservableCollection<MsgPessoalSalaAtendimentoItem> SalaAtendimento { get; set; }
    }

    /// <summary>
    /// Item da árvore do filtro de destinatários do professor: turma/disciplina, aluno ou responsável.
    /// </summary>
    public class MsgPessoalFiltroUsuarioItem : SOLRITRANotifyObject, IMsgPessoalFiltroUsuarioItem
    {
        private bool _isFirstItem;
        private bool _isCheckedTurmaDisc;
        private bool _isCollapsedTurmaDisc;
        /// <summary>
        /// The student checkbox starts visible and enabled. The other flags start false.
        /// </summary>
        private bool _isVisibleCheckedAluno = true;
        private bool _isCheckedAluno;
        private bool _isCollapsedAluno;
        private bool _isEnableCheckedAluno = true;
        private bool _isLoadingImage;
        private byte[] _imagemAluno;
        private bool _isCheckedResponsavel;
        private bool _isCollapsedResponsavel;

        /// <summary>
        /// Tipo is fixed here and has no setter. Each subclass below passes its own kind.
        /// </summary>
        public MsgPessoalFiltroUsuarioItem(TypeItem tipo)
        {
            Tipo = tipo;
        }

        public TypeItem Tipo { get; }
        /// <summary>
        /// This parent link feeds IsCollapsedParentItem, while collapse refreshes travel down
        /// Filhos. Code that builds the tree has to set both for a child to update correctly.
        /// </summary>
        public IMsgPessoalFiltroUsuarioItem ParentItem { get; set; }

        /// <summary>Filhos carregados deste item (alunos da turma, responsáveis do aluno).</summary>
        public List<MsgPessoalFiltroUsuarioItem> Filhos { get; } = new List<MsgPessoalFiltroUsuarioItem>();

        /// <summary>
        /// True for a root node. Otherwise the parent's kind picks the rule: under a class-subject
        /// parent, the value is that parent's IsCollapsedTurmaDisc; under any other parent, it
        /// needs the parent's IsCollapsedAluno and, recursively, the parent's own
        /// IsCollapsedParentItem. Example: a guardian under a student with IsCollapsedAluno true,
        /// under a class with IsCollapsedTurmaDisc false, gives false.
        /// </summary>
        public bool IsCollapsedParentItem =>
            ParentItem == null || (ParentItem.Tipo == TypeItem.TurmaDisciplina ? ParentItem.IsCollapsedTurmaDisc : ParentItem.IsCollapsedAluno && ParentItem.IsCollapsedParentItem);

        public bool IsFirstItem
        {
            get => _isFirstItem;
            set { _isFirstItem = value; RaisePropertyChanged(nameof(IsFirstItem)); }
        }

        public ICommand CheckedCommandTurmaDisc { get; set; }
        public ICommand SelectedCommandTurmaDisc { get; set; }
        public ICommand CheckedCommandAluno { get; set; }
        public ICommand SelectedCommandAluno { get; set; }
        public ICommand CheckedCommandResponsavel { get; set; }

        #region TurmaDisciplina

        public int CodColigada { get; set; }
        public int IdTurmaDisc { get; set; }
        public string CodPerlet { get; set; }
        public string CodTurma { get; set; }
        public string CodDisc { get; set; }
        public string Disciplina { get; set; }
        /// <summary>
        /// Stored for callers that load the children of this class node; nothing in this class
        /// reads or sets it.
        /// </summary>
        public bool IsLoadChildCompletedTurmaDisc { get; set; }

        public bool IsCheckedTurmaDisc
        {
            get => _isCheckedTurmaDisc;
            set { _isCheckedTurmaDisc = value; RaisePropertyChanged(nameof(IsCheckedTurmaDisc)); }
        }

        /// <summary>
        /// Setting the collapse state, even to the same value, also pushes IsCollapsedParentItem
        /// changes to every node reachable through Filhos.
        /// </summary>
        public bool IsCollapsedTurmaDisc
        {
            get => _isCollapsedTurmaDisc;
            set { _isCollapsedTurmaDisc = value; RaisePropertyChanged(nameof(IsCollapsedTurmaDisc)); AtualizarFilhos(); }
        }

        #endregion

        #region Aluno

        public string RA { get; set; }
        public string CodUsuarioAluno { get; set; }
        public string NomeAluno { get; set; }
        public bool IsLoadChildCompletedAluno { get; set; }

        public byte[] ImagemAluno
        {
            get => _imagemAluno;
            set { _imagemAluno = value; RaisePropertyChanged(nameof(ImagemAluno)); }
        }

        public bool IsLoadingImage
        {
            get => _isLoadingImage;
            set { _isLoadingImage = value; RaisePropertyChanged(nameof(IsLoadingImage)); }
        }

        public bool IsVisibleCheckedAluno
        {
            get => _isVisibleCheckedAluno;
            set { _isVisibleCheckedAluno = value; RaisePropertyChanged(nameof(IsVisibleCheckedAluno)); }
        }

        public bool IsEnableCheckedAluno
        {
            get => _isEnableCheckedAluno;
            set { _isEnableCheckedAluno = value; RaisePropertyChanged(nameof(IsEnableCheckedAluno)); }
        }

        public bool IsCheckedAluno
        {
            get => _isCheckedAluno;
            set { _isCheckedAluno = value; RaisePropertyChanged(nameof(IsCheckedAluno)); }
        }

        /// <summary>
        /// Same descendant refresh as the class node. The guardian's collapse setter does not
        /// trigger one.
        /// </summary>
        public bool IsCollapsedAluno
        {
            get => _isCollapsedAluno;
            set { _isCollapsedAluno = value; RaisePropertyChanged(nameof(IsCollapsedAluno)); AtualizarFilhos(); }
        }

        #endregion

        #region Responsavel

        public string CodUsuarioResponsavel { get; set; }
        public string NomeResponsavel { get; set; }
        public byte[] ImagemResponsavel { get; set; }
        public string TipoRelacionamentoResponsavel { get; set; }

        /// <summary>
        /// Builds a translation key by appending the relationship code to a fixed prefix. A null or
        /// empty code yields an empty caption without a lookup.
        /// </summary>
        public string TipoRelacionamentoResponsavelLegenda =>
            string.IsNullOrEmpty(TipoRelacionamentoResponsavel) ? string.Empty : SOLRITRATranslator.Instance["SEduCaption" + TipoRelacionamentoResponsavel];

        public bool IsCheckedResponsavel
        {
            get => _isCheckedResponsavel;
            set { _isCheckedResponsavel = value; RaisePropertyChanged(nameof(IsCheckedResponsavel)); }
        }

        public bool IsCollapsedResponsavel
        {
            get => _isCollapsedResponsavel;
            set { _isCollapsedResponsavel = value; RaisePropertyChanged(nameof(IsCollapsedResponsavel)); }
        }

        #endregion

        /// <summary>
        /// Recursive walk down Filhos. Each child raises the change for its own
        /// IsCollapsedParentItem, which has the same name on every node, and then refreshes its own
        /// children, because a grandchild's value depends on the whole chain above it. The tree
        /// must be acyclic or the recursion does not end.
        /// </summary>
        private void AtualizarFilhos()
        {
            foreach (var filho in Filhos)
            {
                filho.RaisePropertyChanged(nameof(IsCollapsedParentItem));
                filho.AtualizarFilhos();
            }
        }
    }

    /// <summary>Item de turma/disciplina do filtro de destinatários.</summary>
    public class MsgPessoalFiltroUsuarioTurmaDiscItem : MsgPessoalFiltroUsuarioItem
    {
        /// <summary>
        /// Fixes the class-subject kind. The school item inherits it, so the children of a school
        /// node use its IsCollapsedTurmaDisc.
        /// </summary>
        public MsgPessoalFiltroUsuarioTurmaDiscItem() : base(TypeItem.TurmaDisciplina)
        {
        }
    }

    /// <summary>Item de aluno do filtro de destinatários.</summary>
    public class MsgPessoalFiltroUsuarioAlunoItem : MsgPessoalFiltroUsuarioItem
    {
        public MsgPessoalFiltroUsuarioAlunoItem() : base(TypeItem.Aluno)
        {
        }
    }

    /// <summary>Item de responsável do filtro de destinatários.</summary>
    public class MsgPessoalFiltroUsuarioResponsavelItem : MsgPessoalFiltroUsuarioItem
    {
        public MsgPessoalFiltroUsuarioResponsavelItem() : base(TypeItem.Responsavel)
        {
        }
    }

    /// <summary>Primeiro item (escola) da lista do filtro de destinatários.</summary>
    public class MsgPessoalFiltroEscolaItem : MsgPessoalFiltroUsuarioTurmaDiscItem
    {
    }
}

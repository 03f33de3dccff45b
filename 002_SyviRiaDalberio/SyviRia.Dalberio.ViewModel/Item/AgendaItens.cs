/*
 * Holds the bindable items of the agenda screens: an agenda with its events, each event with its
 * answer actions, one action subclass per value type, and the teacher-side student and class
 * items. Every class derives from SOLRITRANotifyObject. Properties the views toggle or refill
 * raise PropertyChanged on set, while ids and texts are plain auto-properties, so changing them
 * after binding does not refresh the view. Nesting runs AgendaItem → AgendaEventoItem →
 * AgendaAcaoBaseItem, and AgendaTurmaItem → AgendaAlunoItem.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel.Item
{
    /// <summary>
    /// Agenda (turma/disciplina) do aluno selecionado, com os eventos do dia
    /// </summary>
    public class AgendaItem : SOLRITRANotifyObject
    {
        /// <summary>
        /// Null until assigned, so bindings and loops must handle a missing list. Replacing the
        /// collection raises EventosAgenda; adding or removing items relies on the collection's own
        /// CollectionChanged.
        /// </summary>
        private ObservableCollection<AgendaEventoItem> _eventosAgenda;
        private bool _isSelected;
        /// <summary>
        /// Starts true, so a new agenda has IsVisibleCollapse set until a caller clears it.
        /// </summary>
        private bool _isVisibleCollapse = true;
        private bool _isRefresh;

        public int Id { get; set; }
        public string Titulo { get; set; }
        public string SubTitulo { get; set; }
        public AgendaParametersDTO AgendaParametersDTO { get; set; }

        /// <summary>Busca a próxima página de respostas (definido por quem monta o item).</summary>
        public ICommand LoadMoreCommand { get; set; }

        public ObservableCollection<AgendaEventoItem> EventosAgenda
        {
            get => _eventosAgenda;
            // Like every setter in this file, it raises the notification on each set, even when
            // the same value is assigned again, because there is no equality check.
            set { _eventosAgenda = value; RaisePropertyChanged(nameof(EventosAgenda)); }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; RaisePropertyChanged(nameof(IsSelected)); }
        }

        public bool IsVisibleCollapse
        {
            get => _isVisibleCollapse;
            set { _isVisibleCollapse = value; RaisePropertyChanged(nameof(IsVisibleCollapse)); }
        }

        public bool IsRefresh
        {
            get => _isRefresh;
            set { _isRefresh = value; RaisePropertyChanged(nameof(IsRefresh)); }
        }
    }

    /// <summary>
    /// Evento da agenda com as suas ações
    /// </summary>
    public class AgendaEventoItem : SOLRITRANotifyObject
    {
        /// <summary>
        /// Also null until assigned, like the agenda's event list.
        /// </summary>
        private ObservableCollection<AgendaAcaoBaseItem> _acoesEventoAgenda;
        private bool _isChecked;
        private bool _isCollapsed;
        private bool _isRunning;
        /// <summary>
        /// The image and its visibility flag are independent: setting EventImage does not change
        /// EventImageVisible, so both must be set.
        /// </summary>
        private byte[] _eventImage;
        private bool _eventImageVisible;

        public int CompanyCode { get; set; }
        public int ScheduleCode { get; set; }
        public string ScheduleDescription { get; set; }
        public int EventCode { get; set; }
        public string Titulo { get; set; }
        public string Descricao { get; set; }
        public string Destiny { get; set; }
        /// <summary>
        /// Held as a string, so any date comparison needs the caller to parse it.
        /// </summary>
        public string ExpirationTime { get; set; }
        /// <summary>
        /// A plain flag: nothing in this class sets it, including when AcoesEventoAgenda is
        /// replaced; whoever edits the actions must set it.
        /// </summary>
        public bool AcoesEventoAgendaChanged { get; set; }

        public ObservableCollection<AgendaAcaoBaseItem> AcoesEventoAgenda
        {
            get => _acoesEventoAgenda;
            set { _acoesEventoAgenda = value; RaisePropertyChanged(nameof(AcoesEventoAgenda)); }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set { _isChecked = value; RaisePropertyChanged(nameof(IsChecked)); }
        }

        public bool IsCollapsed
        {
            get => _isCollapsed;
            set { _isCollapsed = value; RaisePropertyChanged(nameof(IsCollapsed)); }
        }

        public bool IsRunning
        {
            get => _isRunning;
            set { _isRunning = value; RaisePropertyChanged(nameof(IsRunning)); }
        }

        public byte[] EventImage
        {
            get => _eventImage;
            set { _eventImage = value; RaisePropertyChanged(nameof(EventImage)); }
        }

        public bool EventImageVisible
        {
            get => _eventImageVisible;
            set { _eventImageVisible = value; RaisePropertyChanged(nameof(EventImageVisible)); }
        }
    }

    /// <summary>
    /// Ação (campo de resposta) de um evento da agenda
    /// </summary>
    public class AgendaAcaoBaseItem : SOLRITRANotifyObject
    {
        /// <summary>
        /// A new action starts enabled, with IsReadOnly, Liberada, Lida and TooltipIsVisible all
        /// false.
        /// </summary>
        private bool _isEnabled = true;
        private bool _isReadOnly;
        private bool _tooltipIsVisible;
        private bool _liberada;
        private bool _lida;

        public int Codigo { get; set; }
        public int CodigoResposta { get; set; }
        public string Titulo { get; set; }
        public string Descricao { get; set; }
        public bool DescricaoVisivel { get; set; }
        public bool Obrigatorio { get; set; }
        /// <summary>
        /// Kept separately from the runtime subclass, so the two match only if whoever builds the
        /// item sets them together.
        /// </summary>
        public AgendaTipoAcao TipoAcaoEvento { get; set; }

        public bool Liberada
        {
            get => _liberada;
            set { _liberada = value; RaisePropertyChanged(nameof(Liberada)); }
        }

        public bool Lida
        {
            get => _lida;
            set { _lida = value; RaisePropertyChanged(nameof(Lida)); }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { _isEnabled = value; RaisePropertyChanged(nameof(IsEnabled)); }
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set { _isReadOnly = value; RaisePropertyChanged(nameof(IsReadOnly)); }
        }

        public bool TooltipIsVisible
        {
            get => _tooltipIsVisible;
            set { _tooltipIsVisible = value; RaisePropertyChanged(nameof(TooltipIsVisible)); }
        }
    }

    /// <summary>
    /// The subclasses differ only in the value field they add, so readers of an answer must check
    /// the runtime type or TipoAcaoEvento to know which field holds it.
    /// </summary>
    public class AgendaAcaoTextoCurtoItem : AgendaAcaoBaseItem
    {
        private string _textoCurto;

        public string TextoCurto
        {
            get => _textoCurto;
            set { _textoCurto = value; RaisePropertyChanged(nameof(TextoCurto)); }
        }
    }

    public class AgendaAcaoTextoLongoItem : AgendaAcaoBaseItem
    {
        private string _textoLongo;

        public string TextoLongo
        {
            get => _textoLongo;
            set { _textoLongo = value; RaisePropertyChanged(nameof(TextoLongo)); }
        }
    }

    public class AgendaAcaoDataItem : AgendaAcaoBaseItem
    {
        /// <summary>
        /// Defaults to DateTime.MinValue until set; the hour item below defaults to TimeSpan.Zero.
        /// </summary>
        private DateTime _data;

        public DateTime Data
        {
            get => _data;
            set { _data = value; RaisePropertyChanged(nameof(Data)); }
        }
    }

    public class AgendaAcaoHoraItem : AgendaAcaoBaseItem
    {
        private TimeSpan _hora;

        public TimeSpan Hora
        {
            get => _hora;
            set { _hora = value; RaisePropertyChanged(nameof(Hora)); }
        }
    }

    public class AgendaAcaoNumeroItem : AgendaAcaoBaseItem
    {
        /// <summary>
        /// Stored as a string, so the value must be parsed before it can be used as a number.
        /// </summary>
        private string _numero;

        public string Numero
        {
            get => _numero;
            set { _numero = value; RaisePropertyChanged(nameof(Numero)); }
        }
    }

    public class AgendaAcaoEmoticonItem : AgendaAcaoBaseItem
    {
        /// <summary>
        /// Holds the enum's zero value until set.
        /// </summary>
        private AgendaEmoticon _emoticon;

        /// <summary>
        /// Nothing here links the three commands to Emoticon; they are supplied from outside and
        /// must set Emoticon themselves for the view to update.
        /// </summary>
        public ICommand EmoticonHappyCommand { get; set; }
        public ICommand EmoticonNeutralCommand { get; set; }
        public ICommand EmoticonSadCommand { get; set; }

        public AgendaEmoticon Emoticon
        {
            get => _emoticon;
            set { _emoticon = value; RaisePropertyChanged(nameof(Emoticon)); }
        }
    }

    public class AgendaAcaoSimNaoItem : AgendaAcaoBaseItem
    {
        /// <summary>
        /// A single bool, so false covers both "no" and "not answered yet"; the item alone cannot
        /// tell them apart.
        /// </summary>
        private bool _isSelectedYes;

        public ICommand SelectedYesCommand { get; set; }
        public ICommand SelectedNoCommand { get; set; }

        public bool IsSelectedYes
        {
            get => _isSelectedYes;
            set { _isSelectedYes = value; RaisePropertyChanged(nameof(IsSelectedYes)); }
        }
    }

    /// <summary>
    /// Aluno da turma na agenda do professor (com foto e aviso de recado não lido)
    /// </summary>
    public class AgendaAlunoItem : SOLRITRANotifyObject, IFotoAluno
    {
        /// <summary>
        /// These flags are independent of AgendaTurmaItem's own IsChecked; nothing in either class
        /// copies one to the other.
        /// </summary>
        private bool _isChecked;
        private bool _isRunning;
        private byte[] _imagem;
        private bool _alertaRecadoIsVisible;

        public int CodColigada { get; set; }
        public string RA { get; set; }
        public string Nome { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set { _isChecked = value; RaisePropertyChanged(nameof(IsChecked)); }
        }

        public bool IsRunning
        {
            get => _isRunning;
            set { _isRunning = value; RaisePropertyChanged(nameof(IsRunning)); }
        }

        public byte[] Imagem
        {
            get => _imagem;
            set { _imagem = value; RaisePropertyChanged(nameof(Imagem)); }
        }

        public bool AlertaRecadoIsVisible
        {
            get => _alertaRecadoIsVisible;
            set { _alertaRecadoIsVisible = value; RaisePropertyChanged(nameof(AlertaRecadoIsVisible)); }
        }
    }

    /// <summary>
    /// Turma (agenda) do professor com os seus alunos
    /// </summary>
    public class AgendaTurmaItem : SOLRITRANotifyObject
    {
        private bool _isChecked;
        private bool _isCollapsed;

        public AgendaParametersDTO AgendaParametersDTO { get; set; }
        public string NomeAgenda { get; set; }
        /// <summary>
        /// NomeAgenda and Disciplina feed the computed Nome. A blank Disciplina, or one equal to
        /// NomeAgenda (exact, case-sensitive), yields NomeAgenda; a blank NomeAgenda yields
        /// Disciplina; otherwise the two are joined. For example, "5A" and "Math" give "5A - Math",
        /// while "5A" and " " give "5A". Nome raises no change notification of its own.
        /// </summary>
        public string Disciplina { get; set; }

        /// <summary>Nome mostrado no filtro do professor: a agenda (e a disciplina, quando houver).</summary>
        public string Nome => string.IsNullOrWhiteSpace(Disciplina) || Disciplina == NomeAgenda
            ? NomeAgenda
            : (string.IsNullOrWhiteSpace(NomeAgenda) ? Disciplina : $"{NomeAgenda} - {Disciplina}");

        /// <summary>
        /// Starts as an empty collection, so it is never null on a new item. Its setter is plain,
        /// so replacing the collection notifies nobody, while adding students raises
        /// CollectionChanged.
        /// </summary>
        public ObservableCollection<AgendaAlunoItem> Alunos { get; set; } = new ObservableCollection<AgendaAlunoItem>();

        public bool IsChecked
        {
            get => _isChecked;
            set { _isChecked = value; RaisePropertyChanged(nameof(IsChecked)); }
        }

        public bool IsCollapsed
        {
            get => _isCollapsed;
            set { _isCollapsed = value; RaisePropertyChanged(nameof(IsCollapsed)); }
        }
    }
}

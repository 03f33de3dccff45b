/*
 * Named glyph strings, each a single escaped character. The codes run one after another in the
 * alphabetical order of the names. They show the intended icons only in a control whose FontFamily
 * is the icon font.
 */
namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Glifos da fonte de ícones (<see cref="Utils.SOLRITRAFont.DefaultIconFontFamily"/>).
    /// </summary>
    public static class SOLRITRALabelIcons
    {
        /// <summary>
        /// Being const, these strings are compiled into the code that uses them, so changing a code
        /// means rebuilding those callers as well.
        /// </summary>
        public const string Academico = "\ue900";
        public const string Alerta = "\ue901";
        public const string Attachment = "\ue902";
        public const string Calendario = "\ue903";
        public const string CalendarioAdicionar = "\ue904";
        public const string Camera = "\ue905";
        public const string Cancelar = "\ue906";
        public const string Check = "\ue907";
        public const string CheckBox = "\ue908";
        public const string CheckCircular = "\ue909";
        public const string ChevronDown = "\ue90a";
        public const string ChevronRight = "\ue90b";
        public const string ChevronUp = "\ue90c";
        public const string CirculoAlerta = "\ue90d";
        public const string Compartilhar = "\ue90e";
        public const string Configuracoes = "\ue90f";
        public const string Confirmar = "\ue910";
        public const string DownloadCloud = "\ue911";
        public const string Excluir = "\ue912";
        public const string Executar = "\ue913";
        public const string FileCopy = "\ue914";
        public const string Filtro = "\ue915";
        public const string Financeiro = "\ue916";
        public const string MsgPessoal = "\ue917";
        public const string Notificacao = "\ue918";
        public const string PagamentoAutomatico = "\ue919";
        public const string PasswordLogin = "\ue91a";
        public const string PlusCircle = "\ue91b";
        public const string QRCode = "\ue91c";
        public const string SendMessage = "\ue91d";
        public const string TrashBin = "\ue91e";
        public const string UnCheckBox = "\ue91f";
        public const string UserLogin = "\ue920";
        public const string Users = "\ue921";
        /// <summary>
        /// The last code in the run; a glyph added to the font would take the next code after this
        /// one.
        /// </summary>
        public const string Visualizar = "\ue922";
    }
}

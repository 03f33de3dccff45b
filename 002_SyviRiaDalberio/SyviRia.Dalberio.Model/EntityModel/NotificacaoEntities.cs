/*
 * Defines the SQLite-net row types for the notification store: categories, messages, images, poll
 * answers, message-to-calendar-event links and attachments. Each type's primary key is a local
 * auto-increment _id. Fields that point to other records, such as IdCategoria, IdImagem, IdAnexo
 * and IdMensagemComum, are strings rather than integers matching _id. CategoriaNotif,
 * MensagemNotif, ImagemNotif and RespostaEnqueteNotif also carry CreatedAt, UpdatedAt and Deleted.
 * Members marked [Ignore] get no column. NotificationAttachment also raises PropertyChanged, so
 * bound views refresh when its download state, preview or local path change.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using SQLite;
using SyviRia.Dalberio.Model.EntityModel.Interface;

namespace SyviRia.Dalberio.Model.EntityModel
{
    public class CategoriaNotif : ICategoriaNotif
    {
        /// <summary>
        /// AutoIncrement lets SQLite assign _id on insert, so new objects are inserted with _id
        /// left at 0 and read it back afterwards.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        /// <summary>
        /// The index on the string Id keeps queries that filter by Id from scanning the whole
        /// table.
        /// </summary>
        [Indexed]
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string IdCategoria { get; set; }
        public string NomeCategoria { get; set; }
        public string CorCategoria { get; set; }
        /// <summary>
        /// A byte[] property is mapped to a BLOB column, so the picture bytes are stored inline in
        /// each category row.
        /// </summary>
        public byte[] Imagem { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }

        /// <summary>
        /// Total de notificações da categoria (calculado na consulta, não gravado).
        /// </summary>
        [Ignore]
        public int TotalMensagens { get; set; }
    }

    public class MensagemNotif : IMensagemNotif
    {
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        [Indexed]
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string CodUsuario { get; set; }
        public string IdCategoria { get; set; }
        public string IdImagem { get; set; }
        public string IdAnexo { get; set; }
        public string IdMensagemComum { get; set; }
        public string Assunto { get; set; }
        public string Texto { get; set; }
        public string TextoPush { get; set; }
        public DateTimeOffset DataEnvioMensagem { get; set; }
        public DateTimeOffset? DataExpiracao { get; set; }
        public bool MensagemLida { get; set; }
        public string LinkAcao { get; set; }
        public string LinkAcaoLabel { get; set; }
        public string LinkAcaoIconText { get; set; }
        public string TipoNotificacao { get; set; }
        public string OpcoesVotacaoEnquete { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class ImagemNotif : IImagemNotif
    {
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        [Indexed]
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string IdImagem { get; set; }
        public byte[] Imagem { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class RespostaEnqueteNotif : IRespostaEnqueteNotif
    {
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        public string Id { get; set; }
        public string IdMensagemOrigem { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string CodUsuario { get; set; }
        public string Resposta { get; set; }
        public DateTime DataEnvioMensagem { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class EventoMensagem : IEventoMensagem
    {
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        public string IdMensagemIndividual { get; set; }
        public string IdEventoCalendario { get; set; }
    }

    public class NotificationAttachment : INotificationAttachment
    {
        /// <summary>
        /// These backing fields exist because each setter below must raise PropertyChanged after
        /// storing the value.
        /// </summary>
        private string _localPath;
        private byte[] _preview;
        private bool _isDownloading;

        public event PropertyChangedEventHandler PropertyChanged;

        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        public string IdMensagemComum { get; set; }
        public string IdAnexo { get; set; }
        public int IdArquivo { get; set; }
        public string Nome { get; set; }
        public string MimeType { get; set; }
        public string Tamanho { get; set; }
        public bool IsFirstItem { get; set; }

        public string LocalPath
        {
            get => _localPath;
            // IsSaved is computed from LocalPath and has no setter of its own, so the LocalPath
            // setter must also announce IsSaved, or bindings to IsSaved would go stale.
            set { _localPath = value; OnPropertyChanged(); OnPropertyChanged(nameof(IsSaved)); }
        }

        public byte[] Preview
        {
            get => _preview;
            set { _preview = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// IsDownloading is [Ignore], so it is screen-only state and reads false on any attachment
        /// freshly loaded from the database.
        /// </summary>
        [Ignore]
        public bool IsDownloading
        {
            get => _isDownloading;
            set { _isDownloading = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// A null or empty LocalPath counts as not saved, so clearing the path is enough to mark
        /// the file as not downloaded.
        /// </summary>
        [Ignore]
        public bool IsSaved => !string.IsNullOrEmpty(LocalPath);
        /// <summary>
        /// The MIME prefix and the file extension are tested independently. For example, with
        /// MimeType null and Nome "foto.JPG", Tipo is false but Extensao yields ".jpg", so IsImage
        /// is true. IsDoc, IsPlanilha and IsPPT look only at the extension.
        /// </summary>
        [Ignore]
        public bool IsImage => Tipo("image/") || Extensao(".png", ".jpg", ".jpeg", ".gif", ".bmp");
        [Ignore]
        public bool IsDoc => Extensao(".doc", ".docx", ".odt", ".rtf");
        [Ignore]
        public bool IsPDF => Tipo("application/pdf") || Extensao(".pdf");
        [Ignore]
        public bool IsPlanilha => Extensao(".xls", ".xlsx", ".ods", ".csv");
        [Ignore]
        public bool IsVideo => Tipo("video/") || Extensao(".mp4", ".avi", ".mov", ".wmv", ".mkv");
        [Ignore]
        public bool IsText => Tipo("text/plain") || Extensao(".txt");
        [Ignore]
        public bool IsPPT => Extensao(".ppt", ".pptx", ".odp");

        /// <summary>
        /// A null MimeType gives false. The prefix test ignores case, so "Image/PNG" matches
        /// "image/", and "text/plain; charset=utf-8" matches "text/plain".
        /// </summary>
        private bool Tipo(string prefixo) => MimeType != null && MimeType.StartsWith(prefixo, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Path.GetExtension keeps only the last extension with its dot: "a.tar.gz" gives ".gz",
        /// and a name without a dot gives "", which matches nothing. Lower-casing the input only
        /// works because every list passed in is lower-case and starts with a dot.
        /// </summary>
        private bool Extensao(params string[] extensoes) =>
            Array.IndexOf(extensoes, Path.GetExtension(Nome ?? string.Empty).ToLowerInvariant()) >= 0;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when none is passed. With no
        /// subscribers, the null-conditional call does nothing.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

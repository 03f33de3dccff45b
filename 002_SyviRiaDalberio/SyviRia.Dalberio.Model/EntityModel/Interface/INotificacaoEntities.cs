/*
 * Declares the notification data kept on the device: categories, messages, images, poll answers,
 * calendar events created from messages, and attachments. Most of these records are scoped by
 * CodInstituicao, CodColigada and CodFilial. They point to each other through string ids
 * (IdCategoria, IdImagem, IdAnexo, IdMensagemComum, IdMensagemOrigem) rather than object
 * references, so a lookup needs a query on the matching id. Messages, images and poll answers also
 * carry CreatedAt, UpdatedAt and Deleted. Deleted can mark a record as removed while the record
 * itself stays.
 */
using System;
using System.ComponentModel;

namespace SyviRia.Dalberio.Model.EntityModel.Interface
{
    public interface ICategoriaNotif
    {
        int _id { get; set; }
        string Id { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string NivelEnsino { get; set; }
        /// <summary>
        /// IMensagemNotif.IdCategoria has the same name and type, which is how a message can be
        /// matched to its category.
        /// </summary>
        string IdCategoria { get; set; }
        string NomeCategoria { get; set; }
        string CorCategoria { get; set; }
        byte[] Imagem { get; set; }
        /// <summary>
        /// A settable count, not computed from the messages, so whoever changes the messages must
        /// update it as well.
        /// </summary>
        int TotalMensagens { get; set; }
    }

    public interface IMensagemNotif
    {
        int _id { get; set; }
        string Id { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string NivelEnsino { get; set; }
        string CodUsuario { get; set; }
        string IdCategoria { get; set; }
        string IdImagem { get; set; }
        string IdAnexo { get; set; }
        string IdMensagemComum { get; set; }
        string Assunto { get; set; }
        string Texto { get; set; }
        string TextoPush { get; set; }
        /// <summary>
        /// DateTimeOffset here, but DateTime in IRespostaEnqueteNotif. Copying this value into a
        /// poll answer means converting it, and DateTime drops the offset.
        /// </summary>
        DateTimeOffset DataEnvioMensagem { get; set; }
        /// <summary>
        /// Nullable, so a message can have no expiry at all.
        /// </summary>
        DateTimeOffset? DataExpiracao { get; set; }
        bool MensagemLida { get; set; }
        string LinkAcao { get; set; }
        string LinkAcaoLabel { get; set; }
        string LinkAcaoIconText { get; set; }
        string TipoNotificacao { get; set; }
        /// <summary>
        /// The poll options are held in one string, so any list format is up to the code that
        /// writes and reads it.
        /// </summary>
        string OpcoesVotacaoEnquete { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        bool Deleted { get; set; }
    }

    public interface IImagemNotif
    {
        int _id { get; set; }
        string Id { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string IdImagem { get; set; }
        byte[] Imagem { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        bool Deleted { get; set; }
    }

    public interface IRespostaEnqueteNotif
    {
        int _id { get; set; }
        string Id { get; set; }
        /// <summary>
        /// Links the answer to the message it responds to, through a string id.
        /// </summary>
        string IdMensagemOrigem { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string NivelEnsino { get; set; }
        string CodUsuario { get; set; }
        string Resposta { get; set; }
        DateTime DataEnvioMensagem { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        bool Deleted { get; set; }
    }

    /// <summary>
    /// Evento do calendário do aparelho criado a partir de uma notificação.
    /// </summary>
    public interface IEventoMensagem
    {
        int _id { get; set; }
        /// <summary>
        /// Together with IdEventoCalendario, this pairs a message with the device calendar event
        /// created from it, so the event can be found again from the message.
        /// </summary>
        string IdMensagemIndividual { get; set; }
        string IdEventoCalendario { get; set; }
    }

    /// <summary>
    /// Arquivo anexo de uma notificação, baixado ou não para o aparelho.
    /// </summary>
    public interface INotificationAttachment : INotifyPropertyChanged
    {
        /// <summary>
        /// Extends INotifyPropertyChanged, so implementations are expected to raise change events
        /// as LocalPath or IsDownloading changes and bound views refresh.
        /// </summary>
        int _id { get; set; }
        string IdMensagemComum { get; set; }
        string IdAnexo { get; set; }
        int IdArquivo { get; set; }
        string Nome { get; set; }
        string MimeType { get; set; }
        string Tamanho { get; set; }
        string LocalPath { get; set; }
        byte[] Preview { get; set; }
        bool IsDownloading { get; set; }
        bool IsFirstItem { get; set; }
        /// <summary>
        /// IsSaved and the Is* type flags are get-only; each implementation derives them from its
        /// own data.
        /// </summary>
        bool IsSaved { get; }
        bool IsImage { get; }
        bool IsDoc { get; }
        bool IsPDF { get; }
        bool IsPlanilha { get; }
        bool IsVideo { get; }
        bool IsText { get; }
        bool IsPPT { get; }
    }
}

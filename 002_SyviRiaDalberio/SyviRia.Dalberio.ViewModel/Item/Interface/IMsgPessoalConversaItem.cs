/*
 * Describes one entry in a message thread: ids, text fields, two DateTime values, sender code and
 * image, read and selection flags, recipients and attachments. Get-only flags such as
 * IsMensagemDeEntrada, IsComunicado and the three HasAttachment checks are left for the
 * implementer to compute. ViewModelConversa links each item back to its
 * IMsgPessoalConversaViewModel, and DestinatarioCommand and DownloadFilesCommand are read-only.
 */
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel.Item.Interface
{
    public interface IMsgPessoalConversaItem
    {
        int IdMsgPessoal { get; set; }
        int UserMessageId { get; set; }
        string Assunto { get; set; }
        string Mensagem { get; set; }
        /// <summary>
        /// DataEnvio and DataHora are separate DateTime values, and nothing here keeps them equal.
        /// </summary>
        DateTime DataEnvio { get; set; }
        bool MensagemLida { get; set; }
        string CodUsrEnvio { get; set; }
        string CodUsrLogado { get; set; }
        /// <summary>
        /// Get-only, so implementers compute them, and the contract does not say whether both can
        /// be true at once.
        /// </summary>
        bool IsMensagemDeEntrada { get; }
        bool IsMensagemDeSaida { get; }
        bool IsDownload { get; set; }
        byte[] ImagemUsrEnvio { get; set; }
        bool IsSelected { get; set; }
        string BackgroundColor { get; set; }
        int TotalDestinatario { get; set; }
        DateTime DataHora { get; set; }
        bool IsComunicado { get; }
        string MensagemHelp { get; set; }
        ICommand DestinatarioCommand { get; }
        /// <summary>
        /// An array here but a List for Arquivos, so this array keeps its length once assigned
        /// while the attachment list can grow in place.
        /// </summary>
        IMsgDestinatario[] Destinatarios { get; set; }
        List<IMsgPessoalAttachment> Arquivos { get; set; }
        ICommand DownloadFilesCommand { get; }
        /// <summary>
        /// These three overlapping get-only flags have no stated relation in the contract, so an
        /// implementer must keep them consistent.
        /// </summary>
        bool HasAttachmentAndMessage { get; }
        bool HasAttachmentAndMessageOrOnlyMessage { get; }
        bool HasAttachmentOrMessage { get; }

        IMsgPessoalConversaViewModel ViewModelConversa { get; set; }
    }
}

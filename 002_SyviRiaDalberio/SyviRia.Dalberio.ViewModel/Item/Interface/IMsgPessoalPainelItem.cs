/*
 * Describes one panel entry: user code, Nome, image bytes, a DateTime, unread count, message id,
 * text fields, recipient total, selection and read flags, a BackgroundColor string, a settable
 * SelectedItem command and a SalaAtendimentoDTO.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using System;
using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel.Item.Interface
{
    public interface IMsgPessoalPainelItem
    {
        string CodUsuario { get; set; }
        string Nome { get; set; }
        byte[] Imagem { get; set; }
        DateTime DataHora { get; set; }
        int TotalMsgNaoLida { get; set; }
        int IdMsgPessoal { get; set; }
        string Assunto { get; set; }
        string Mensagem { get; set; }
        int TotalDestinatario { get; set; }
        /// <summary>
        /// Get-only beside the settable TotalMsgNaoLida count, and the contract leaves how it
        /// follows that count to the implementer.
        /// </summary>
        bool IsTotalMsgNaoLida { get; }
        bool IsSeleted { get; set; }
        string BackgroundColor { get; set; }
        bool MensagemLida { get; set; }
        /// <summary>
        /// A settable ICommand, unlike the get-only commands in the other item contracts, so the
        /// owner can assign it per item.
        /// </summary>
        ICommand SelectedItem { get; set; }
        SalaAtendimentoDTO SalaAtendimento { get; set; }
    }
}

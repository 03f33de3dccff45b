/*
 * Data shapes for personal messaging and service rooms. IMsgPermissoes exposes read-only flags for
 * which sender and recipient pairs may exchange messages and files, plus the attachment-extension
 * and upload-size limits as text. MsgPermissoes implements it with setters and static JSON
 * conversion through SOLRITRAJsonHelper. Panel, conversation, sent-notice and recipient types
 * cover personal messages. The service-room types carry rooms, panels, messages with attachments,
 * read and delete status batches, and hub messages, several wrapped in Itens* classes with items
 * and hasNext. The same code is an int in some types and a string in others, so callers convert
 * between them.
 */
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;

namespace SyviRia.Dalberio.Model.DTO
{
    #region Permissões

    /// <summary>
    /// Get-only view, so consumers read permissions without changing them. MsgPermissoes adds the
    /// setters.
    /// </summary>
    public interface IMsgPermissoes
    {
        bool IsMensagensPessoais { get; }
        bool IsProfToAluno { get; }
        bool IsProfToPais { get; }
        bool IsProfToRespAcad { get; }
        bool IsProfToRespFin { get; }
        bool IsAlunoToAluno { get; }
        bool IsAlunoToProf { get; }
        bool IsPaisToProf { get; }
        bool IsRespAcadToProf { get; }
        bool IsRespFinToProf { get; }
        /// <summary>
        /// Each *Arquivo flag pairs with a message flag above for sending files. The two sets are
        /// independent bools, so a role may be allowed text but not files, or the reverse.
        /// </summary>
        bool IsProfToAlunoArquivo { get; }
        bool IsProfToPaisArquivo { get; }
        bool IsProfToRespAcadArquivo { get; }
        bool IsProfToRespFinArquivo { get; }
        bool IsAlunoToAlunoArquivo { get; }
        bool IsAlunoToProfArquivo { get; }
        bool IsPaisToProfArquivo { get; }
        bool IsRespAcadToProfArquivo { get; }
        bool IsRespFinToProfArquivo { get; }
        /// <summary>
        /// Flags for sending messages, and below them files, to a service room, split by the
        /// sender's role.
        /// </summary>
        bool IsEnviarMensagemAlunoParaSalaAtendimento { get; }
        bool IsEnviarMensagemRespAcadParaSalaAtendimento { get; }
        bool IsEnviarMensagemRespFinParaSalaAtendimento { get; }
        bool IsEnviarArquivoAlunoParaSalaAtendimento { get; }
        bool IsEnviarArquivoRespAcadParaSalaAtendimento { get; }
        bool IsEnviarArquivoRespFinParaSalaAtendimento { get; }
        /// <summary>
        /// Allowed extensions and maximum upload size arrive as strings; parsing them into a list
        /// or a number is left to callers.
        /// </summary>
        string PermissedAttachmentExtensions { get; }
        string TamanhoMaximoUploadsMsg { get; }
    }

    /// <summary>
    /// Permissões de mensagens pessoais (Mensagens/Permissoes)
    /// </summary>
    public class MsgPermissoes : IMsgPermissoes
    {
        /// <summary>
        /// Settable counterpart of IMsgPermissoes; every flag reads false until set.
        /// </summary>
        public bool IsMensagensPessoais { get; set; }
        public bool IsProfToAluno { get; set; }
        public bool IsProfToPais { get; set; }
        public bool IsProfToRespAcad { get; set; }
        public bool IsProfToRespFin { get; set; }
        public bool IsAlunoToAluno { get; set; }
        public bool IsAlunoToProf { get; set; }
        public bool IsPaisToProf { get; set; }
        public bool IsRespAcadToProf { get; set; }
        public bool IsRespFinToProf { get; set; }
        public bool IsProfToAlunoArquivo { get; set; }
        public bool IsProfToPaisArquivo { get; set; }
        public bool IsProfToRespAcadArquivo { get; set; }
        public bool IsProfToRespFinArquivo { get; set; }
        public bool IsAlunoToAlunoArquivo { get; set; }
        public bool IsAlunoToProfArquivo { get; set; }
        public bool IsPaisToProfArquivo { get; set; }
        public bool IsRespAcadToProfArquivo { get; set; }
        public bool IsRespFinToProfArquivo { get; set; }
        public bool IsEnviarMensagemAlunoParaSalaAtendimento { get; set; }
        public bool IsEnviarMensagemRespAcadParaSalaAtendimento { get; set; }
        public bool IsEnviarMensagemRespFinParaSalaAtendimento { get; set; }
        public bool IsEnviarArquivoAlunoParaSalaAtendimento { get; set; }
        public bool IsEnviarArquivoRespAcadParaSalaAtendimento { get; set; }
        public bool IsEnviarArquivoRespFinParaSalaAtendimento { get; set; }
        public string PermissedAttachmentExtensions { get; set; }
        public string TamanhoMaximoUploadsMsg { get; set; }

        /// <summary>
        /// Parses into the concrete class and returns it typed as the interface, so callers get the
        /// read-only view.
        /// </summary>
        public static IMsgPermissoes JsonToObject(string json) => SOLRITRAJsonHelper<MsgPermissoes>.JsonToObject(json);

        /// <summary>
        /// Takes the concrete type, so a holder of IMsgPermissoes must cast before serialising.
        /// </summary>
        public static string ObjectToJson(MsgPermissoes permissoes) => SOLRITRAJsonHelper<MsgPermissoes>.ObjectToJson(permissoes);
    }

    #endregion

    #region Mensagens pessoais

    /// <summary>
    /// Item do painel de mensagens (Mensagens/Paineis e Mensagens/Comunicados)
    /// </summary>
    public class MsgPessoalPainel
    {
        public int IdMsgPessoal { get; set; }
        public string CodUsuario { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// The sender's image is held as raw bytes.
        /// </summary>
        public byte[] Imagem { get; set; }
        public string Assunto { get; set; }
        public string Mensagem { get; set; }
        public DateTime DataHora { get; set; }
        /// <summary>
        /// Recipient count and unread count are plain ints and read 0 when absent.
        /// </summary>
        public int TotalDestinatario { get; set; }
        public int TotalMsgNaoLida { get; set; }
        public bool MensagemLida { get; set; }
    }

    /// <summary>
    /// Mensagem de uma conversa (Mensagens/MensagemConversa)
    /// </summary>
    public class MsgPessoalConversa
    {
        public int IdMsgPessoal { get; set; }
        public string Assunto { get; set; }
        public string Mensagem { get; set; }
        public DateTime DataEnvio { get; set; }
        public bool MensagemLida { get; set; }
        public string CodUsrEnvio { get; set; }
        public string CodUsrDestino { get; set; }
        /// <summary>
        /// File list for the message; it has no initializer, so it stays null unless set.
        /// </summary>
        public List<MsgPessoalAttachment> Arquivos { get; set; }
    }

    /// <summary>
    /// Comunicado enviado (Mensagens/Comunicados)
    /// </summary>
    public class MsgPessoalComunicado
    {
        public int IdMsgPessoal { get; set; }
        public string Assunto { get; set; }
        public int TotalDestinatario { get; set; }
        public DateTime DataHora { get; set; }
        public string Mensagem { get; set; }
        /// <summary>
        /// Recipients are an array here, while attachments use a List.
        /// </summary>
        public MsgDestinatario[] Destinatarios { get; set; }
        public List<MsgPessoalAttachment> Arquivos { get; set; }
    }

    /// <summary>
    /// Implements IMsgDestinatario with settable properties, including each recipient's read flag.
    /// </summary>
    public class MsgDestinatario : IMsgDestinatario
    {
        public string CodUsuario { get; set; }
        public string Nome { get; set; }
        public byte[] Imagem { get; set; }
        public bool MensagemLida { get; set; }
    }

    /// <summary>
    /// Retorno do envio (Mensagens/SalvaMsg)
    /// </summary>
    public class MsgRetornoEnvio
    {
        public int IdMsgPessoal { get; set; }
        /// <summary>
        /// Ids of the saved message and its attachments, plus the recipient codes. They are
        /// separate arrays, and nothing pairs their entries.
        /// </summary>
        public int[] IdMsgPessoalAnexo { get; set; }
        public string[] CodUsrDestino { get; set; }
    }

    public class EduMsgRegistrosAfetados
    {
        public int RegistrosAfetados { get; set; }
    }

    /// <summary>
    /// Same name-and-bytes pair as AttachmentDTO, with a local path and an image flag added.
    /// </summary>
    public class EduMsgAnexoDTO
    {
        public string NomeArquivo { get; set; }
        public byte[] Arquivo { get; set; }
        public string LocalPath { get; set; }
        public bool IsImage { get; set; }
    }

    public class AttachmentDTO
    {
        public string NomeArquivo { get; set; }
        public byte[] Arquivo { get; set; }
    }

    /// <summary>
    /// Dados da notificação (push) de mensagem pessoal
    /// </summary>
    public class NotificationMsgPessoalDTO
    {
        /// <summary>
        /// Nullable id, so a push without one keeps null rather than 0.
        /// </summary>
        public int? IdMsgPessoal { get; set; }
        public string CodUsrEnvio { get; set; }
        public string NomeUsrEnvio { get; set; }
        public string CodUsrDestino { get; set; }
        /// <summary>
        /// Tells a service-room conversation apart from a personal one.
        /// </summary>
        public bool ConversaSalaAtendimento { get; set; }
        /// <summary>
        /// Codes are strings here, unlike the int codes in MsgTurmaDiscProfessorDTO.
        /// </summary>
        public string CodColigada { get; set; }
        public string CodFilial { get; set; }
        public string CodTipoCurso { get; set; }
        public string Guid { get; set; }
        public string Mensagem { get; set; }
        /// <summary>
        /// Only flags that an attachment exists; no file data travels in this type.
        /// </summary>
        public bool Anexo { get; set; }
    }

    /// <summary>
    /// Turma/disciplina do professor do aluno (base local de usuários)
    /// </summary>
    public class MsgTurmaDiscProfessorDTO
    {
        public int CodColigada { get; set; }
        public int IdTurmaDisc { get; set; }
        public string CodDisc { get; set; }
        public string Disciplina { get; set; }
        public string CodPerlet { get; set; }
        public string CodTurma { get; set; }
        /// <summary>
        /// Marks whether the class or subject is in progress.
        /// </summary>
        public bool EmCurso { get; set; }
        public string CodUsuarioProfessor { get; set; }
        public string NomeProfessor { get; set; }
        /// <summary>
        /// The teacher's image is held as raw bytes.
        /// </summary>
        public byte[] ImagemProfessor { get; set; }
        public string Ra { get; set; }
        public string NomeAluno { get; set; }
    }

    #endregion

    #region Sala de atendimento

    /// <summary>
    /// Room record whose codes are all strings.
    /// </summary>
    public class SalaAtendimentoDTO
    {
        public string Id { get; set; }
        public string CodColigada { get; set; }
        public string CodFilial { get; set; }
        public string CodTipoCurso { get; set; }
        public string CodSala { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }
    }

    /// <summary>
    /// Room parameters with int codes, next to the string codes of the embedded SalaAtendimentoDTO.
    /// </summary>
    public class MsgPessoalParametrosAtendimentoDTO
    {
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string CodTipoCurso { get; set; }
        public string RA { get; set; }
        /// <summary>
        /// The logged user, as the SocialLoginDTO type from the entity model namespace.
        /// </summary>
        public SocialLoginDTO UsuarioLogado { get; set; }
        public SalaAtendimentoDTO SalaAtendimento { get; set; }
    }

    /// <summary>
    /// Sala de atendimento (ServiceRooms)
    /// </summary>
    public class MsgPessoalSalaAtendimentoDTO
    {
        /// <summary>
        /// Lower-case names with string codes, as the room records come from ServiceRooms.
        /// </summary>
        public string internalId { get; set; }
        public string companyCode { get; set; }
        public string branchCode { get; set; }
        public string levelEducationCode { get; set; }
        public string roomCode { get; set; }
        public string room { get; set; }
        public string roomDescription { get; set; }
    }

    public class ItensMsgPessoalSalaAtendimentoDTO
    {
        /// <summary>
        /// No initializer, so items stays null unless set.
        /// </summary>
        public List<MsgPessoalSalaAtendimentoDTO> items { get; set; }
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Item do painel de salas de atendimento (ServiceRoomPanel)
    /// </summary>
    public class MsgPessoalMensagemPainelDTO
    {
        /// <summary>
        /// Most panel fields are nullable, so missing values stay null rather than 0 or MinValue.
        /// </summary>
        public DateTime? LastMessageDate { get; set; }
        public byte[] UserPhoto { get; set; }
        public string LastMessage { get; set; }
        public int? TotalUnreadMessages { get; set; }
        public bool IsLastMessageRead { get; set; }
        public string DestinationUserCode { get; set; }
        public string DestinationUser { get; set; }
        public int? IdPersonalMessage { get; set; }
        public string Subject { get; set; }
        public int? RoomCode { get; set; }
        public string Room { get; set; }
        public int? CompanyCode { get; set; }
        public int? BranchCode { get; set; }
        public int? LevelEducationCode { get; set; }
    }

    public class ItensMsgPessoalMensagemPainelDTO
    {
        /// <summary>
        /// No initializer, so items stays null unless set.
        /// </summary>
        public List<MsgPessoalMensagemPainelDTO> items { get; set; }
        public bool hasNext { get; set; }
    }

    public class MsgPessoalMensagemSalaAtendimentoDTO
    {
        public int? MessageId { get; set; }
        public int? UserMessageId { get; set; }
        /// <summary>
        /// Nullable bools keep three states: true, false, and not provided.
        /// </summary>
        public bool? SentByUser { get; set; }
        public DateTime? MessageDate { get; set; }
        public string Message { get; set; }
        public bool? IsRead { get; set; }
        /// <summary>
        /// Attachment list for the message; it has no initializer.
        /// </summary>
        public List<MsgPessoalAnexoSalaAtendimentoDTO> Attachments { get; set; }
    }

    public class ItensMsgPessoalMensagemSalaAtendimentoDTO
    {
        /// <summary>
        /// No initializer, so items stays null unless set.
        /// </summary>
        public List<MsgPessoalMensagemSalaAtendimentoDTO> items { get; set; }
        public bool hasNext { get; set; }
    }

    public class MsgPessoalAnexoSalaAtendimentoDTO
    {
        /// <summary>
        /// FileSize is nullable, and File holds the content as bytes.
        /// </summary>
        public int FileId { get; set; }
        public string FilePath { get; set; }
        public int? FileSize { get; set; }
        public byte[] File { get; set; }
    }

    public class MsgPessoalMensagemEnvioSalaAtendimentoDTO
    {
        /// <summary>
        /// MessageId and UserMessageId are required ints, while RoomMessageId may be null.
        /// </summary>
        public int MessageId { get; set; }
        public int UserMessageId { get; set; }
        public int? RoomMessageId { get; set; }
        public string Message { get; set; }
        public List<MsgPessoalAnexoSalaAtendimentoDTO> Attachments { get; set; }
    }

    /// <summary>
    /// Identifies one message by its message id and user message id.
    /// </summary>
    public class MsgPessoalMensagemUsuarioSalaAtendimentoDTO
    {
        public int MessageId { get; set; }
        public int UserMessageId { get; set; }
    }

    public class MsgPessoalStatusMensagemSalaAtendimentoDTO
    {
        /// <summary>
        /// Batch of message ids to update together.
        /// </summary>
        public List<MsgPessoalMensagemUsuarioSalaAtendimentoDTO> BatchMessageUpdate { get; set; }
        /// <summary>
        /// Nullable, so null and false are distinct states.
        /// </summary>
        public bool? SetRead { get; set; }
        public bool? SetDeleted { get; set; }
    }

    public class MsgPessoalExcluirConversaSalaAtendimentoDTO
    {
        /// <summary>
        /// Identifies one room conversation for a user, using int codes.
        /// </summary>
        public int CompanyCode { get; set; }
        public int BranchCode { get; set; }
        public int LevelEducationCode { get; set; }
        public int RoomCode { get; set; }
        public string UserCode { get; set; }
    }

    public class ItensMsgPessoalExcluirConversaSalaAtendimentoDTO
    {
        /// <summary>
        /// List of room conversations, under the name ServiceRoom.
        /// </summary>
        public List<MsgPessoalExcluirConversaSalaAtendimentoDTO> ServiceRoom { get; set; }
    }

    /// <summary>
    /// Mensagem trocada pelo hub da sala de atendimento
    /// </summary>
    public class MsgPessoalMensagemHubAtendimentoDTO
    {
        /// <summary>
        /// MessageId is nullable and MessageDate is required. RoomCode is a string here, unlike the
        /// nullable int RoomCode on the panel type.
        /// </summary>
        public int? MessageId { get; set; }
        public int UserMessageId { get; set; }
        public int? RoomMessageId { get; set; }
        public string Message { get; set; }
        public DateTime MessageDate { get; set; }
        public string Room { get; set; }
        public string RoomCode { get; set; }
        public string RoomInternalId { get; set; }
        public string User { get; set; }
        public string UserCode { get; set; }
        public string UserSender { get; set; }
        /// <summary>
        /// Two separate bools; nothing here makes them exclusive.
        /// </summary>
        public bool SenderByUser { get; set; }
        public bool SenderByRoom { get; set; }
        public List<MsgPessoalAnexoHubAtendimentoDTO> Attachments { get; set; }
    }

    /// <summary>
    /// FileSize is a required int here, unlike the nullable size in
    /// MsgPessoalAnexoSalaAtendimentoDTO, and no file bytes travel with it.
    /// </summary>
    public class MsgPessoalAnexoHubAtendimentoDTO
    {
        public int FileId { get; set; }
        public string FilePath { get; set; }
        public int FileSize { get; set; }
    }

    #endregion
}

/*
 * Declares small read-only contracts for feature permissions (library, digital card, class
 * check-in), for student photos, and for message recipients, so screens can read these values
 * without depending on the concrete classes.
 */
namespace SyviRia.Dalberio.Model.EntityModel.Interface
{
    public interface IBibliotecaPermissoes
    {
        bool IsPesquisarReservar { get; }
    }

    public interface ICarteirinhaDigitalPermissoes
    {
        bool PermiteAcesso { get; }
    }

    public interface ICheckInAulaPermissoes
    {
        bool PermiteAcesso { get; }
    }

    /// <summary>
    /// Aluno que tem a foto carregada pelo AgendaService.GetFotoAlunos
    /// </summary>
    public interface IFotoAluno
    {
        int CodColigada { get; }
        string RA { get; }
        /// <summary>
        /// Imagem and IsRunning are the only settable members, so loading code can mark a photo as
        /// in progress and then store the bytes.
        /// </summary>
        byte[] Imagem { get; set; }
        bool IsRunning { get; set; }
    }

    /// <summary>
    /// Destinatário de um comunicado
    /// </summary>
    public interface IMsgDestinatario
    {
        string CodUsuario { get; }
        string Nome { get; }
        byte[] Imagem { get; }
        bool MensagemLida { get; }
    }
}

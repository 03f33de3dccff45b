/*
 * Contracts for the local SQLite data access classes, which callers resolve through the dependency
 * container. Most take LINQ predicates over entity types and return entities, interfaces or DTOs.
 * Save methods on the cloud-synced types reuse a stored row when the cloud Id is already present.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;

namespace SyviRia.Dalberio.Data.Interface
{
    /// <summary>
    /// Host can be set at run time, and ConfigDataAccess copies it into the fallback config; Guid
    /// is read-only.
    /// </summary>
    public interface IConfigDataAccess
    {
        string Host { get; set; }
        string Guid { get; }

        /// <summary>Configuração gravada, ou a padrão (Host/Guid deste acesso) quando não há.</summary>
        IConfig Get();
        /// <summary>
        /// In ConfigDataAccess, a new item takes the stored row's key, so the table keeps a single
        /// config row.
        /// </summary>
        int Save(IConfig config);
        int Delete(object primaryKey);
        /// <summary>
        /// Removes only rows whose GUID matches.
        /// </summary>
        int DeleteAll(string guid);
    }

    public interface IUsuarioDataAccess
    {
        List<Usuario> Get(Expression<Func<Usuario, bool>> predicate);
        int Save(IUsuario usuario);
    }

    public interface ITemaAppDataAccess
    {
        IEnumerable<ITemaApp> GetAll();
        /// <summary>
        /// Looks up by the cloud Id, not the local _id; returns null when no row has that Id.
        /// </summary>
        ITemaApp GetByIdCloud(string id);
        int Save(ITemaApp temaApp);
        int Delete(object primaryKey);
    }

    public interface ICategoriaNotifDataAccess
    {
        List<CategoriaNotif> Get(Expression<Func<CategoriaNotif, bool>> predicate);
        CategoriaNotif GetByIdCloud(string id);
        /// <summary>
        /// Returns only categories with at least one visible message, each carrying its message
        /// count, sorted by name.
        /// </summary>
        List<CategoriaNotif> GetCategoriaComTotalDeMensagens(string guid, List<string> codUsuarios);
        int Save(CategoriaNotif categoria);
        int DeleteAll(string guid);
    }

    public interface IMensagemNotifDataAccess
    {
        List<MensagemNotif> Get(Expression<Func<MensagemNotif, bool>> predicate);
        MensagemNotif GetByIdCloud(string id);

        /// <summary>Notificações da instituição para os usuários, mais recentes primeiro (sem as excluídas).</summary>
        List<MensagemNotif> GetMensagens(string guid, List<string> codUsuarios, int skip, int take);
        int Save(MensagemNotif mensagem);
        int Delete(object primaryKey);
        int DeleteAll(string guid);
    }

    public interface IImagemNotifDataAccess
    {
        List<ImagemNotif> Get(Expression<Func<ImagemNotif, bool>> predicate);
        ImagemNotif GetByIdCloud(string id);
        int Save(ImagemNotif imagem);
        int DeleteAll(string guid);
    }

    public interface IRespostaEnqueteNotifDataAccess
    {
        /// <summary>
        /// A null codUsuarios list accepts an answer from any user.
        /// </summary>
        RespostaEnqueteNotif GetRespostaEnquete(string codInstituicao, string idMensagemOrigem, List<string> codUsuarios);
        int Save(RespostaEnqueteNotif resposta);
    }

    public interface INotificationAttachmentDataAccess
    {
        IEnumerable<INotificationAttachment> Get(Expression<Func<NotificationAttachment, bool>> predicate);
        int Save(INotificationAttachment attachment);
        int Delete(object primaryKey);
    }

    public interface ICalendarServiceDataAccess
    {
        IEnumerable<IEventoMensagem> Get(Expression<Func<EventoMensagem, bool>> predicate);
        int Save(IEventoMensagem evento);
    }

    public interface IMsgPessoalAttachmentDataAccess
    {
        IEnumerable<IMsgPessoalAttachment> Get(Expression<Func<MsgPessoalAttachment, bool>> predicate);
        int Save(IMsgPessoalAttachment anexo);
    }

    public interface IMsgUsuarioDataAccess
    {
        List<MsgUsuario> Get(Expression<Func<MsgUsuario, bool>> predicate);
        /// <summary>
        /// Returns the image bytes of the first user with this code, or null when there is none.
        /// </summary>
        byte[] GetImagemUsr(string codUsuario);
        byte[] GetImagemUsrByRa(int codColigada, string ra);
        /// <summary>
        /// Writes Imagem to every row with the same CodColigada and RA.
        /// </summary>
        int UpdateUserImage(MsgUsuario usuario);
    }

    public interface IMsgResponsaveisAlunosDataAccess
    {
        List<MsgResponsaveisAlunos> Get(Expression<Func<MsgResponsaveisAlunos, bool>> predicate);
        /// <summary>
        /// Joins responsibles to students on CodColigada and RA, listing each student once.
        /// </summary>
        List<MsgUsuario> GetAlunosDoResponsavel(string codUsuarioResponsavel);
    }

    public interface IMsgTurmaAlunoDataAccess
    {
        List<MsgTurmaAluno> Get(Expression<Func<MsgTurmaAluno, bool>> predicate);
        /// <summary>
        /// Only enrolments whose CodAgenda is set are returned.
        /// </summary>
        List<MsgTurmaAluno> GetTurmaDisciplinaAgendaInfantil(int codColigada, string ra);
    }

    public interface IMsgTurmaDiscDataAccess
    {
        List<MsgTurmaDisciplina> Get(Expression<Func<MsgTurmaDisciplina, bool>> predicate);
    }

    public interface IMsgTurmaDiscProfessorDataAccess
    {
        List<MsgTurmaDiscProfessor> Get(Expression<Func<MsgTurmaDiscProfessor, bool>> predicate);
        /// <summary>
        /// True when the table holds at least one row.
        /// </summary>
        bool IsTurmaDiscProfessor();
        List<MsgTurmaDiscProfessorDTO> GetTurmaDiscProfessor();
    }
}

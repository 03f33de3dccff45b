/*
 * Local storage of synced notifications: categories, messages, images, poll answers, attachments
 * and calendar events, all in the app's main database. Save for categories, messages and images
 * looks up the cloud Id first and reuses the stored row's _id. A record synced again therefore
 * takes the key of the row already stored. Category counts use the same message filter as
 * GetMensagens: same institution, not deleted, and addressed to no user or to one of the given
 * users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;

namespace SyviRia.Dalberio.Data
{
    /// <summary>
    /// Categorias das notificações sincronizadas no aparelho.
    /// </summary>
    public class CategoriaNotifDataAccess : SOLRITRADataAccessBase<CategoriaNotif>, ICategoriaNotifDataAccess
    {
        public CategoriaNotifDataAccess() : base(DalberioConstants.LocalDataBaseName)
        {
            // GetCategoriaComTotalDeMensagens queries MensagemNotif through this connection, so
            // that table is created here too.
            Connection.CreateTable<MensagemNotif>();
        }

        public CategoriaNotif GetByIdCloud(string id)
        {
            return Connection.Table<CategoriaNotif>().Where(c => c.Id == id).FirstOrDefault();
        }

        public List<CategoriaNotif> GetCategoriaComTotalDeMensagens(string guid, List<string> codUsuarios)
        {
            // Institution and Deleted are filtered in SQLite. The user list is checked in memory
            // after ToList. A message with no CodUsuario counts for everyone.
            var mensagens = Connection.Table<MensagemNotif>().Where(m => m.CodInstituicao == guid && !m.Deleted).ToList()
                .Where(m => string.IsNullOrEmpty(m.CodUsuario) || codUsuarios.Contains(m.CodUsuario))
                .ToList();

            var categorias = Connection.Table<CategoriaNotif>().Where(c => c.CodInstituicao == guid && !c.Deleted).ToList();
            foreach (var categoria in categorias)
            {
                // A message counts for a category only when all four keys match. For example,
                // category 3 of coligada 1, filial 2, level "EF" with two such messages gets
                // TotalMensagens 2.
                categoria.TotalMensagens = mensagens.Count(m => m.IdCategoria == categoria.IdCategoria
                    && m.CodColigada == categoria.CodColigada
                    && m.CodFilial == categoria.CodFilial
                    && m.NivelEnsino == categoria.NivelEnsino);
            }

            // Categories with no matching message are dropped, and the rest are ordered by
            // NomeCategoria.
            return categorias.Where(c => c.TotalMensagens > 0).OrderBy(c => c.NomeCategoria).ToList();
        }

        public override int Save(CategoriaNotif categoria)
        {
            // A new category takes the _id of the stored row with the same cloud Id; otherwise _id
            // stays 0.
            if (categoria._id == 0)
                categoria._id = GetByIdCloud(categoria.Id)?._id ?? 0;
            return base.Save(categoria);
        }

        public int DeleteAll(string guid)
        {
            // Removes the institution's categories whether or not they are flagged Deleted.
            return Connection.Table<CategoriaNotif>().Delete(c => c.CodInstituicao == guid);
        }
    }

    /// <summary>
    /// Notificações sincronizadas no aparelho.
    /// </summary>
    public class MensagemNotifDataAccess : SOLRITRADataAccessBase<MensagemNotif>, IMensagemNotifDataAccess
    {
        public MensagemNotifDataAccess() : base(DalberioConstants.LocalDataBaseName)
        {
        }

        public MensagemNotif GetByIdCloud(string id)
        {
            return Connection.Table<MensagemNotif>().Where(m => m.Id == id).FirstOrDefault();
        }

        public List<MensagemNotif> GetMensagens(string guid, List<string> codUsuarios, int skip, int take)
        {
            // Newest DataEnvioMensagem first. With skip 20 and take 10, the 21st to 30th newest
            // are returned.
            var query = Connection.Table<MensagemNotif>().Where(m => m.CodInstituicao == guid && !m.Deleted).ToList()
                .Where(m => string.IsNullOrEmpty(m.CodUsuario) || codUsuarios.Contains(m.CodUsuario))
                .OrderByDescending(m => m.DataEnvioMensagem)
                .Skip(skip);

            // A take of zero or less returns everything after the skipped items.
            return (take > 0 ? query.Take(take) : query).ToList();
        }

        public override int Save(MensagemNotif mensagem)
        {
            if (mensagem._id == 0)
                mensagem._id = GetByIdCloud(mensagem.Id)?._id ?? 0;
            return base.Save(mensagem);
        }

        public int DeleteAll(string guid)
        {
            // Removes every message of the institution, including those flagged Deleted.
            return Connection.Table<MensagemNotif>().Delete(m => m.CodInstituicao == guid);
        }
    }

    /// <summary>
    /// Imagens das notificações guardadas no aparelho.
    /// </summary>
    public class ImagemNotifDataAccess : SOLRITRADataAccessBase<ImagemNotif>, IImagemNotifDataAccess
    {
        public ImagemNotifDataAccess() : base(DalberioConstants.LocalDataBaseName)
        {
        }

        public ImagemNotif GetByIdCloud(string id)
        {
            // A stored image matches when either its Id or its IdImagem equals the argument.
            return Connection.Table<ImagemNotif>().Where(i => i.Id == id || i.IdImagem == id).FirstOrDefault();
        }

        public override int Save(ImagemNotif imagem)
        {
            // The lookup uses the incoming Id, which can match a stored row's IdImagem as well as
            // its Id.
            if (imagem._id == 0)
                imagem._id = GetByIdCloud(imagem.Id)?._id ?? 0;
            return base.Save(imagem);
        }

        public int DeleteAll(string guid)
        {
            return Connection.Table<ImagemNotif>().Delete(i => i.CodInstituicao == guid);
        }
    }

    /// <summary>
    /// Respostas de enquetes dadas neste aparelho.
    /// </summary>
    public class RespostaEnqueteNotifDataAccess : SOLRITRADataAccessBase<RespostaEnqueteNotif>, IRespostaEnqueteNotifDataAccess
    {
        public RespostaEnqueteNotifDataAccess() : base(DalberioConstants.LocalDataBaseName)
        {
        }

        public RespostaEnqueteNotif GetRespostaEnquete(string codInstituicao, string idMensagemOrigem, List<string> codUsuarios)
        {
            // Institution, origin message and Deleted are filtered in SQLite. The user check then
            // runs in memory, and a null list accepts the first remaining answer.
            return Connection.Table<RespostaEnqueteNotif>()
                .Where(r => r.CodInstituicao == codInstituicao && r.IdMensagemOrigem == idMensagemOrigem && !r.Deleted)
                .ToList()
                .FirstOrDefault(r => codUsuarios == null || codUsuarios.Contains(r.CodUsuario));
        }
    }

    /// <summary>
    /// Anexos das notificações (baixados ou não) no aparelho.
    /// </summary>
    public class NotificationAttachmentDataAccess : SOLRITRADataAccessBase<NotificationAttachment>, INotificationAttachmentDataAccess
    {
        public NotificationAttachmentDataAccess() : base(DalberioConstants.LocalDataBaseName)
        {
        }

        /// <summary>
        /// Exposes the base query results as INotificationAttachment to interface callers.
        /// </summary>
        IEnumerable<INotificationAttachment> INotificationAttachmentDataAccess.Get(Expression<Func<NotificationAttachment, bool>> predicate)
        {
            return base.Get(predicate);
        }

        public int Save(INotificationAttachment attachment)
        {
            // The argument must be a NotificationAttachment; any other implementation throws
            // InvalidCastException on the cast.
            return base.Save((NotificationAttachment)attachment);
        }
    }

    /// <summary>
    /// Eventos do calendário do aparelho criados a partir de notificações.
    /// </summary>
    public class CalendarServiceDataAccess : SOLRITRADataAccessBase<EventoMensagem>, ICalendarServiceDataAccess
    {
        public CalendarServiceDataAccess() : base(DalberioConstants.LocalDataBaseName)
        {
        }

        IEnumerable<IEventoMensagem> ICalendarServiceDataAccess.Get(Expression<Func<EventoMensagem, bool>> predicate)
        {
            // Exposes the base query results as IEventoMensagem to interface callers.
            return base.Get(predicate);
        }

        public int Save(IEventoMensagem evento)
        {
            // Only EventoMensagem instances can be saved; other IEventoMensagem types fail the
            // cast.
            return base.Save((EventoMensagem)evento);
        }
    }
}

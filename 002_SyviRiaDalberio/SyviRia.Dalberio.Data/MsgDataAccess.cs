/*
 * SQLite data access for the offline users and classes base, plus personal-message attachments.
 * All classes except MsgPessoalAttachmentDataAccess open the file named by BaseUsuarios.Arquivo.
 * MsgPessoalAttachmentDataAccess uses the app's main local database instead. Queries go directly
 * through the base class's Connection, either as LINQ over tables or as raw SQL with ? parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Data;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.Data
{
    /// <summary>
    /// Arquivo da base offline de usuários/turmas, baixada do servidor para a pasta SQLite do aparelho.
    /// </summary>
    internal static class BaseUsuarios
    {
        /// <summary>
        /// Computed on each access, so the path follows the device service registered at the time a
        /// data access object is built.
        /// </summary>
        internal static string Arquivo
        {
            get
            {
                var device = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>();
                // Without a registered IRMSDevice, only the bare file name is used, with no
                // folder.
                return device != null
                    ? Path.Combine(device.GetSQLitePath(), DalberioConstants.LocalUsersDataBaseName)
                    : DalberioConstants.LocalUsersDataBaseName;
            }
        }
    }

    public class MsgUsuarioDataAccess : SOLRITRADataAccessBase<MsgUsuario>, IMsgUsuarioDataAccess
    {
        public MsgUsuarioDataAccess() : base(BaseUsuarios.Arquivo)
        {
        }

        public byte[] GetImagemUsr(string codUsuario)
        {
            // The first user with the code gives the image; a missing user gives null, not an
            // exception.
            return Connection.Table<MsgUsuario>().Where(u => u.CodUsuario == codUsuario).FirstOrDefault()?.Imagem;
        }

        public byte[] GetImagemUsrByRa(int codColigada, string ra)
        {
            // Users are matched by the pair CodColigada and RA, not by CodUsuario.
            return Connection.Table<MsgUsuario>().Where(u => u.CodColigada == codColigada && u.RA == ra).FirstOrDefault()?.Imagem;
        }

        public int UpdateUserImage(MsgUsuario usuario)
        {
            // Updates only the Imagem column, passing values as parameters; every row with the
            // same CodColigada and RA gets the new image.
            return Connection.Execute("UPDATE MsgUsuario SET Imagem = ? WHERE CodColigada = ? AND RA = ?",
                usuario.Imagem, usuario.CodColigada, usuario.RA);
        }
    }

    public class MsgResponsaveisAlunosDataAccess : SOLRITRADataAccessBase<MsgResponsaveisAlunos>, IMsgResponsaveisAlunosDataAccess
    {
        public MsgResponsaveisAlunosDataAccess() : base(BaseUsuarios.Arquivo)
        {
            // The join below also reads MsgUsuario, so that table is created here as well as this
            // class's own.
            Connection.CreateTable<MsgUsuario>();
        }

        public List<MsgUsuario> GetAlunosDoResponsavel(string codUsuarioResponsavel)
        {
            // DISTINCT makes a student linked to the same responsible by several rows appear once.
            return Connection.Query<MsgUsuario>(
                "SELECT DISTINCT u.* FROM MsgUsuario u INNER JOIN MsgResponsaveisAlunos r ON r.CodColigada = u.CodColigada AND r.RA = u.RA " +
                "WHERE r.CodUsuarioResponsavel = ?", codUsuarioResponsavel);
        }
    }

    public class MsgTurmaAlunoDataAccess : SOLRITRADataAccessBase<MsgTurmaAluno>, IMsgTurmaAlunoDataAccess
    {
        public MsgTurmaAlunoDataAccess() : base(BaseUsuarios.Arquivo)
        {
        }

        public List<MsgTurmaAluno> GetTurmaDisciplinaAgendaInfantil(int codColigada, string ra)
        {
            // Rows with a null CodAgenda are excluded, so only enrolments tied to an agenda come
            // back.
            return Connection.Table<MsgTurmaAluno>()
                .Where(t => t.CodColigada == codColigada && t.RA == ra && t.CodAgenda != null)
                .ToList();
        }
    }

    public class MsgTurmaDiscDataAccess : SOLRITRADataAccessBase<MsgTurmaDisciplina>, IMsgTurmaDiscDataAccess
    {
        public MsgTurmaDiscDataAccess() : base(BaseUsuarios.Arquivo)
        {
        }
    }

    public class MsgTurmaDiscProfessorDataAccess : SOLRITRADataAccessBase<MsgTurmaDiscProfessor>, IMsgTurmaDiscProfessorDataAccess
    {
        public MsgTurmaDiscProfessorDataAccess() : base(BaseUsuarios.Arquivo)
        {
        }

        public bool IsTurmaDiscProfessor()
        {
            // Counts the rows and reports whether any exist.
            return Connection.Table<MsgTurmaDiscProfessor>().Count() > 0;
        }

        public List<MsgTurmaDiscProfessorDTO> GetTurmaDiscProfessor()
        {
            // ToList loads every row first, then the mapping into DTOs runs in memory.
            return Connection.Table<MsgTurmaDiscProfessor>().ToList()
                .Select(t => new MsgTurmaDiscProfessorDTO
                {
                    CodColigada = t.CodColigada,
                    IdTurmaDisc = t.IdTurmaDisc,
                    CodDisc = t.CodDisc,
                    Disciplina = t.Disciplina,
                    CodPerlet = t.CodPerlet,
                    CodTurma = t.CodTurma,
                    EmCurso = t.EmCurso,
                    CodUsuarioProfessor = t.CodUsuarioProfessor,
                    NomeProfessor = t.NomeProfessor,
                    ImagemProfessor = t.ImagemProfessor,
                    Ra = t.Ra,
                    NomeAluno = t.NomeAluno
                })
                .ToList();
        }
    }

    /// <summary>
    /// Anexos de mensagens pessoais guardados no aparelho (base local do aplicativo).
    /// </summary>
    public class MsgPessoalAttachmentDataAccess : SOLRITRADataAccessBase<MsgPessoalAttachment>, IMsgPessoalAttachmentDataAccess
    {
        public MsgPessoalAttachmentDataAccess() : base(DalberioConstants.LocalDataBaseName)
        {
        }

        /// <summary>
        /// Explicit interface implementation, so interface callers get the base query results typed
        /// as IMsgPessoalAttachment.
        /// </summary>
        IEnumerable<IMsgPessoalAttachment> IMsgPessoalAttachmentDataAccess.Get(Expression<Func<MsgPessoalAttachment, bool>> predicate)
        {
            return base.Get(predicate);
        }

        public int Save(IMsgPessoalAttachment anexo)
        {
            var item = (MsgPessoalAttachment)anexo;
            // A new item takes the key of the stored row with the same IdMsgPessoalAnexo and the
            // same AnexoSalaAtendimento flag. With anexo 7 stored once as a room attachment and
            // once not, each keeps its own row. When there is no match, _id stays 0.
            if (item._id == 0)
            {
                item._id = Connection.Table<MsgPessoalAttachment>()
                    .Where(a => a.IdMsgPessoalAnexo == item.IdMsgPessoalAnexo && a.AnexoSalaAtendimento == item.AnexoSalaAtendimento)
                    .FirstOrDefault()?._id ?? 0;
            }
            return base.Save(item);
        }
    }
}

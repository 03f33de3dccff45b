/*
 * Holds the SQLite-mapped classes of the offline user base: users, guardian–student links, student
 * classes, teacher classes, class teachers and personal message attachments. Each class implements
 * its interface from IMsgEntities. MsgPessoalAttachment is the only class with a primary key and
 * change notification. Its LocalPath and isDownloading setters raise PropertyChanged, so bound
 * views update while a file is downloaded and saved. The context lists on MsgUsuario are Ignore,
 * so they are null after a read until filled again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using SQLite;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;

namespace SyviRia.Dalberio.Model.EntityModel
{
    /// <summary>
    /// Has no key attribute, so sqlite-net gives this table no primary key.
    /// </summary>
    public class MsgUsuario : IMsgUsuario
    {
        public string CodUsuario { get; set; }
        public int CodColigada { get; set; }
        public string RA { get; set; }
        public string Nome { get; set; }
        public byte[] Imagem { get; set; }
        public DateTime? DataNascimento { get; set; }
        /// <summary>
        /// Not a column, so the list is lost on save and null after a read.
        /// </summary>
        [Ignore]
        public List<ContextoAlunoDTO> ContextosAluno { get; set; }
        [Ignore]
        public List<ContextoAlunoDTO> ContextosPermitidos { get; set; }
    }

    public class MsgResponsaveisAlunos : IMsgResponsaveisAlunos
    {
        public string CodUsuarioResponsavel { get; set; }
        public int CodColigada { get; set; }
        public string RA { get; set; }
        public string TipoResponsavel { get; set; }
    }

    public class MsgTurmaAluno : IMsgTurmaAluno
    {
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public int CodTipoCurso { get; set; }
        public string RA { get; set; }
        public int IdTurmaDisc { get; set; }
        public int? CodAgenda { get; set; }
        public string NomeAgenda { get; set; }
        public string Disciplina { get; set; }
        public string CodPerlet { get; set; }
        public string CodTurma { get; set; }
        public string Curso { get; set; }
    }

    /// <summary>
    /// Maps to the table MsgTurmaDisc instead of the class name; renaming that string would point
    /// the class at another table.
    /// </summary>
    [Table("MsgTurmaDisc")]
    public class MsgTurmaDisciplina : IMsgTurmaDisciplina
    {
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public int CodTipoCurso { get; set; }
        public int IdTurmaDisc { get; set; }
        public string CodDisc { get; set; }
        public string Disciplina { get; set; }
        public string CodPerlet { get; set; }
        public string CodTurma { get; set; }
        public string Curso { get; set; }
        public int? CodAgenda { get; set; }
        public string NomeAgenda { get; set; }
        public bool EmCurso { get; set; }
    }

    public class MsgTurmaDiscProfessor : IMsgTurmaDiscProfessor
    {
        public int CodColigada { get; set; }
        public int IdTurmaDisc { get; set; }
        public string CodDisc { get; set; }
        public string Disciplina { get; set; }
        public string CodPerlet { get; set; }
        public string CodTurma { get; set; }
        public bool EmCurso { get; set; }
        public string CodUsuarioProfessor { get; set; }
        public string NomeProfessor { get; set; }
        public byte[] ImagemProfessor { get; set; }
        public string Ra { get; set; }
        public string NomeAluno { get; set; }
    }

    public class MsgPessoalAttachment : IMsgPessoalAttachment
    {
        /// <summary>
        /// Backing fields let the setters below raise PropertyChanged.
        /// </summary>
        private string _localPath;
        private bool _isDownloading;

        public event PropertyChangedEventHandler PropertyChanged;

        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        public int IdMsgPessoalAnexo { get; set; }
        public string NomeArquivo { get; set; }
        public string TamanhoArquivo { get; set; }
        /// <summary>
        /// A plain auto property, so changing it raises no change event.
        /// </summary>
        public bool AnexoSalaAtendimento { get; set; }

        /// <summary>
        /// Stored as a column, and it notifies on every set, even when the value is unchanged.
        /// </summary>
        public string LocalPath
        {
            get => _localPath;
            set { _localPath = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Not a column, so it is false after every read; the lowercase name must match
        /// IMsgPessoalAttachment.
        /// </summary>
        [Ignore]
        public bool isDownloading
        {
            get => _isDownloading;
            set { _isDownloading = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Lowercases the extension before matching, so "Foto.JPG" gives ".jpg" and returns true. A
        /// null NomeArquivo becomes "", which has no extension, so the result is false. The value
        /// is computed on each read and raises no change event when NomeArquivo changes.
        /// </summary>
        [Ignore]
        public bool IsImage =>
            Array.IndexOf(new[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp" }, Path.GetExtension(NomeArquivo ?? string.Empty).ToLowerInvariant()) >= 0;

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so the setters need no
        /// string.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

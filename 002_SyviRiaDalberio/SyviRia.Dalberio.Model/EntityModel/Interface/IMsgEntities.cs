using System;
using System.Collections.Generic;
using System.ComponentModel;
using SyviRia.Dalberio.Model.DTO;

namespace SyviRia.Dalberio.Model.EntityModel.Interface
{
    /// <summary>
    /// Usuário (aluno, responsável, professor) da base offline de usuários.
    /// </summary>
    public interface IMsgUsuario
    {
        string CodUsuario { get; set; }
        int CodColigada { get; set; }
        string RA { get; set; }
        string Nome { get; set; }
        byte[] Imagem { get; set; }
        DateTime? DataNascimento { get; set; }
        List<ContextoAlunoDTO> ContextosAluno { get; set; }
        List<ContextoAlunoDTO> ContextosPermitidos { get; set; }
    }

    /// <summary>
    /// Vínculo responsável x aluno da base offline de usuários.
    /// </summary>
    public interface IMsgResponsaveisAlunos
    {
        string CodUsuarioResponsavel { get; set; }
        int CodColigada { get; set; }
        string RA { get; set; }
        string TipoResponsavel { get; set; }
    }

    /// <summary>
    /// Turma/disciplina em que o aluno está matriculado (com a agenda infantil, se houver).
    /// </summary>
    public interface IMsgTurmaAluno
    {
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        int CodTipoCurso { get; set; }
        string RA { get; set; }
        int IdTurmaDisc { get; set; }
        int? CodAgenda { get; set; }
        string NomeAgenda { get; set; }
        string Disciplina { get; set; }
        string CodPerlet { get; set; }
        string CodTurma { get; set; }
        string Curso { get; set; }
    }

    /// <summary>
    /// Turma/disciplina do professor logado.
    /// </summary>
    public interface IMsgTurmaDisciplina
    {
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        int CodTipoCurso { get; set; }
        int IdTurmaDisc { get; set; }
        string CodDisc { get; set; }
        string Disciplina { get; set; }
        string CodPerlet { get; set; }
        string CodTurma { get; set; }
        string Curso { get; set; }
        int? CodAgenda { get; set; }
        string NomeAgenda { get; set; }
        bool EmCurso { get; set; }
    }

    /// <summary>
    /// Professor de uma turma/disciplina do aluno (ou dos dependentes) logado.
    /// </summary>
    public interface IMsgTurmaDiscProfessor
    {
        int CodColigada { get; set; }
        int IdTurmaDisc { get; set; }
        string CodDisc { get; set; }
        string Disciplina { get; set; }
        string CodPerlet { get; set; }
        string CodTurma { get; set; }
        bool EmCurso { get; set; }
        string CodUsuarioProfessor { get; set; }
        string NomeProfessor { get; set; }
        byte[] ImagemProfessor { get; set; }
        string Ra { get; set; }
        string NomeAluno { get; set; }
    }

    /// <summary>
    /// Anexo de mensagem pessoal guardado no aparelho.
    /// </summary>
    public interface IMsgPessoalAttachment : INotifyPropertyChanged
    {
        int _id { get; set; }
        int IdMsgPessoalAnexo { get; set; }
        string NomeArquivo { get; set; }
        string TamanhoArquivo { get; set; }
        string LocalPath { get; set; }
        bool AnexoSalaAtendimento { get; set; }
        bool isDownloading { get; set; }
        bool IsImage { get; }
    }
}

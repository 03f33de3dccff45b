/*
 * Declares the contracts for the config, user, push-registration and theme records that Config.cs
 * implements, so other code can work with these interfaces instead of the SQLite classes. IConfig
 * exposes APIAdrres and AzureAddress as read-only because Config computes both from Host. IUsuario
 * includes the student contexts and the JWT token, which Usuario keeps out of the database.
 */
using System;
using System.Collections.Generic;
using SyviRia.Dalberio.Model.DTO;

namespace SyviRia.Dalberio.Model.EntityModel.Interface
{
    /// <summary>
    /// Instituição configurada no aparelho (Host + GUID).
    /// </summary>
    public interface IConfig
    {
        int _id { get; set; }
        string GUID { get; set; }
        string Host { get; set; }
        /// <summary>
        /// Has no setter: an implementation derives it, and in Config it follows Host.
        /// </summary>
        string APIAdrres { get; }
        string AzureAddress { get; }
        int HoraInicioExecucaoServicoBackground { get; set; }
        int InterValoExecucaoBackground { get; set; }
        int PrecisaoGPS { get; set; }
        int TimeoutGPS { get; set; }
    }

    public interface IUsuario
    {
        int _id { get; set; }
        string CodUsuario { get; set; }
        string CodUsuarioInformado { get; set; }
        string Senha { get; set; }
        string NomeUsuario { get; set; }
        byte[] ImagemUsuario { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string NivelEnsino { get; set; }
        string RA { get; set; }
        string CodProf { get; set; }
        string Email { get; set; }
        string CodDepentente { get; set; }
        string TipoUsuario { get; set; }
        /// <summary>
        /// Implementations may return null here after a database read, since Usuario does not store
        /// these lists.
        /// </summary>
        List<ContextoAlunoDTO> ContextosAluno { get; set; }
        List<ContextoAlunoDTO> ContextosPermitidos { get; set; }
        /// <summary>
        /// Null after a read in Usuario; callers must check before reading the token.
        /// </summary>
        TokenJwtDTO TokenJwt { get; set; }
    }

    /// <summary>
    /// The only contract here without _id.
    /// </summary>
    public interface IControleInterno
    {
        string RegistrationID { get; set; }
        string InstallationId { get; set; }
    }

    public interface ITemaApp
    {
        int _id { get; set; }
        string Id { get; set; }
        string Nome { get; set; }
        byte[] Logomarca { get; set; }
        string UrlCloud { get; set; }
        string DividerBottomColor { get; set; }
        string MenuBackGroundColor { get; set; }
        string MenuTextColor { get; set; }
        string TextColorPrimary { get; set; }
        string PageBackgroundColor { get; set; }
        string FacebookAppId { get; set; }
        string GoogleAppId { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        bool Deleted { get; set; }
    }
}

/*
 * Defines the records kept on the device in SQLite for the configured institution, the logged
 * user, the push registration ids and the app theme. Each class implements its matching interface
 * from IConfig.cs. Config stores only Host and recomputes both service addresses from it through
 * DalberioConstants.CombineUrl on every read, so changing Host moves both addresses. Members
 * marked Ignore (the addresses, the theme, the student contexts and the JWT token) get no column.
 * They exist only in memory and are empty again after a row is read back.
 */
using System;
using System.Collections.Generic;
using SQLite;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;

namespace SyviRia.Dalberio.Model.EntityModel
{
    /// <summary>
    /// One row per institution set up on the device. Only GUID, Host and the numeric settings
    /// become columns.
    /// </summary>
    public class Config : IConfig
    {
        /// <summary>
        /// sqlite-net fills _id when the row is inserted, so a new Config keeps 0 until then.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        public string GUID { get; set; }
        public string Host { get; set; }
        public int HoraInicioExecucaoServicoBackground { get; set; }
        public int InterValoExecucaoBackground { get; set; }
        public int PrecisaoGPS { get; set; }
        public int TimeoutGPS { get; set; }

        /// <summary>
        /// API cloud (rotas v2/*) da instituição: {Host}/api/.
        /// </summary>
        [Ignore]
        public string APIAdrres => DalberioConstants.CombineUrl(Host, DalberioConstants.API_CLOUD_PATH);

        /// <summary>
        /// Serviço de push (Azure Mobile) da instituição.
        /// </summary>
        [Ignore]
        public string AzureAddress => DalberioConstants.CombineUrl(Host, DalberioConstants.AZURE_PATH);

        /// <summary>
        /// Tema da instituição desta configuração (não gravado: o tema em uso fica em IDalbeRioSettings.Theme,
        /// caminho "Settings.Theme.*" das ligações das telas).
        /// </summary>
        [Ignore]
        public AzureModel.Interface.IAppTheme Theme { get; set; }
    }

    /// <summary>
    /// Holds the same user fields as SocialLoginDTO, except the OAuth fields and APICloud, so that
    /// the logged user survives a restart.
    /// </summary>
    public class Usuario : IUsuario
    {
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        /// <summary>
        /// CodUsuario is a plain column with no key or unique attribute, so nothing here stops two
        /// rows for the same user.
        /// </summary>
        public string CodUsuario { get; set; }
        public string CodUsuarioInformado { get; set; }
        public string Senha { get; set; }
        public string NomeUsuario { get; set; }
        public byte[] ImagemUsuario { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string RA { get; set; }
        public string CodProf { get; set; }
        public string Email { get; set; }
        public string CodDepentente { get; set; }
        public string TipoUsuario { get; set; }
        /// <summary>
        /// Not a column, so this list is null after a read until the code that loads the user fills
        /// it again.
        /// </summary>
        [Ignore]
        public List<ContextoAlunoDTO> ContextosAluno { get; set; }
        [Ignore]
        public List<ContextoAlunoDTO> ContextosPermitidos { get; set; }
        /// <summary>
        /// Not stored, and unlike UsuarioDTO this class creates no default instance, so TokenJwt is
        /// null after a read; check IsValidToken only after a token is set.
        /// </summary>
        [Ignore]
        public TokenJwtDTO TokenJwt { get; set; }
    }

    /// <summary>
    /// Has no PrimaryKey attribute, unlike the other three classes here.
    /// </summary>
    public class ControleInterno : IControleInterno
    {
        public string RegistrationID { get; set; }
        public string InstallationId { get; set; }
    }

    /// <summary>
    /// Theme row. The colors are kept as strings, and the logo is kept as raw bytes in Logomarca.
    /// </summary>
    public class TemaApp : ITemaApp
    {
        /// <summary>
        /// _id is the local auto-increment key. Id is a separate string that is not marked as a
        /// key.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        public string Id { get; set; }
        public string Nome { get; set; }
        public byte[] Logomarca { get; set; }
        public string UrlCloud { get; set; }
        public string DividerBottomColor { get; set; }
        public string MenuBackGroundColor { get; set; }
        public string MenuTextColor { get; set; }
        public string TextColorPrimary { get; set; }
        public string PageBackgroundColor { get; set; }
        public string FacebookAppId { get; set; }
        public string GoogleAppId { get; set; }
        /// <summary>
        /// CreatedAt, UpdatedAt and Deleted are nullable or flag columns. Deleted marks a row
        /// without removing it.
        /// </summary>
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }
}

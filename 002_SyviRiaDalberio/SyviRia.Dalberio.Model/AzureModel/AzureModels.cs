/*
 * Data classes for the institution's theme, parameters, message categories, individual messages
 * and their images, poll answers, registered devices and user geolocation. Each derives from
 * SOLRITRAAzureModelBase and implements its matching interface. They only hold state: the one
 * derived value is ThemeColor, and the one factory is DispositivosUsuario.JsonToObject. Most also
 * carry CreatedAt, UpdatedAt and Deleted besides their interface members.
 */
using System;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Model.AzureModel
{
    /// <summary>
    /// Colours are kept as strings. ConverterSelectedDataSearchPage turns MenuBackGroundColor into
    /// a Color with Color.FromHex.
    /// </summary>
    public class AppTheme : SOLRITRAAzureModelBase, IAppTheme
    {
        public string Id { get; set; }
        public string Nome { get; set; }
        public byte[] Logomarca { get; set; }
        public string DividerBottomColor { get; set; }
        public string MenuTextColor { get; set; }
        public string MenuBackGroundColor { get; set; }
        public string PageBackgroundColor { get; set; }
        public string TextColorPrimary { get; set; }
        /// <summary>
        /// The Facebook and Google app ids travel with the theme record, so they can differ per
        /// institution.
        /// </summary>
        public string FacebookAppId { get; set; }
        public string GoogleAppId { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }

        /// <summary>
        /// The comparison ignores case, so "#FFFFFF" and "#ffffff" count as the same colour and
        /// MenuTextColor is used. Two null colours also compare equal and give MenuTextColor.
        /// </summary>
        public string ThemeColor =>
            string.Equals(MenuBackGroundColor, PageBackgroundColor, StringComparison.OrdinalIgnoreCase) ? MenuTextColor : MenuBackGroundColor;
    }

    /// <summary>
    /// Unlike most classes here, it has timestamps but no Deleted flag.
    /// </summary>
    public class Parametros : SOLRITRAAzureModelBase, IParametros
    {
        public string Id { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string Nome { get; set; }
        public bool RequerAtualizacaoApp { get; set; }
        public string RouteLoginEducaMobile { get; set; }
        public string RouteLogoutEducaMobile { get; set; }
        public string UrlEducaMobile { get; set; }
        public string VersaoRM { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
    }

    public class Categoria : SOLRITRAAzureModelBase, ICategoria
    {
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string IdCategoria { get; set; }
        public string NomeCategoria { get; set; }
        public string CorCategoria { get; set; }
        public byte[] Imagem { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    /// <summary>
    /// MensagemLida and Deleted are plain settable booleans; nothing in these classes changes them.
    /// </summary>
    public class MensagemIndividual : SOLRITRAAzureModelBase, IMensagemIndividual
    {
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string CodUsuario { get; set; }
        public string IdCategoria { get; set; }
        /// <summary>
        /// The image and attachment are referenced by id rather than held as bytes. ImagemMensagem
        /// carries the same IdImagem together with the bytes.
        /// </summary>
        public string IdImagem { get; set; }
        public string IdAnexo { get; set; }
        public string IdMensagemComum { get; set; }
        public string Assunto { get; set; }
        public string Texto { get; set; }
        public string TextoPush { get; set; }
        /// <summary>
        /// The send date is always present, while DataExpiracao may be absent.
        /// </summary>
        public DateTimeOffset DataEnvioMensagem { get; set; }
        public DateTimeOffset? DataExpiracao { get; set; }
        public bool MensagemLida { get; set; }
        public string LinkAcao { get; set; }
        public string LinkAcaoLabel { get; set; }
        public string LinkAcaoIconText { get; set; }
        public string TipoNotificacao { get; set; }
        /// <summary>
        /// Poll options travel as a single string rather than a list.
        /// </summary>
        public string OpcoesVotacaoEnquete { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class ImagemMensagem : SOLRITRAAzureModelBase, IImagemMensagem
    {
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string IdImagem { get; set; }
        public byte[] Imagem { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class RespostaEnquete : SOLRITRAAzureModelBase, IRespostaEnquete
    {
        public string Id { get; set; }
        public string IdMensagemOrigem { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string CodUsuario { get; set; }
        public string Resposta { get; set; }
        /// <summary>
        /// Uses DateTime, not DateTimeOffset as on MensagemIndividual's field of the same name, so
        /// no offset is kept.
        /// </summary>
        public DateTime DataEnvioMensagem { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class DispositivosUsuario : SOLRITRAAzureModelBase, IDispositivosUsuario
    {
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string CodUsuario { get; set; }
        public string CodDispostivo { get; set; }
        public string CodInstalacaoAzure { get; set; }
        public string VersaoAPP { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }

        /// <summary>
        /// Deserialization is delegated to SOLRITRAJsonHelper, and the result is typed as the
        /// interface.
        /// </summary>
        public static IDispositivosUsuario JsonToObject(string json)
        {
            return SOLRITRAJsonHelper<DispositivosUsuario>.JsonToObject(json);
        }
    }

    /// <summary>
    /// Has no Id or timestamps. Its interface exposes five members and leaves out CodColigada and
    /// CodFilial.
    /// </summary>
    public class GeolocalizacaoUsuario : SOLRITRAAzureModelBase, IGeolocalizacaoUsuario
    {
        public string CodInstituicao { get; set; }
        public string CodUsuario { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        /// <summary>
        /// Coordinates are plain doubles with no range check.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string ModeloDispositivo { get; set; }
    }
}

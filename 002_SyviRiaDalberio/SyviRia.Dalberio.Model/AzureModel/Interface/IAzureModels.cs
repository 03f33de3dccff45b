/*
 * Interfaces the app codes against for the Azure-backed records, one per class in AzureModels.cs.
 * They mostly expose business fields only. Timestamps and Deleted appear only where listed, so
 * code holding an interface cannot reach the other bookkeeping fields.
 */
using System;

namespace SyviRia.Dalberio.Model.AzureModel.Interface
{
    /// <summary>
    /// Tema (cores, logomarca, aplicativos de login social) da instituição.
    /// </summary>
    public interface IAppTheme
    {
        /// <summary>
        /// Every property is read-write, so any holder of the interface can change the theme in
        /// place.
        /// </summary>
        string Id { get; set; }
        string Nome { get; set; }
        byte[] Logomarca { get; set; }
        string DividerBottomColor { get; set; }
        string MenuTextColor { get; set; }
        string MenuBackGroundColor { get; set; }
        string PageBackgroundColor { get; set; }
        string TextColorPrimary { get; set; }
        string FacebookAppId { get; set; }
        string GoogleAppId { get; set; }

        /// <summary>Cor de destaque: a cor do menu, ou a do texto do menu quando o menu tem a cor da página.</summary>
        string ThemeColor { get; }
    }

    public interface IParametros
    {
        string Id { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string NivelEnsino { get; set; }
        string Nome { get; set; }
        /// <summary>
        /// A plain flag; nothing in these types acts on it.
        /// </summary>
        bool RequerAtualizacaoApp { get; set; }
        string RouteLoginEducaMobile { get; set; }
        string RouteLogoutEducaMobile { get; set; }
        string UrlEducaMobile { get; set; }
        string VersaoRM { get; set; }
    }

    public interface ICategoria
    {
        string Id { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string NivelEnsino { get; set; }
        string IdCategoria { get; set; }
        string NomeCategoria { get; set; }
        string CorCategoria { get; set; }
        /// <summary>
        /// Raw image bytes, the same shape as Logomarca and IImagemMensagem.Imagem.
        /// </summary>
        byte[] Imagem { get; set; }
    }

    /// <summary>
    /// Notificação individual (aviso) mostrada na timeline.
    /// </summary>
    public interface IMensagemIndividual
    {
        string Id { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string NivelEnsino { get; set; }
        string CodUsuario { get; set; }
        string IdCategoria { get; set; }
        string IdImagem { get; set; }
        string IdAnexo { get; set; }
        string IdMensagemComum { get; set; }
        string Assunto { get; set; }
        string Texto { get; set; }
        string TextoPush { get; set; }
        /// <summary>
        /// Non-nullable, so every message has a send time, unlike DataExpiracao.
        /// </summary>
        DateTimeOffset DataEnvioMensagem { get; set; }
        DateTimeOffset? DataExpiracao { get; set; }
        bool MensagemLida { get; set; }
        string LinkAcao { get; set; }
        string LinkAcaoLabel { get; set; }
        string LinkAcaoIconText { get; set; }
        string TipoNotificacao { get; set; }
        string OpcoesVotacaoEnquete { get; set; }
        /// <summary>
        /// Deleted is exposed here, but CreatedAt and UpdatedAt are not.
        /// </summary>
        bool Deleted { get; set; }
    }

    /// <summary>
    /// Pairs an IdImagem with its bytes; IMensagemIndividual refers to an image by the same
    /// IdImagem.
    /// </summary>
    public interface IImagemMensagem
    {
        string Id { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string IdImagem { get; set; }
        byte[] Imagem { get; set; }
    }

    /// <summary>
    /// The only interface here that exposes CreatedAt, UpdatedAt and Deleted together.
    /// </summary>
    public interface IRespostaEnquete
    {
        string Id { get; set; }
        string IdMensagemOrigem { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string NivelEnsino { get; set; }
        string CodUsuario { get; set; }
        string Resposta { get; set; }
        /// <summary>
        /// DateTime without offset, unlike the message's DateTimeOffset send date, so convert one
        /// before comparing the two.
        /// </summary>
        DateTime DataEnvioMensagem { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        bool Deleted { get; set; }
    }

    /// <summary>
    /// Aparelho do usuário registrado para receber push.
    /// </summary>
    public interface IDispositivosUsuario
    {
        /// <summary>
        /// Exposes the Azure installation id and app version alongside the device id. The class's
        /// JsonToObject returns objects typed as this interface.
        /// </summary>
        string Id { get; set; }
        string CodInstituicao { get; set; }
        int CodColigada { get; set; }
        int CodFilial { get; set; }
        string CodUsuario { get; set; }
        string CodDispostivo { get; set; }
        string CodInstalacaoAzure { get; set; }
        string VersaoAPP { get; set; }
    }

    /// <summary>
    /// Narrower than its class: CodColigada, CodFilial and any Id are not exposed.
    /// </summary>
    public interface IGeolocalizacaoUsuario
    {
        string CodInstituicao { get; set; }
        string CodUsuario { get; set; }
        double Latitude { get; set; }
        double Longitude { get; set; }
        string ModeloDispositivo { get; set; }
    }
}

/*
 * Data shapes for the notification timeline: messages, categories, images, attachment lists and
 * poll answers, each with a paged Itens* wrapper, plus a banner record. Messages carry string ids
 * whose names match fields on CategoriaDTO and ImagemDTO; nothing here resolves them. Each wrapper
 * starts its items list empty and carries hasNext for paging. Most records also carry CreatedAt,
 * UpdatedAt and Deleted.
 */
using System;
using System.Collections.Generic;

namespace SyviRia.Dalberio.Model.DTO
{
    /// <summary>
    /// Notificação (aviso) da timeline, rota v2/Mensagem.
    /// </summary>
    public class MensagemDTO
    {
        /// <summary>
        /// The record's own key, separate from the IdCategoria, IdImagem, IdAnexo and
        /// IdMensagemComum references below.
        /// </summary>
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string CodUsuario { get; set; }
        public string IdCategoria { get; set; }
        public string IdImagem { get; set; }
        public string IdAnexo { get; set; }
        public string IdMensagemComum { get; set; }
        public string Assunto { get; set; }
        public string Texto { get; set; }
        public string TextoPush { get; set; }
        /// <summary>
        /// The send time is required, while DataExpiracao is nullable. Nothing here compares either
        /// one with the current time.
        /// </summary>
        public DateTimeOffset DataEnvioMensagem { get; set; }
        public DateTimeOffset? DataExpiracao { get; set; }
        public bool MensagemLida { get; set; }
        /// <summary>
        /// An optional action link, with its own label and icon text for display.
        /// </summary>
        public string LinkAcao { get; set; }
        public string LinkAcaoLabel { get; set; }
        public string LinkAcaoIconText { get; set; }
        public string TipoNotificacao { get; set; }
        /// <summary>
        /// Poll options come as one string, not a list, so splitting them is up to the reader.
        /// Answers are carried by RespostaEnqueteDTO.
        /// </summary>
        public string OpcoesVotacaoEnquete { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class ItensMensagemDTO
    {
        /// <summary>
        /// Starts empty, so a page without items is an empty list rather than null.
        /// </summary>
        public List<MensagemDTO> items { get; set; } = new List<MensagemDTO>();
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Categoria das notificações, rota v2/Categoria.
    /// </summary>
    public class CategoriaDTO
    {
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string IdCategoria { get; set; }
        public string NomeCategoria { get; set; }
        /// <summary>
        /// Colour is kept as a string and is not validated.
        /// </summary>
        public string CorCategoria { get; set; }
        /// <summary>
        /// The category image is held as raw bytes.
        /// </summary>
        public byte[] Imagem { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class ItensCategoriaDTO
    {
        public List<CategoriaDTO> items { get; set; } = new List<CategoriaDTO>();
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Imagem de uma notificação, rota v2/Imagem.
    /// </summary>
    public class ImagemDTO
    {
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string IdImagem { get; set; }
        /// <summary>
        /// Image content as raw bytes, keyed by IdImagem.
        /// </summary>
        public byte[] Imagem { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class ItensImagemDTO
    {
        public List<ImagemDTO> items { get; set; } = new List<ImagemDTO>();
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Anexos de uma notificação (rota v2/MensagemAnexo); Anexo é a lista de arquivos em JSON.
    /// </summary>
    public class MensagemAnexoDTO
    {
        public string Id { get; set; }
        public string Anexo { get; set; }
    }

    public class ItensMensagemAnexoDTO
    {
        public List<MensagemAnexoDTO> items { get; set; } = new List<MensagemAnexoDTO>();
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Resposta de enquete, rota v2/RespostaEnquete.
    /// </summary>
    public class RespostaEnqueteDTO
    {
        public string Id { get; set; }
        /// <summary>
        /// The link to the originating message is a plain string field; no type reference enforces
        /// it.
        /// </summary>
        public string IdMensagemOrigem { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string CodUsuario { get; set; }
        public string Resposta { get; set; }
        /// <summary>
        /// DateTime here, unlike the DateTimeOffset in MensagemDTO, so no offset is kept.
        /// </summary>
        public DateTime DataEnvioMensagem { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public bool Deleted { get; set; }
    }

    public class ItensRespostaEnqueteDTO
    {
        public List<RespostaEnqueteDTO> items { get; set; } = new List<RespostaEnqueteDTO>();
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Banner with an int Id, unlike the string ids above.
    /// </summary>
    public class BannerDTO
    {
        public int Id { get; set; }
        public string Titulo { get; set; }
        public string LinkImagem { get; set; }
        public string Link { get; set; }
        /// <summary>
        /// Start and end dates bound the banner, but nothing here checks the current date against
        /// them.
        /// </summary>
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
    }
}

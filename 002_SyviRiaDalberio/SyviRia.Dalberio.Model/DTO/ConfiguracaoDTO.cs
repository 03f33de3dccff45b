/*
 * Data shapes for institution configuration: theme, parameters with mobile portal routes,
 * educational parametrisation, the RM menu items a user may access, a packed offline database and
 * push notification content. They are plain property bags. The Itens* wrappers start with an empty
 * items list, so one built in code or read from a payload that omits items holds an empty
 * collection rather than null. Each wrapper also carries a hasNext paging flag. Only
 * ParametrizacaoDTO has a static conversion from JSON, through SOLRITRAJsonHelper.
 */
using System;
using System.Collections.Generic;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Model.DTO
{
    /// <summary>
    /// Tema da instituição, rota v2/AppTheme/{guid}.
    /// </summary>
    public class AppTemaDTO
    {
        public string Id { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// The logo is held as raw bytes rather than a link.
        /// </summary>
        public byte[] Logomarca { get; set; }
        /// <summary>
        /// Colours are kept as strings, and their format is not checked here.
        /// </summary>
        public string DividerBottomColor { get; set; }
        public string MenuTextColor { get; set; }
        public string MenuBackGroundColor { get; set; }
        public string PageBackgroundColor { get; set; }
        public string TextColorPrimary { get; set; }
        public string FacebookAppId { get; set; }
        public string GoogleAppId { get; set; }
        /// <summary>
        /// Timestamps are nullable offsets, so an absent value stays null.
        /// </summary>
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        /// <summary>
        /// Carried with the record; nothing here filters on it.
        /// </summary>
        public bool Deleted { get; set; }
    }

    public class ItensAppTemaDTO
    {
        /// <summary>
        /// The initializer keeps items non-null when the key is absent.
        /// </summary>
        public List<AppTemaDTO> items { get; set; } = new List<AppTemaDTO>();
        /// <summary>
        /// Paging flag; the items list holds only the current page.
        /// </summary>
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Parâmetros da instituição (endereço do EducaMobile), rota v2/Parametro/{guid}.
    /// </summary>
    public class ParametrosDTO
    {
        public string Id { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string Nome { get; set; }
        public bool RequerAtualizacaoApp { get; set; }
        /// <summary>
        /// The login and logout routes are kept apart from UrlEducaMobile; this type does not join
        /// them.
        /// </summary>
        public string RouteLoginEducaMobile { get; set; }
        public string RouteLogoutEducaMobile { get; set; }
        public string UrlEducaMobile { get; set; }
        public string VersaoRM { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
    }

    public class ItensParametrosDTO
    {
        public List<ParametrosDTO> items { get; set; } = new List<ParametrosDTO>();
        public bool hasNext { get; set; }
    }

    /// <summary>
    /// Parametrização da instituição, rota Mensagens/Parametrizacao.
    /// </summary>
    public class ParametrizacaoDTO
    {
        /// <summary>
        /// The type is declared with the financial DTOs in the same namespace and holds the
        /// institution's feature switches.
        /// </summary>
        public ParametrizacaoEducacionalDTO Educacional { get; set; }

        /// <summary>
        /// Returns the concrete type, unlike the permission classes, which return an interface.
        /// There is no matching ObjectToJson here.
        /// </summary>
        public static ParametrizacaoDTO JsonToObject(string json)
        {
            return SOLRITRAJsonHelper<ParametrizacaoDTO>.JsonToObject(json);
        }
    }

    /// <summary>
    /// Itens de menu do RM a que o usuário tem acesso, rota api/framework/v1/menus/{id}.
    /// </summary>
    public class PermissaoMenuDTO
    {
        /// <summary>
        /// Starts empty, so a response without menuItems yields no accessible items instead of
        /// null.
        /// </summary>
        public List<PermissaoMenuItemDTO> menuItems { get; set; } = new List<PermissaoMenuItemDTO>();
    }

    public class PermissaoMenuItemDTO
    {
        public string id { get; set; }
        public string parentId { get; set; }
        public string description { get; set; }
        public int tagMenu { get; set; }
    }

    /// <summary>
    /// Base offline de usuários/turmas (SQLite compactado em zip).
    /// </summary>
    public class TurmaDisciplinaSQLiteDTO
    {
        /// <summary>
        /// The whole archive is held in memory as one array, and nothing here unpacks it.
        /// </summary>
        public byte[] File { get; set; }
    }

    /// <summary>
    /// Explicit values fix the number each status maps to, so reordering members does not change
    /// them.
    /// </summary>
    public enum ENotificationStatus
    {
        Todos = 0,
        Logado = 1,
        Deslogado = 2
    }

    /// <summary>
    /// Mensagem geral enviada por push ({"Texto": ..., "StatusNotificacao": ...}).
    /// </summary>
    public class NotificationModel
    {
        public string Chamada { get; set; }
        public string Texto { get; set; }
        public string TextoAndroid { get; set; }
        public string NovaVersao { get; set; }
        public ENotificationStatus StatusNotificacao { get; set; }
    }
}

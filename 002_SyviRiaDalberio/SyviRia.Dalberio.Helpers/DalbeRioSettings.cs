/*
 * Keeps the app's session, permissions and configuration in the inherited AppSettings key-value
 * store, mostly as JSON strings, and exposes them as typed properties. Each typed property is
 * built on a raw string property: it deserializes on every get and serializes on every set. An
 * object returned from a getter is therefore a fresh copy, and changes to it are stored only when
 * it is assigned back. An empty or whitespace string means nothing is stored, and getters then
 * return null, an empty collection or a default object with its permission flags off, depending on
 * the property. The theme getter fills blank colors from overridable defaults, and login checks
 * such as UsuarioLogado and TagUsuario are derived from the stored Usuario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers
{
    /// <summary>
    /// Adds the app-specific settings on top of SOLRITRASettings, from which AppSettings,
    /// FacebookUser and GoogleUser are inherited, since none of them is declared here.
    /// </summary>
    public class DalbeRioSettings : SOLRITRASettings, IDalbeRioSettings
    {
        /// <summary>
        /// Placed between the institution code and the user code in TagUsuario, so changing it
        /// changes every tag built from then on.
        /// </summary>
        public const string SEPARATOR = "#edu#";
        public const string DROID_APP_NAME = "dalbeRio";
        #region Tema

        //Cinza claro
        protected virtual string DIVIDER_BOTTOM_COLOR => "#B3B3B3";
        //Branco para manter o atual
        protected virtual string MENU_TEXT_COLOR => "#ffffff";
        //Azul
        protected virtual string MENU_BACKGROUND_COLOR => "#007085";
        //Cinza escuro
        protected virtual string TEXT_COLOR_PRIMARY => "#666666";
        //Branco
        protected virtual string PAGE_BACKGROUND_COLOR => "#ffffff";

        #endregion      

        #region Keys

        /// <summary>
        /// Each *Key string is the name a value is stored under; renaming one leaves values saved
        /// under the old name unread, and the getter falls back to its default. The JSON defaults
        /// are empty strings, which the typed getters treat as nothing stored.
        /// </summary>
        private string DispositivoUsuarioJsonKey = "DispositivoUsuarioJson_Key";
        private readonly string DispositivoUsuarioJsonDefault = string.Empty;
        public string DispositivoUsuarioJson
        {
            get { return AppSettings.GetValueOrDefault(DispositivoUsuarioJsonKey, DispositivoUsuarioJsonDefault); }
            set { AppSettings.AddOrUpdateValue(DispositivoUsuarioJsonKey, value); }
        }

        private string UsuarioLogadoJsonKey = "UsuarioLogadoJson_Key";
        private readonly string UsuarioLogadoJsonDefault = string.Empty;
        public string UsuarioLogadoJson
        {
            get { return AppSettings.GetValueOrDefault(UsuarioLogadoJsonKey, UsuarioLogadoJsonDefault); }
            set { AppSettings.AddOrUpdateValue(UsuarioLogadoJsonKey, value); }
        }

        private string LastDateSQLiteSyncKey = "LastDateSQLiteSync_Key";
        /// <summary>
        /// Returned by LastSQLiteSyncDate when the key has never been written.
        /// </summary>
        private readonly DateTime LastDateSQLiteSyncDefault = DateTime.MinValue;

        private string AppThemeJsonKey = "AppThemeJson_Key";
        private readonly string AppThemeJsonDefault = string.Empty;
        public string AppThemeJson
        {
            get { return AppSettings.GetValueOrDefault(AppThemeJsonKey, AppThemeJsonDefault); }
            set { AppSettings.AddOrUpdateValue(AppThemeJsonKey, value); }
        }

        private string ParametrosJsonKey = "ParametrosJson_Key";
        private readonly string ParametrosJsonDefault = string.Empty;
        public string ParametrosJson
        {
            get { return AppSettings.GetValueOrDefault(ParametrosJsonKey, ParametrosJsonDefault); }
            set { AppSettings.AddOrUpdateValue(ParametrosJsonKey, value); }
        }

        private string ConfigJsonKey = "ConfigJson_Key";
        private readonly string ConfigJsonDefault = string.Empty;
        public string ConfigJson
        {
            get { return AppSettings.GetValueOrDefault(ConfigJsonKey, ConfigJsonDefault); }
            set { AppSettings.AddOrUpdateValue(ConfigJsonKey, value); }
        }

        private string DependentesJsonKey = "DependentesJson_Key";
        private readonly string DependentesDefault = string.Empty;
        public string DependentesJson
        {
            get { return AppSettings.GetValueOrDefault(DependentesJsonKey, DependentesDefault); }
            set { AppSettings.AddOrUpdateValue(DependentesJsonKey, value); }
        }

        private string MensagemIndividualReceivedJsonKey = "MensagemIndividualReceivedJson_Key";
        private readonly string MensagemIndividualReceivedJsonDefault = string.Empty;
        public string MensagemIndividualReceivedJson
        {
            get { return AppSettings.GetValueOrDefault(MensagemIndividualReceivedJsonKey, MensagemIndividualReceivedJsonDefault); }
            set { AppSettings.AddOrUpdateValue(MensagemIndividualReceivedJsonKey, value); }
        }

        private string ControleInternoJsonKey = "ControleInternoJson_Key";
        private readonly string ControleInternoJsonDefault = string.Empty;
        public string ControleInternoJson
        {
            get { return AppSettings.GetValueOrDefault(ControleInternoJsonKey, ControleInternoJsonDefault); }
            set { AppSettings.AddOrUpdateValue(ControleInternoJsonKey, value); }
        }


        private string IdNotifyJsonKey = "IdNotifyJson_Key";
        /// <summary>
        /// With nothing stored, IdNotify reads as 1 while IdNotifySelected reads as 0.
        /// </summary>
        private readonly int IdNotifyDefault = 1;

        private string IdNotifySelectedJsonKey = "IdNotifySelectedJson_Key";
        private readonly int IdNotifySelectedDefault = 0;

        private string ListNotifyJsonKey = "ListNotifyJson_Key";
        private readonly string ListNotifyJsonDefault = string.Empty;
        public string ListNotifyJson
        {
            get { return AppSettings.GetValueOrDefault(ListNotifyJsonKey, ListNotifyJsonDefault); }
            set { AppSettings.AddOrUpdateValue(ListNotifyJsonKey, value); }
        }

        private string UserAccessExpiredKey = "UserAccessExpired_Key";
        private readonly bool UserAccessExpiredKeyDefault = false;

        private string PermissoesRMJsonKey = "PermissoesRMJson_Key";
        private string PermissoesBibliotecaJsonKey = "PermissoesBibliotecaJson_Key";
        private string PermissoesAgendaJsonKey = "PermissoesAgendaJson_Key";
        private string PermissoesCheckInAulaJsonKey = "PermissoesCheckInAulaJson_Key";
        private string PermissoesCarteirinhaDigitalJsonKey = "PermissoesCarteirinhaDigitalJson_Key";
        private readonly string PermissoesRMJsonDefault = string.Empty;
        private readonly string PermissoesBibliotecaJsonDefault = string.Empty;
        private readonly string PermissoesAgendaJsonDefault = string.Empty;
        private readonly string PermissoesCheckInAulaJsonDefault = String.Empty;
        private readonly string PermissoesCarteirinhaDigitalJsonDefault = String.Empty;
        public string PermissoesRMJson
        {
            get { return AppSettings.GetValueOrDefault(PermissoesRMJsonKey, PermissoesRMJsonDefault); }
            set { AppSettings.AddOrUpdateValue(PermissoesRMJsonKey, value); }
        }

        public string PermissoesBibliotecaJson
        {
            get { return AppSettings.GetValueOrDefault(PermissoesBibliotecaJsonKey, PermissoesBibliotecaJsonDefault); }
            set { AppSettings.AddOrUpdateValue(PermissoesBibliotecaJsonKey, value); }
        }

        public string PermissoesAgendaJson
        {
            get { return AppSettings.GetValueOrDefault(PermissoesAgendaJsonKey, PermissoesAgendaJsonDefault); }
            set { AppSettings.AddOrUpdateValue(PermissoesAgendaJsonKey, value); }
        }

        public string PermissoesCheckInAulaJson
        {
            get { return AppSettings.GetValueOrDefault(PermissoesCheckInAulaJsonKey, PermissoesCheckInAulaJsonDefault); }
            set { AppSettings.AddOrUpdateValue(PermissoesCheckInAulaJsonKey, value); }
        }

        public string PermissoesCarteirinhaDigitalJson
        {
            get { return AppSettings.GetValueOrDefault(PermissoesCarteirinhaDigitalJsonKey, PermissoesCarteirinhaDigitalJsonDefault); }
            set { AppSettings.AddOrUpdateValue(PermissoesCarteirinhaDigitalJsonKey, value); }
        }

        private string LastRunServiceDateKey = "LastRunServiceDate_Key";
        private readonly DateTime LastRunServiceDateKeyDefault = DateTime.MinValue;

        private string LastLoginDateKey = "LastLoginDate_Key";
        private readonly DateTime LastLoginDateKeyDefault = DateTime.MinValue;

        private string LastCodUsuarioJsonKey = "LastCodUsuarioJson_Key";
        private readonly string LastCodUsuarioJsonDefault = string.Empty;

        private string ParametrizacaoJsonKey = "ParametrizacaoJson_Key";
        private readonly string ParametrizacaoJsonDefault = string.Empty;
        public string ParametrizacaoJson
        {
            get { return AppSettings.GetValueOrDefault(ParametrizacaoJsonKey, ParametrizacaoJsonDefault); }
            set { AppSettings.AddOrUpdateValue(ParametrizacaoJsonKey, value); }
        }

        private string LastDeviceRegistryDateKey = "LastDeviceRegistryDate_Key";
        private readonly DateTime LastDeviceRegistryDateKeyDefault = DateTime.MinValue;
        private string LastIndiceTemplateTimelineV2Key = "LastIndiceTemplateTimelineV2_Key";
        private readonly int LastIndiceTemplateTimelineV2KeyDefault = 0;

        private string LastSyncDateKey = "LastSyncDate_Key";
        private readonly DateTime LastSyncDateKeyDefault = DateTime.MinValue;

        private string ListUserSynckey = "ListUserSync_key";
        /// <summary>
        /// Also written by the ListUserSync setter when it is given null, so the entry reads back
        /// as an empty list.
        /// </summary>
        private readonly string ListUserSynckeyDefault = String.Empty;

        private string LastSyncPageKey = "LastSyncPage_Key";
        private readonly int LastSyncPageKeyDefault = 0;

        private string MenuContextoAppJsonKey = "MenuContextoAppJson_Key";
        private readonly string MenuContextoAppJsonDefault = string.Empty;
        public string MenuContextoAppJson
        {
            get { return AppSettings.GetValueOrDefault(MenuContextoAppJsonKey, MenuContextoAppJsonDefault); }
            set { AppSettings.AddOrUpdateValue(MenuContextoAppJsonKey, value); }
        }

        private string ListaBannerJsonKey = "ListaBannerJsonKey_Key";
        private readonly string ListaBannerJsonDefault = string.Empty;
        public string ListaBannerJson
        {
            get { return AppSettings.GetValueOrDefault(ListaBannerJsonKey, ListaBannerJsonDefault); }
            set { AppSettings.AddOrUpdateValue(ListaBannerJsonKey, value); }
        }

        private string MenuPermitidoJsonKey = "MenuPermitidoJsonKey_Key";
        private readonly string MenuPermitidoJsonDefault = string.Empty;

        private string GUIDLoginLojaJsonKey = "GUIDLoginLojaJsonKey_Key";
        private readonly string GUIDLoginLojaJsonDefault = string.Empty;

        #endregion

        #region Propriedades

        /// <summary>
        /// Returns null when nothing is stored. Assigning null writes null under the key, and
        /// because IsNullOrWhiteSpace treats null as empty, the getter then returns null again;
        /// most JSON-backed properties below follow this round trip.
        /// </summary>
        public IDispositivosUsuario DispositivoUsuario
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(DispositivoUsuarioJson))
                {
                    return DispositivosUsuario.JsonToObject(DispositivoUsuarioJson);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    DispositivoUsuarioJson = SOLRITRAJsonHelper<DispositivosUsuario>.ObjectToJson(value as DispositivosUsuario);
                }
                else
                {
                    DispositivoUsuarioJson = null;
                }
            }
        }

        /// <summary>
        /// Deserialized again on every access; UsuarioLogado and TagUsuario each read this property
        /// more than once, so each of those reads parses the JSON anew.
        /// </summary>
        public IUsuario Usuario
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(UsuarioLogadoJson))
                {
                    return SOLRITRAJsonHelper<Usuario>.JsonToObject(UsuarioLogadoJson);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    UsuarioLogadoJson = SOLRITRAJsonHelper<Usuario>.ObjectToJson((Usuario)value);
                }
                else
                {
                    UsuarioLogadoJson = null;
                }
            }
        }

        /// <summary>
        /// Unlike most getters here, this never returns null. A stored theme is deserialized;
        /// otherwise a theme is resolved from the dependency container. Either way PreencherTema
        /// fills its blank colors. The filled colors are not written back, so the stored JSON keeps
        /// its blanks until a theme is assigned.
        /// </summary>
        public virtual IAppTheme Theme
        {
            get
            {
                lock (AppThemeJson)
                {
                    if (!string.IsNullOrWhiteSpace(AppThemeJson))
                    {
                        var tema = SOLRITRAJsonHelper<AppTheme>.JsonToObject(AppThemeJson);
                        tema = PreencherTema(tema);
                        return tema;
                    }
                    else
                    {
                        // The cast requires the registered IAppTheme to be an AppTheme, because
                        // PreencherTema works on that type.
                        var tema = (AppTheme)SOLRITRADependencyResolver.Container.GetService<IAppTheme>();
                        tema = PreencherTema(tema);
                        return tema;
                    }
                }
            }
            set
            {
                lock (AppThemeJson)
                {
                    if (value != null)
                    {
                        AppThemeJson = SOLRITRAJsonHelper<AppTheme>.ObjectToJson(value as AppTheme);
                    }
                    else
                    {
                        AppThemeJson = null;
                    }
                }
            }


        }

        /// <summary>
        /// Returns null when nothing is stored, so callers must check before using the result.
        /// </summary>
        public IParametros Parametros
        {
            get
            {
                lock (ParametrosJson)
                {
                    if (!string.IsNullOrWhiteSpace(ParametrosJson))
                    {
                        return SOLRITRAJsonHelper<Parametros>.JsonToObject(ParametrosJson);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                lock (ParametrosJson)
                {
                    if (value != null)
                    {
                        ParametrosJson = SOLRITRAJsonHelper<Parametros>.ObjectToJson(value as Parametros);
                    }
                    else
                    {
                        ParametrosJson = null;
                    }
                }
            }


        }

        /// <summary>
        /// Returns null when nothing is stored, like Parametros.
        /// </summary>
        public IConfig Config
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(ConfigJson))
                {
                    return SOLRITRAJsonHelper<Config>.JsonToObject(ConfigJson);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    ConfigJson = SOLRITRAJsonHelper<Config>.ObjectToJson(value as Config);
                }
                else
                {
                    ConfigJson = null;
                }
            }
        }

        /// <summary>
        /// Returns an empty list rather than null when nothing is stored. Each get builds a new
        /// list, so an Add or Remove on the result is lost unless the list is assigned back.
        /// </summary>
        public List<IUsuario> Dependentes
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(DependentesJson))
                {
                    return SOLRITRAJsonHelper<List<Usuario>>.JsonToObject(DependentesJson).ToList<IUsuario>();
                }
                else
                {
                    return new List<IUsuario>();
                }
            }
            set
            {
                if (value != null)
                {
                    // ToList serializes a copy of the incoming list rather than the caller's
                    // instance.
                    DependentesJson = SOLRITRAJsonHelper<List<IUsuario>>.ObjectToJson(value.ToList());
                }
                else
                {
                    DependentesJson = null;
                }
            }
        }

        /// <summary>
        /// Returns null when no message is stored.
        /// </summary>
        public IMensagemIndividual MensagemIndividualReceived
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(MensagemIndividualReceivedJson))
                {
                    return SOLRITRAJsonHelper<MensagemIndividual>.JsonToObject(MensagemIndividualReceivedJson);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    MensagemIndividualReceivedJson = SOLRITRAJsonHelper<MensagemIndividual>.ObjectToJson(value as MensagemIndividual);
                }
                else
                {
                    MensagemIndividualReceivedJson = null;
                }
            }
        }

        /// <summary>
        /// Example: with CodInstituicao "1" and CodUsuario "42" the tag is "1#edu#42". With no
        /// stored user, both operands are null, and C# string concatenation treats null as empty,
        /// so the result is just the separator.
        /// </summary>
        public string TagUsuario => Usuario?.CodInstituicao + SEPARATOR + Usuario?.CodUsuario;

        /// <summary>
        /// True only when a user is stored and both codes are non-empty. IsNullOrEmpty is used
        /// here, so codes made only of whitespace still count as logged in.
        /// </summary>
        public bool UsuarioLogado
        {
            get
            {
                if (Usuario is null)
                    return false;
                if (string.IsNullOrEmpty(Usuario.CodInstituicao))
                    return false;
                if (string.IsNullOrEmpty(Usuario.CodUsuario))
                    return false;
                return true;
            }
        }

        /// <summary>
        /// True only when the inherited FacebookUser has a user id and an access token that are
        /// both non-blank.
        /// </summary>
        public bool LogadoNoFacebook
        {
            get
            {
                if (string.IsNullOrWhiteSpace(FacebookUser?.UserId))
                    return false;
                if (string.IsNullOrWhiteSpace(FacebookUser?.OAuthToken.access_token))
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Same test as LogadoNoFacebook, applied to the inherited GoogleUser.
        /// </summary>
        public bool LogadoNoGoogle
        {
            get
            {
                if (string.IsNullOrWhiteSpace(GoogleUser?.UserId))
                    return false;
                if (string.IsNullOrWhiteSpace(GoogleUser?.OAuthToken?.access_token))
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Returns a new ControleInterno with its own defaults when nothing is stored, so the
        /// getter never yields null.
        /// </summary>
        public IControleInterno ControleInterno
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(ControleInternoJson))
                {
                    return SOLRITRAJsonHelper<ControleInterno>.JsonToObject(ControleInternoJson);
                }
                else
                {
                    return new ControleInterno();
                }
            }
            set
            {
                if (value != null)
                {
                    ControleInternoJson = SOLRITRAJsonHelper<ControleInterno>.ObjectToJson(value as ControleInterno);
                }
                else
                {
                    ControleInternoJson = null;
                }
            }
        }

        /// <summary>
        /// Unlike the other date properties, this one is returned exactly as stored, with no
        /// ToLocalTime conversion.
        /// </summary>
        public DateTime LastSQLiteSyncDate
        {
            get { return AppSettings.GetValueOrDefault(LastDateSQLiteSyncKey, LastDateSQLiteSyncDefault); }
            set { AppSettings.AddOrUpdateValue(LastDateSQLiteSyncKey, value); }
        }

        /// <summary>
        /// Plain integer setting with no JSON; it reads as 1 until the first write.
        /// </summary>
        public int IdNotify
        {
            get { return AppSettings.GetValueOrDefault(IdNotifyJsonKey, IdNotifyDefault); }
            set { AppSettings.AddOrUpdateValue(IdNotifyJsonKey, value); }
        }

        public int IdNotifySelected
        {
            get { return AppSettings.GetValueOrDefault(IdNotifySelectedJsonKey, IdNotifySelectedDefault); }
            set { AppSettings.AddOrUpdateValue(IdNotifySelectedJsonKey, value); }
        }

        /// <summary>
        /// Keys are integers and values are typed as object, so the concrete type of each value
        /// after a read is whatever the JSON helper produces. An empty dictionary is returned when
        /// nothing is stored, and each get builds a new one.
        /// </summary>
        public Dictionary<int, object> ListNotifyReceived
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(ListNotifyJson))
                {
                    return SOLRITRAJsonHelper<Dictionary<int, object>>.JsonToObject(ListNotifyJson);
                }
                else
                {
                    return new Dictionary<int, object>();
                }
            }
            set
            {
                if (value != null)
                {
                    ListNotifyJson = SOLRITRAJsonHelper<Dictionary<int, object>>.ObjectToJson(value);
                }
                else
                {
                    ListNotifyJson = null;
                }
            }
        }

        /// <summary>
        /// Any exception while reading is caught and reported as false, which is also the default.
        /// A caller therefore cannot tell a failed read from access that has not expired.
        /// </summary>
        public bool UserAccessExpired
        {
            get
            {
                lock (UserAccessExpiredKey)
                {
                    try
                    {
                        return AppSettings.GetValueOrDefault(UserAccessExpiredKey, UserAccessExpiredKeyDefault);
                    }catch(Exception)
                    {
                        return false;
                    }
                }
            }
            set
            {
                lock (UserAccessExpiredKey)
                {
                    AppSettings.AddOrUpdateValue(UserAccessExpiredKey, value);
                }
            }
        }

        /// <summary>
        /// With nothing stored, returns a default MsgPermissoes whose IsMensagensPessoais is false,
        /// so the getter never yields null.
        /// </summary>
        public IMsgPermissoes PermissoesRM
        {
            get
            {
                lock (PermissoesRMJson)
                {
                    if (!string.IsNullOrWhiteSpace(PermissoesRMJson))
                    {
                        return MsgPermissoes.JsonToObject(PermissoesRMJson);
                    }

                    return new MsgPermissoes() { IsMensagensPessoais = false };
                }
            }
            set
            {
                lock (PermissoesRMJson)
                {
                    if (value != null)
                    {
                        PermissoesRMJson = MsgPermissoes.ObjectToJson(value as MsgPermissoes);
                    }
                    else
                    {
                        PermissoesRMJson = null;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the stored JSON, so the next read of PermissoesRM returns the default object with
        /// IsMensagensPessoais false.
        /// </summary>
        public void InicializaPermissoesRM()
        {
            PermissoesRMJson = null;
        }

        /// <summary>
        /// The stored value is passed through ToLocalTime on every read. A value of Kind Local
        /// comes back unchanged, a Utc value is shifted to local time, and an Unspecified value is
        /// treated as UTC, so the result depends on the Kind the store returns.
        /// </summary>
        public DateTime LastRunServiceDate
        {
            get
            {
                lock (LastRunServiceDateKey)
                {
                    var result = AppSettings.GetValueOrDefault(LastRunServiceDateKey, LastRunServiceDateKeyDefault);
                    result = result.ToLocalTime();

                    return result;
                }
            }
            set
            {
                lock (LastRunServiceDateKey)
                {
                    AppSettings.AddOrUpdateValue(LastRunServiceDateKey, value);
                }
            }
        }

        /// <summary>
        /// Read the same way as LastRunServiceDate: stored as given, converted with ToLocalTime on
        /// each get.
        /// </summary>
        public DateTime LastLoginDate
        {
            get
            {
                lock (LastLoginDateKey)
                {
                    var result = AppSettings.GetValueOrDefault(LastLoginDateKey, LastLoginDateKeyDefault);
                    result = result.ToLocalTime();

                    return result;
                }
            }
            set
            {
                lock (LastLoginDateKey)
                {
                    AppSettings.AddOrUpdateValue(LastLoginDateKey, value);
                }
            }
        }

        /// <summary>
        /// Plain string setting with no JSON conversion; it reads as an empty string until written.
        /// </summary>
        public string LastCodUsuario
        {
            get { return AppSettings.GetValueOrDefault(LastCodUsuarioJsonKey, LastCodUsuarioJsonDefault); }
            set { AppSettings.AddOrUpdateValue(LastCodUsuarioJsonKey, value); }
        }

        /// <summary>
        /// Never null. With nothing stored, it returns a DTO whose Educacional section sets
        /// PermiteAlterarSenha to true and HabilitarFinanceiroDalbeRio, HabilitarTokenFlexivel and
        /// PermitePagamentoAutomatico to false. Other members of ParametrizacaoDTO keep the type's
        /// own defaults.
        /// </summary>
        public ParametrizacaoDTO Parametrizacao
        {
            get
            {
                lock (ParametrizacaoJson)
                {
                    if (!string.IsNullOrWhiteSpace(ParametrizacaoJson))
                    {
                        return ParametrizacaoDTO.JsonToObject(ParametrizacaoJson);
                    }

                    return new ParametrizacaoDTO
                    {
                        Educacional = new Model.DTO.ParametrizacaoEducacionalDTO
                        {
                            PermiteAlterarSenha = true,
                            HabilitarFinanceiroDalbeRio = false,
                            HabilitarTokenFlexivel = false,
                            PermitePagamentoAutomatico = false
                        }
                    };
                }
            }
            set
            {
                lock (ParametrizacaoJson)
                {
                    if (value != null)
                    {
                        ParametrizacaoJson = SOLRITRAJsonHelper<ParametrizacaoDTO>.ObjectToJson(value as ParametrizacaoDTO);
                    }
                    else
                    {
                        ParametrizacaoJson = null;
                    }
                }
            }
        }

        /// <summary>
        /// With nothing stored, returns a default BibliotecaPermissoes whose IsPesquisarReservar is
        /// false.
        /// </summary>
        public IBibliotecaPermissoes PermissoesBiblioteca
        {
            get
            {
                lock (PermissoesBibliotecaJson)
                {
                    if (!string.IsNullOrWhiteSpace(PermissoesBibliotecaJson))
                    {
                        return BibliotecaPermissoes.JsonToObject(PermissoesBibliotecaJson);
                    }

                    return new BibliotecaPermissoes() { IsPesquisarReservar = false };
                }
            }
            set
            {
                lock (PermissoesBibliotecaJson)
                {
                    if (value != null)
                    {
                        PermissoesBibliotecaJson = BibliotecaPermissoes.ObjectToJson(value as BibliotecaPermissoes);
                    }
                    else
                    {
                        PermissoesBibliotecaJson = null;
                    }
                }
            }
        }

        /// <summary>
        /// With nothing stored, returns a default AgendaPermissoes whose IsAcessoProfessor is
        /// false.
        /// </summary>
        public IAgendaPermissoes PermissoesAgenda
        {
            get
            {
                lock (PermissoesAgendaJson)
                {
                    if (!string.IsNullOrWhiteSpace(PermissoesAgendaJson))
                    {
                        return AgendaPermissoes.JsonToObject(PermissoesAgendaJson);
                    }

                    return new AgendaPermissoes() { IsAcessoProfessor = false };
                }
            }
            set
            {
                lock (PermissoesAgendaJson)
                {
                    if (value != null)
                    {
                        PermissoesAgendaJson = AgendaPermissoes.ObjectToJson(value as AgendaPermissoes);
                    }
                    else
                    {
                        PermissoesAgendaJson = null;
                    }
                }
            }
        }

        /// <summary>
        /// With nothing stored, returns a default CheckInAulaPermissoes whose PermiteAcesso is
        /// false.
        /// </summary>
        public ICheckInAulaPermissoes PermissoesCheckInAula
        {
            get
            {
                lock (PermissoesCheckInAulaJson)
                {
                    if (!string.IsNullOrWhiteSpace(PermissoesCheckInAulaJson))
                    {
                        return CheckInAulaPermissoes.JsonToObject(PermissoesCheckInAulaJson);
                    }

                    return new CheckInAulaPermissoes() { PermiteAcesso = false };
                }
            }
            set
            {
                lock (PermissoesCheckInAulaJson)
                {
                    if (value != null)
                    {
                        PermissoesCheckInAulaJson = CheckInAulaPermissoes.ObjectToJson(value as CheckInAulaPermissoes);
                    }
                    else
                    {
                        PermissoesCheckInAulaJson = null;
                    }
                }
            }
        }

        /// <summary>
        /// With nothing stored, returns a default CarteirinhaDigitalPermissoes whose PermiteAcesso
        /// is false.
        /// </summary>
        public ICarteirinhaDigitalPermissoes PermissoesCarteirinhaDigital
        {
            get
            {
                lock (PermissoesCarteirinhaDigitalJson)
                {
                    if (!string.IsNullOrWhiteSpace(PermissoesCarteirinhaDigitalJson))
                    {
                        return CarteirinhaDigitalPermissoes.JsonToObject(PermissoesCarteirinhaDigitalJson);
                    }

                    return new CarteirinhaDigitalPermissoes() { PermiteAcesso = false };
                }
            }
            set
            {
                lock (PermissoesCarteirinhaDigitalJson)
                {
                    if (value != null)
                    {
                        PermissoesCarteirinhaDigitalJson = CarteirinhaDigitalPermissoes.ObjectToJson(value as CarteirinhaDigitalPermissoes);
                    }
                    else
                    {
                        PermissoesCarteirinhaDigitalJson = null;
                    }
                }
            }
        }

        /// <summary>
        /// True once at least 15 days have passed since LastDeviceRegistryDate, compared against
        /// today's date at midnight. Example: a registry at 1 March 10:00 gives 16 March 10:00; on
        /// 16 March Today is 00:00, which is earlier, so the result is false until 17 March. With
        /// no date stored, the value is at or near DateTime.MinValue, so the result is true.
        /// </summary>
        public bool IsNewRegistryPush
        {
            get
            {
                DateTime newRegistry = LastDeviceRegistryDate.AddDays(15);
                return DateTime.Today >= newRegistry;
            }
        }

        /// <summary>
        /// Converted with ToLocalTime on each read, like the other date properties;
        /// IsNewRegistryPush depends on this local value.
        /// </summary>
        public DateTime LastDeviceRegistryDate
        {
            get
            {
                var result = AppSettings.GetValueOrDefault(LastDeviceRegistryDateKey, LastDeviceRegistryDateKeyDefault);
                result = result.ToLocalTime();

                return result;
            }
            set { AppSettings.AddOrUpdateValue(LastDeviceRegistryDateKey, value); }
        }
        /// <summary>
        /// Plain integer setting that reads as 0 until the first write.
        /// </summary>
        public int LastIndiceTemplateTimelineV2
        {
            get { return AppSettings.GetValueOrDefault(LastIndiceTemplateTimelineV2Key, LastIndiceTemplateTimelineV2KeyDefault); }
            set { AppSettings.AddOrUpdateValue(LastIndiceTemplateTimelineV2Key, value); }
        }

        /// <summary>
        /// Converted with ToLocalTime on each read, the same way as LastRunServiceDate.
        /// </summary>
        public DateTime LastSyncDate
        {
            get
            {
                var result = AppSettings.GetValueOrDefault(LastSyncDateKey, LastSyncDateKeyDefault);
                result = result.ToLocalTime();

                return result;
            }
            set { AppSettings.AddOrUpdateValue(LastSyncDateKey, value); }
        }

        /// <summary>
        /// The list of user codes is stored as a JSON array. The getter returns an empty list when
        /// nothing is stored, so it never yields null. Assigning null stores an empty string, which
        /// also reads back as an empty list.
        /// </summary>
        public List<string> ListUserSync
        {
            get
            {
                var ListCodUsuarios = new List<string>();
                var jsonCodUsuarios = AppSettings.GetValueOrDefault(ListUserSynckey, ListUserSynckeyDefault);
                if (!string.IsNullOrWhiteSpace(jsonCodUsuarios))
                {
                    ListCodUsuarios = SOLRITRAJsonHelper<List<String>>.JsonToObject(jsonCodUsuarios);
                }
                return ListCodUsuarios;
            }
            set
            {
                // Starts from the empty default, so a null value clears the entry instead of
                // writing null.
                var ListCodUsuarios = ListUserSynckeyDefault;

                if (value != null)
                {
                    ListCodUsuarios = SOLRITRAJsonHelper<List<String>>.ObjectToJson(value);
                }
                AppSettings.AddOrUpdateValue(ListUserSynckey, ListCodUsuarios);
            }
        }

        /// <summary>
        /// Plain integer setting that reads as 0 until the first write.
        /// </summary>
        public int LastSyncPage
        {
            get { return AppSettings.GetValueOrDefault(LastSyncPageKey, LastSyncPageKeyDefault); }
            set { AppSettings.AddOrUpdateValue(LastSyncPageKey, value); }
        }

        /// <summary>
        /// Returns null when nothing is stored, unlike the list properties that fall back to an
        /// empty list.
        /// </summary>
        public List<MenuContextoAppDTO> MenuContextoApp
        {
            get
            {
                lock (MenuContextoAppJson)
                {
                    if (!string.IsNullOrWhiteSpace(MenuContextoAppJson))
                    {
                        return SOLRITRAJsonHelper<List<MenuContextoAppDTO>>.JsonToObject(MenuContextoAppJson);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                lock (MenuContextoAppJson)
                {
                    if (value != null)
                    {
                        MenuContextoAppJson = SOLRITRAJsonHelper<List<MenuContextoAppDTO>>.ObjectToJson(value);
                    }
                    else
                    {
                        MenuContextoAppJson = null;
                    }
                }
            }

        }

        /// <summary>
        /// Returns null when nothing is stored, like MenuContextoApp.
        /// </summary>
        public List<BannerDTO> ListaBanner
        {
            get
            {
                lock (ListaBannerJson)
                {
                    if (!String.IsNullOrWhiteSpace(ListaBannerJson))
                    {
                        return SOLRITRAJsonHelper<List<BannerDTO>>.JsonToObject(ListaBannerJson);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                lock (ListaBannerJson)
                {
                    if (value != null)
                    {
                        ListaBannerJson = SOLRITRAJsonHelper<List<BannerDTO>>.ObjectToJson(value);
                    }
                    else
                    {
                        ListaBannerJson = null;
                    }
                }
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Replaces each blank color with the matching virtual default and keeps non-blank ones,
        /// changing and returning the same instance. A subclass can change the fallbacks by
        /// overriding those properties. Example: a stored theme with MenuTextColor "" and
        /// MenuBackGroundColor "#123456" ends with MenuTextColor "#ffffff" and keeps "#123456".
        /// </summary>
        private AppTheme PreencherTema(AppTheme tema)
        {
            tema.DividerBottomColor = string.IsNullOrWhiteSpace(tema.DividerBottomColor) ? DIVIDER_BOTTOM_COLOR : tema.DividerBottomColor;
            tema.MenuTextColor = string.IsNullOrWhiteSpace(tema.MenuTextColor) ? MENU_TEXT_COLOR : tema.MenuTextColor;
            tema.MenuBackGroundColor = string.IsNullOrWhiteSpace(tema.MenuBackGroundColor) ? MENU_BACKGROUND_COLOR : tema.MenuBackGroundColor;
            tema.TextColorPrimary = string.IsNullOrWhiteSpace(tema.TextColorPrimary) ? TEXT_COLOR_PRIMARY : tema.TextColorPrimary;
            tema.PageBackgroundColor = string.IsNullOrWhiteSpace(tema.PageBackgroundColor) ? PAGE_BACKGROUND_COLOR : tema.PageBackgroundColor;

            return tema;
        }

        /// <summary>
        /// Raw string setting; any parsing of its content happens in the caller.
        /// </summary>
        public string MenuPermitido
        {
            get { return AppSettings.GetValueOrDefault(MenuPermitidoJsonKey, MenuPermitidoJsonDefault); }
            set { AppSettings.AddOrUpdateValue(MenuPermitidoJsonKey, value); }
        }

        /// <summary>
        /// Raw string setting that reads as an empty string until written.
        /// </summary>
        public string GUIDLoginLoja
        {
            get { return AppSettings.GetValueOrDefault(GUIDLoginLojaJsonKey, GUIDLoginLojaJsonDefault); }
            set { AppSettings.AddOrUpdateValue(GUIDLoginLojaJsonKey, value); }
        }

        /// <summary>
        /// Kept only in memory and never written to AppSettings, so it starts empty each time this
        /// settings object is created. The getter creates the list on first use, and assigning null
        /// makes the next get return a new empty list.
        /// </summary>
        private List<string> ListaCategoriasNaoExistentes;
        public List<string> LstCategoriasNaoExistentes
        {
            get
            {
                if (ListaCategoriasNaoExistentes == null)
                    ListaCategoriasNaoExistentes = new List<string>();
                return ListaCategoriasNaoExistentes;
            }
            set
            {
                ListaCategoriasNaoExistentes = value;
            }
        }

        #endregion
    }
}

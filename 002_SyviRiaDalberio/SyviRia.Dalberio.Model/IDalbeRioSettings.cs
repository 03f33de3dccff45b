/*
 * Declares the settings contract that the app reads and writes across sessions. It covers the
 * signed-in user and dependents, social-login accounts, theme and parameters, one permission
 * object per module, push-notification identifiers, and synchronization bookkeeping such as dates,
 * page and user list. Every member except LastDateExitApp is abstract and must be provided by the
 * implementing class. LastDateExitApp has a body backed by a static field, so implementers get it
 * without declaring it.
 */
using System;
using System.Collections.Generic;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Dalberio.Model
{
    /// <summary>
    /// Configurações guardadas do aplicativo (usuário logado, tema, parâmetros, permissões, controle de push e de sincronização).
    /// </summary>
    public interface IDalbeRioSettings : IRMSSettings
    {
        IDispositivosUsuario DispositivoUsuario { get; set; }
        IUsuario Usuario { get; set; }
        IAppTheme Theme { get; set; }
        IParametros Parametros { get; set; }
        IConfig Config { get; set; }
        List<IUsuario> Dependentes { get; set; }
        IMensagemIndividual MensagemIndividualReceived { get; set; }
        /// <summary>
        /// These four members are get-only here; the interface declares no setter for them.
        /// </summary>
        string TagUsuario { get; }
        bool UsuarioLogado { get; }
        bool LogadoNoFacebook { get; }
        bool LogadoNoGoogle { get; }
        SOLRITRAOAuthUser FacebookUser { get; set; }
        SOLRITRAOAuthUser GoogleUser { get; set; }
        IControleInterno ControleInterno { get; set; }
        DateTime LastSQLiteSyncDate { get; set; }
        int IdNotify { get; set; }
        int IdNotifySelected { get; set; }
        Dictionary<int, object> ListNotifyReceived { get; set; }
        bool UserAccessExpired { get; set; }
        IMsgPermissoes PermissoesRM { get; set; }
        void InicializaPermissoesRM();
        DateTime LastRunServiceDate { get; set; }
        DateTime LastLoginDate { get; set; }
        string LastCodUsuario { get; set; }
        ParametrizacaoDTO Parametrizacao { get; set; }
        IBibliotecaPermissoes PermissoesBiblioteca { get; set; }
        IAgendaPermissoes PermissoesAgenda { get; set; }
        ICheckInAulaPermissoes PermissoesCheckInAula { get; set; }
        ICarteirinhaDigitalPermissoes PermissoesCarteirinhaDigital { get; set; }
        /// <summary>
        /// IsNewRegistryPush is get-only, unlike LastDeviceRegistryDate, which callers can set.
        /// </summary>
        bool IsNewRegistryPush { get; }
        DateTime LastDeviceRegistryDate { get; set; }
        int LastIndiceTemplateTimelineV2 { get; set; }
        DateTime LastSyncDate { get; set; }
        List<string> ListUserSync { get; set; }
        int LastSyncPage { get; set; }
        List<MenuContextoAppDTO> MenuContextoApp { get; set; }
        List<BannerDTO> ListaBanner { get; set; }
        string MenuPermitido { get; set; }
        string GUIDLoginLoja { get; set; }
        List<string> LstCategoriasNaoExistentes { get; set; }

        /// <summary>
        /// Quando o app saiu para outro aplicativo (abrir um arquivo baixado no Acadêmico). DalbeRioSettings não a
        /// declara e nada a lê: fica em memória, com corpo aqui, para não mudar DalbeRioSettings.
        /// </summary>
        DateTime LastDateExitApp
        {
            // Because this is a default interface member, it can be reached only through an
            // IDalbeRioSettings-typed reference, not through the implementing class's own type.
            get => _lastDateExitApp;
            set => _lastDateExitApp = value;
        }

        /// <summary>
        /// The field is static, so every IDalbeRioSettings instance in the process shares one
        /// value. Since nothing stores it, it reads DateTime.MinValue after each start until
        /// something sets it.
        /// </summary>
        private static DateTime _lastDateExitApp = DateTime.MinValue;
    }
}

/*
 * Signs the user in to the configured institution and keeps the resulting session in Settings.
 * Login by code and password, and provider login through LoginOAuth, both go through Entrar.
 * Entrar calls Autenticar, which first fetches the institution's parameters and then authenticates
 * against their UrlEducaMobile. On success GuardaSessao stores the user, dependents, config and
 * session expiry, and SalvaTemaApp records the institution for "Meus GUIDs". LoginAutomatico
 * repeats the authentication with the stored credentials. LerQRCode and SetThemeAppCurrent switch
 * institutions, and AtualizaTela then refreshes the bindings that derive from Config and Settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Login do usuário (código e senha, ou conta Google/Facebook) na instituição configurada, e a sessão guardada.
    /// </summary>
    public class LoginViewModel : BaseViewModel, ILoginViewModel
    {
        /// <summary>
        /// A single static client shared by every instance, used only for the token request to the
        /// login provider.
        /// </summary>
        private static readonly HttpClient ProvedorOAuth = new HttpClient();

        /// <summary>
        /// Bound to the login form. Its CodUsuario also serves as the account for Google/Facebook
        /// login.
        /// </summary>
        private SocialLoginDTO _usuarioLogin;
        private bool _showInvalidPasswordMessage;
        private ICommand _loginCommand;
        private ICommand _qrCodeCommand;
        private ICommand _configCommand;
        private ICommand _meusGuidsCommand;
        private ICommand _loginOnGoogleCommand;
        private ICommand _loginOnFacebookCommand;

        public LoginViewModel() : base()
        {
        }

        #region Propriedades

        public SocialLoginDTO UsuarioLogin
        {
            get => _usuarioLogin;
            set { _usuarioLogin = value; RaisePropertyChanged(nameof(UsuarioLogin)); }
        }

        /// <summary>
        /// When true at AfterBinding, the session-expired alert is shown once and the flag is
        /// reset.
        /// </summary>
        public bool ShowInvalidPasswordMessage
        {
            get => _showInvalidPasswordMessage;
            set { _showInvalidPasswordMessage = value; RaisePropertyChanged(nameof(ShowInvalidPasswordMessage)); }
        }

        /// <summary>Instituição configurada; sem ela a tela só mostra o convite para ler o QR code.</summary>
        public string GUID => Config?.GUID;

        public byte[] LogoMarca => Settings?.Theme?.Logomarca;

        /// <summary>
        /// Queries the stored institution themes on each read, so it reflects new saves only after
        /// a property-changed notice.
        /// </summary>
        public bool ShowBotaoMeusGuids => SOLRITRADependencyResolver.Container.GetService<ITemaAppDataAccess>().GetAll().Any();

        public bool LoginOnFacebookButtonVisible => !string.IsNullOrWhiteSpace(Settings?.Theme?.FacebookAppId);

        public bool LoginOnGoogleButtonVisible => !string.IsNullOrWhiteSpace(Settings?.Theme?.GoogleAppId);

        protected IRootTabViewModel RootTabViewModel => SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>();

        #endregion

        #region Comandos

        /// <summary>
        /// Each command is created on first access and then reused.
        /// </summary>
        public ICommand LoginCommand => _loginCommand ?? (_loginCommand = new Command(async () => await Login()));

        public ICommand QRCodeCommand => _qrCodeCommand ?? (_qrCodeCommand = new Command(async () => await LerQRCode()));

        public ICommand ConfigCommand => _configCommand ?? (_configCommand = new Command(async () => await ConfigAsync()));

        /// <summary>Abre a configuração da instituição (endereço e GUID).</summary>
        protected virtual Task ConfigAsync()
        {
            return PageContext.PushModalAsync<IConfigPage, IConfigViewModel>();
        }

        public ICommand MeusGuidsCommand => _meusGuidsCommand ?? (_meusGuidsCommand = new Command(async () =>
            await PageContext.PushModalAsync<ITemaAppPage, ITemaAppViewModel>()));

        /// <summary>
        /// A null app id is passed on as is. The button that triggers this is hidden in that case
        /// by LoginOnGoogleButtonVisible.
        /// </summary>
        public ICommand LoginOnGoogleCommand => _loginOnGoogleCommand ?? (_loginOnGoogleCommand = new Command(async () =>
            await LoginOAuth(RMSOAuthTypeEnum.Google, DalberioConstants.GOOGLE_SIGNIN_PATH, Settings.Theme?.GoogleAppId)));

        public ICommand LoginOnFacebookCommand => _loginOnFacebookCommand ?? (_loginOnFacebookCommand = new Command(async () =>
            await LoginOAuth(RMSOAuthTypeEnum.Facebook, DalberioConstants.FACEBOOK_SIGNIN_PATH, Settings.Theme?.FacebookAppId)));

        #endregion

        #region Ciclo de vida

        public override void BeforeBinding()
        {
            base.BeforeBinding();

            // An existing form object is kept when the page binds again, so typed text survives. A
            // new one starts with the last code used.
            if (UsuarioLogin == null)
                UsuarioLogin = new SocialLoginDTO { CodUsuario = Settings?.LastCodUsuario };

            AtualizaTela();
        }

        public override async void AfterBinding()
        {
            base.AfterBinding();

            // The flag is cleared before the await, so a second AfterBinding during the alert does
            // not show it again.
            if (ShowInvalidPasswordMessage)
            {
                ShowInvalidPasswordMessage = false;
                await PageContext.DisplayAlert(Translator["SDalbeRio"], Translator["SEduSessaoExpirada"], Translator["SEduCaptionOk"]);
            }
        }

        /// <summary>De volta ao login (configuração ou "Meus GUIDs" fechados): mostra a instituição e o tema atuais.</summary>
        public override void OnAppearing()
        {
            base.OnAppearing();
            AtualizaTela();
            // The navigation bar callback is optional and is skipped when it was never set.
            RootTabViewModel.RefreshNavigationBar?.Invoke(MenuTextColor, MenuBackGroundColor);
        }

        /// <summary>Avisa a tela da instituição, do tema e das opções de login.</summary>
        protected void AtualizaTela()
        {
            // GUID, LogoMarca and the visibility flags are computed properties with no setters, so
            // they change on screen only through these explicit notices.
            RaiseThemeChanged();
            RaisePropertyChanged(nameof(GUID));
            RaisePropertyChanged(nameof(LogoMarca));
            RaisePropertyChanged(nameof(ShowBotaoMeusGuids));
            RaisePropertyChanged(nameof(LoginOnFacebookButtonVisible));
            RaisePropertyChanged(nameof(LoginOnGoogleButtonVisible));
        }

        #endregion

        #region Login

        /// <summary>
        /// Login com o código e a senha digitados.
        /// </summary>
        public virtual async Task Login()
        {
            // The code is trimmed but the password is not. The password is only checked for being
            // empty, so one made of spaces is sent as typed.
            string codUsuario = UsuarioLogin?.CodUsuario?.Trim();
            string senha = UsuarioLogin?.Senha;

            // Without a configured GUID there is no institution to authenticate against, so this
            // check runs before the credentials check.
            if (string.IsNullOrWhiteSpace(GUID))
            {
                await PageContext.DisplayAlert(Translator["SDalbeRio"], Translator["SEduLabelGUIDInvalido"], Translator["SEduCaptionOk"]);
                return;
            }

            if (string.IsNullOrWhiteSpace(codUsuario) || string.IsNullOrEmpty(senha))
            {
                await PageContext.DisplayAlert(Translator["SDalbeRio"], Translator["SEduValidUsuarioSenha"], Translator["SEduCaptionOk"]);
                return;
            }

            await Entrar(new SocialLoginDTO { CodUsuario = codUsuario, Senha = senha, CodInstituicao = GUID });
        }

        /// <summary>
        /// Envia o login ao servidor e, se aceito, guarda a sessão e abre o aplicativo.
        /// </summary>
        protected async Task Entrar(SocialLoginDTO login)
        {
            try
            {
                IsBusy = true;
                BusyMessage = Translator["SEduLoadingAutenticando"];

                var retorno = await Autenticar(login);
                IsBusy = false;

                // Success needs at least one entry in Content. GuardaSessao treats the first entry
                // as the logged user.
                if (retorno.Success && retorno.Content?.Count > 0)
                {
                    GuardaSessao(retorno.Content, login);
                    SalvaTemaApp();

                    // The form is reset to just the code, so the password does not stay in the
                    // bound object.
                    UsuarioLogin = new SocialLoginDTO { CodUsuario = login.CodUsuario };
                    // The login modal is closed first, then the root tab view model loads the
                    // logged-in state.
                    await PageContext.PopModalAsync();
                    await RootTabViewModel.InitLoginAsync(true);
                }
                else if (retorno.ErrorCode == (int)EAuthErrorCode.ExpiredPassword)
                {
                    // An expired password shows the server's message, then opens the
                    // change-password modal with the code and the password just typed.
                    await PageContext.DisplayAlert(Translator["SDalbeRio"], retorno.Message, Translator["SEduCaptionOk"]);
                    await PageContext.PushModalAsync<IChangePasswordPage, IChangePasswordViewModel>(vm =>
                        vm.UsuarioLogin = new SocialLoginDTO { CodUsuario = login.CodUsuario, Senha = login.Senha });
                }
                else
                {
                    // An empty server message falls back to the service-not-found text.
                    await PageContext.DisplayAlert(Translator["SDalbeRio"],
                        string.IsNullOrWhiteSpace(retorno.Message) ? Translator["SEduMessageServicoNaoEncontrado"] : retorno.Message,
                        Translator["SEduCaptionOk"]);
                }
            }
            catch (Exception ex)
            {
                // IsBusy is reset here too, because an exception in Autenticar skips the reset
                // after the await.
                IsBusy = false;
                await PageContext.DisplayAlert(Translator["SDalbeRio"], ex.Message, Translator["SEduCaptionOk"]);
            }
        }

        /// <summary>
        /// Login no servidor da instituição: parâmetros (endereço do EducaMobile) e depois Auth.
        /// </summary>
        protected async Task<SOLRITRAWebServiceListReturn<SocialLoginDTO>> Autenticar(SocialLoginDTO login)
        {
            // Two steps in order. The parameter service on the configured API address supplies
            // UrlEducaMobile, and only then is the authentication service pointed at it.
            var config = Config;
            var parametroService = SOLRITRADependencyResolver.Container.GetService<IParametroService>();
            parametroService.InitService(config.APIAdrres);

            var parametros = await parametroService.GetParametro(login, config.GUID);
            // Parameters replace the stored ones only when they carry a URL. Otherwise the
            // previously stored UrlEducaMobile, which may be null, is used.
            if (!string.IsNullOrWhiteSpace(parametros?.UrlEducaMobile))
                Settings.Parametros = parametros;

            var authService = SOLRITRADependencyResolver.Container.GetService<IAuthenticationService>();
            authService.InitService(Settings.Parametros?.UrlEducaMobile);
            return await authService.LoginDependentes(login);
        }

        /// <summary>
        /// Guarda o usuário logado (com a senha e o token) e os dependentes.
        /// </summary>
        protected void GuardaSessao(List<SocialLoginDTO> usuarios, SocialLoginDTO login)
        {
            // Requires a non-empty list, which both callers check. The password is taken from the
            // request, not from the response.
            var logado = ParaUsuario(usuarios[0]);
            logado.Senha = login.Senha;
            if (string.IsNullOrEmpty(login.OAuthAccessToken)) // no login social o informado é a conta do provedor, não o usuário
                logado.CodUsuarioInformado = login.CodUsuario;

            var settings = Settings;
            settings.Usuario = logado;
            // The dependents list is built from every returned entry, including the first one that
            // is also stored as Usuario.
            settings.Dependentes = usuarios.Select(d => (IUsuario)ParaUsuario(d)).ToList();
            settings.Config = Config;
            settings.LastCodUsuario = login.CodUsuario;
            // Holds the moment the cached login lapses, not the moment of login. LoginAutomatico
            // also compares it to tell whether another login has replaced the session.
            settings.LastLoginDate = DateTime.Now.AddMinutes(DalberioConstants.CacheMinutesLogin);
            settings.UserAccessExpired = false;
        }

        /// <summary>
        /// Plain field-by-field copy into the stored user type. OAuth fields are not part of it.
        /// </summary>
        private static Usuario ParaUsuario(SocialLoginDTO dto)
        {
            return new Usuario
            {
                CodUsuario = dto.CodUsuario,
                CodUsuarioInformado = dto.CodUsuarioInformado,
                Senha = dto.Senha,
                NomeUsuario = dto.NomeUsuario,
                ImagemUsuario = dto.ImagemUsuario,
                CodInstituicao = dto.CodInstituicao,
                CodColigada = dto.CodColigada,
                CodFilial = dto.CodFilial,
                NivelEnsino = dto.NivelEnsino,
                RA = dto.RA,
                CodProf = dto.CodProf,
                Email = dto.Email,
                CodDepentente = dto.CodDepentente,
                TipoUsuario = dto.TipoUsuario,
                ContextosAluno = dto.ContextosAluno,
                ContextosPermitidos = dto.ContextosPermitidos,
                TokenJwt = dto.TokenJwt
            };
        }

        /// <summary>
        /// Guarda o tema da instituição atual entre as instituições usadas ("Meus GUIDs").
        /// </summary>
        private void SalvaTemaApp()
        {
            // Saved only when both the theme id and the GUID are present. The record is keyed by
            // GUID and keeps the current Host as its address.
            var tema = Settings.Theme;
            var config = Config;
            if (string.IsNullOrWhiteSpace(tema?.Id) || string.IsNullOrWhiteSpace(config?.GUID))
                return;

            SOLRITRADependencyResolver.Container.GetService<ITemaAppDataAccess>().Save(new TemaApp
            {
                Id = config.GUID,
                UrlCloud = config.Host,
                Nome = tema.Nome,
                Logomarca = tema.Logomarca,
                DividerBottomColor = tema.DividerBottomColor,
                MenuBackGroundColor = tema.MenuBackGroundColor,
                MenuTextColor = tema.MenuTextColor,
                TextColorPrimary = tema.TextColorPrimary,
                PageBackgroundColor = tema.PageBackgroundColor,
                FacebookAppId = tema.FacebookAppId,
                GoogleAppId = tema.GoogleAppId,
                UpdatedAt = DateTimeOffset.Now
            });
        }

        /// <summary>
        /// Usuário logado para as chamadas de serviço (com a senha, o token e os dados OAuth); null sem login.
        /// </summary>
        public virtual SocialLoginDTO GetUsuarioLogadoDTO()
        {
            // Returns null when no user is stored or the stored user has a blank code.
            var usuario = Settings?.Usuario;
            if (usuario == null || string.IsNullOrWhiteSpace(usuario.CodUsuario))
                return null;

            var oauth = GetUserInfoOAuth();
            // TokenJwt is never null in the result, since a missing token becomes an empty
            // TokenJwtDTO. OAuth fields stay null when GetUserInfoOAuth returns null.
            return new SocialLoginDTO
            {
                CodUsuario = usuario.CodUsuario,
                CodUsuarioInformado = usuario.CodUsuarioInformado,
                Senha = usuario.Senha,
                NomeUsuario = usuario.NomeUsuario,
                ImagemUsuario = usuario.ImagemUsuario,
                CodInstituicao = usuario.CodInstituicao,
                CodColigada = usuario.CodColigada,
                CodFilial = usuario.CodFilial,
                NivelEnsino = usuario.NivelEnsino,
                RA = usuario.RA,
                CodProf = usuario.CodProf,
                Email = usuario.Email,
                CodDepentente = usuario.CodDepentente,
                TipoUsuario = usuario.TipoUsuario,
                ContextosAluno = usuario.ContextosAluno,
                ContextosPermitidos = usuario.ContextosPermitidos,
                TokenJwt = usuario.TokenJwt ?? new TokenJwtDTO(),
                OAuthAccessToken = oauth?.OAuthAccessToken,
                OAuthAppId = oauth?.OAuthAppId,
                OAuthAppIdRM = oauth?.OAuthAppIdRM,
                OAuthExpiresIn = oauth?.OAuthExpiresIn,
                OAuthRefreshToken = oauth?.OAuthRefreshToken,
                OAuthTokenType = oauth?.OAuthTokenType,
                OAuthType = oauth?.OAuthType,
                OAuthUserId = oauth?.OAuthUserId
            };
        }

        /// <summary>
        /// Refaz o login do usuário logado (sessão expirada no servidor) e atualiza a sessão guardada.
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceListReturn<SocialLoginDTO>> LoginAutomatico(SocialLoginDTO usuario)
        {
            // Captured before any await, so it can later be compared with whatever session exists
            // after the server replies.
            var sessao = Settings?.LastLoginDate;
            // The stored session takes precedence. The argument is used only when nothing is
            // stored.
            var logado = GetUsuarioLogadoDTO() ?? usuario;
            // The code the user originally typed is preferred, falling back to the server's
            // CodUsuario. The institution falls back to the configured GUID.
            var login = new SocialLoginDTO
            {
                CodUsuario = string.IsNullOrWhiteSpace(logado?.CodUsuarioInformado) ? logado?.CodUsuario : logado.CodUsuarioInformado,
                Senha = logado?.Senha,
                CodInstituicao = logado?.CodInstituicao ?? GUID,
                OAuthAccessToken = logado?.OAuthAccessToken,
                OAuthType = logado?.OAuthType,
                OAuthUserId = logado?.OAuthUserId,
                OAuthAppId = logado?.OAuthAppId
            };

            var retorno = await Autenticar(login);
            // Only a 401 or 403 marks access as expired. Other failures, such as a network error,
            // leave the stored session untouched.
            if (retorno.Success && retorno.Content?.Count > 0)
            {
                GuardaSessao(retorno.Content, login);
                // The first entry is replaced by the DTO rebuilt from Settings, so the caller gets
                // the stored password, token and OAuth fields.
                retorno.Content[0] = GetUsuarioLogadoDTO();
            }
            else if ((retorno.StatusCode == System.Net.HttpStatusCode.Unauthorized || retorno.StatusCode == System.Net.HttpStatusCode.Forbidden)
                     && Settings.LastLoginDate == sessao) // não a sessão de um login feito enquanto esperava
            {
                Settings.UserAccessExpired = true; // recusado pelo servidor (sem rede a sessão continua)
            }

            // The server result is returned in every case, including failures.
            return retorno;
        }

        #endregion

        #region Login Google/Facebook

        /// <summary>
        /// Login pela conta do provedor: o provedor de login (no Host da instituição) emite o token da conta informada
        /// no campo de usuário, e o servidor da instituição aceita o token no lugar da senha.
        /// </summary>
        protected async Task LoginOAuth(RMSOAuthTypeEnum tipo, string caminhoProvedor, string appId)
        {
            // The value typed in the user field is sent to the provider as the login hint.
            string conta = UsuarioLogin?.CodUsuario?.Trim();
            if (string.IsNullOrWhiteSpace(conta))
            {
                await PageContext.DisplayAlert(Translator["SDalbeRio"], Translator["SEduValidUsuarioSenha"], Translator["SEduCaptionOk"]);
                return;
            }

            try
            {
                IsBusy = true;
                // The provider address comes from the institution Host plus the provider path, and
                // "token" is appended for the request.
                string provedor = DalberioConstants.CombineUrl(Config.Host, caminhoProvedor);

                // Form-encoded post with login_hint set to the account and client_id set to the
                // app id.
                var resposta = await ProvedorOAuth.PostAsync(DalberioConstants.CombineUrl(provedor, "token"), new FormUrlEncodedContent(
                    new Dictionary<string, string> { ["login_hint"] = conta, ["client_id"] = appId }));
                string json = await resposta.Content.ReadAsStringAsync();
                // A body that does not parse leaves token null, which makes accessToken null and
                // leads to the failure alert.
                var token = SOLRITRAJsonHelper<Newtonsoft.Json.Linq.JObject>.JsonToObject(json);
                string accessToken = (string)token?["access_token"];

                if (!resposta.IsSuccessStatusCode || string.IsNullOrEmpty(accessToken))
                {
                    IsBusy = false;
                    await PageContext.DisplayAlert(Translator["SDalbeRio"], Translator["SEduFalhaLoginOAuth"], Translator["SEduCaptionOk"]);
                    return;
                }

                // When the response has no user_id, the typed account is used. A missing
                // expires_in becomes 0.
                var usuarioOAuth = new SOLRITRAOAuthUser
                {
                    UserId = (string)token["user_id"] ?? conta,
                    OAuthToken = new SOLRITRAOAuthToken { access_token = accessToken, expires_in = (int?)token["expires_in"] ?? 0 }
                };

                // Any type other than Google is stored in the Facebook slot.
                if (tipo == RMSOAuthTypeEnum.Google)
                    Settings.GoogleUser = usuarioOAuth;
                else
                    Settings.FacebookUser = usuarioOAuth;

                // The token takes the place of a password. OAuthType carries the enum's numeric
                // value as text, for example "1" if Google were 1.
                await Entrar(new SocialLoginDTO
                {
                    CodUsuario = conta,
                    CodInstituicao = GUID,
                    OAuthAccessToken = accessToken,
                    OAuthType = ((int)tipo).ToString(),
                    OAuthUserId = usuarioOAuth.UserId,
                    OAuthAppId = appId,
                    OAuthTokenType = "Bearer"
                });
            }
            catch (HttpRequestException)
            {
                // Network failures of the token request get the no-internet message. Entrar
                // handles its own exceptions, so these catches cover the provider call.
                IsBusy = false;
                await PageContext.DisplayAlert(Translator["SDalbeRio"], Translator["SEduSemAcessoInternet"], Translator["SEduCaptionOk"]);
            }
            catch (Exception)
            {
                IsBusy = false;
                await PageContext.DisplayAlert(Translator["SDalbeRio"], Translator["SEduFalhaLoginOAuth"], Translator["SEduCaptionOk"]);
            }
        }

        #endregion

        #region Instituição

        /// <summary>
        /// Lê o QR code da instituição (Host#edu#GUID) e passa a usar a instituição lida.
        /// </summary>
        public virtual async Task LerQRCode()
        {
            // With no reader registered, the configuration page lets the user type the address and
            // GUID instead.
            var leitor = SOLRITRADependencyResolver.Container.GetService<Helpers.IEduQRCodeReader>();
            if (leitor == null)
            {
                // Sem leitor de câmera no aparelho: endereço e GUID digitados na tela de configuração.
                await ConfigAsync();
                return;
            }

            string texto = await leitor.ReadAsync();
            if (string.IsNullOrWhiteSpace(texto))
                return;

            // The text must split into exactly two non-blank parts, host then GUID. Any other
            // shape is rejected before the configuration is touched.
            var partes = texto.Split(new[] { Helpers.DalbeRioSettings.SEPARATOR }, StringSplitOptions.None);
            if (partes.Length != 2 || string.IsNullOrWhiteSpace(partes[0]) || string.IsNullOrWhiteSpace(partes[1]))
            {
                await PageContext.DisplayAlert(Translator["SEduLabelInstituicao"], Translator["SEduQRCodeInvalido"], Translator["SEduCaptionOk"]);
                return;
            }

            // The configuration view model comes from the container and is cast to the library
            // base type to share this page context.
            var configViewModel = SOLRITRADependencyResolver.Container.GetService<IConfigViewModel>();
            ((Lib.Xamarin.Forms.Cross.Base.SOLRITRAViewModelBase)configViewModel).PageContext = PageContext; // o aviso da instituição aparece sobre o login
            var configAtual = Config;
            // The current background-service start hour and interval are passed through unchanged.
            await configViewModel.ChangeContext(partes[0].Trim(), partes[1].Trim(),
                configAtual.HoraInicioExecucaoServicoBackground, configAtual.InterValoExecucaoBackground);

            AtualizaTela();
            RootTabViewModel.RefreshNavigationBar?.Invoke(MenuTextColor, MenuBackGroundColor);
        }

        /// <summary>
        /// Passa a usar a instituição <paramref name="id"/> do endereço <paramref name="url"/>, com o tema dado
        /// (instituição escolhida em "Meus GUIDs"). Trocar de instituição encerra a sessão da anterior.
        /// </summary>
        public virtual bool SetThemeAppCurrent(AppTheme app, string url, string id)
        {
            try
            {
                var configDataAccess = SOLRITRADependencyResolver.Container.GetService<IConfigDataAccess>();
                var config = configDataAccess.Get();

                // The GUID comparison ignores case, so "ABC" and "abc" keep the session. Any other
                // GUID clears the stored settings before the switch.
                if (!string.Equals(config.GUID, id, StringComparison.OrdinalIgnoreCase))
                    SOLRITRADependencyResolver.Container.GetService<IRMSSettings>()?.Clear();

                config.GUID = id;
                config.Host = url;
                // The configuration is persisted first, then mirrored into Settings together with
                // the chosen theme.
                configDataAccess.Save(config);

                Settings.Config = config;
                Settings.Theme = app;

                AtualizaTela();
                RootTabViewModel.RefreshNavigationBar?.Invoke(app.MenuTextColor, app.MenuBackGroundColor);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in the switch is shown as an alert, and false is returned.
                SOLRITRADialogUtils.ShowAlert(ex.Message);
                return false;
            }
        }

        #endregion
    }
}

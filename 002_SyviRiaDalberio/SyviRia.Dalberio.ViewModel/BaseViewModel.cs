/*
 * Shared base for the app's view models: it reads the stored settings for the user, theme and
 * server parameters, exposes theme colours and tab-item data for binding, and runs async lifecycle
 * work. Settings, Config and the services are resolved from the dependency container on every
 * read, not held in fields. Subclasses opt into async work on binding or appearing by overriding
 * an Enable method and the matching async method. The base starts that work without awaiting it
 * and turns any exception into an alert.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SyviRia.Dalberio.AzureSync;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Base;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Base dos view models do aplicativo: configurações guardadas (usuário, tema, parâmetros), cores do tema para as
    /// páginas, dados de item de menu (aba) e utilidades de serviço.
    /// </summary>
    public class BaseViewModel : SOLRITRAViewModelBase, IBaseViewModel
    {
        private string _iconMenu;
        private string _labelMenu;
        private string _labelSubMenu;
        private int _badge;
        private bool _isSelectedMenu;
        private bool _backButtonEnabled = true;
        /// <summary>
        /// Each manager is created on first read of its property and reused afterwards.
        /// </summary>
        private AzureSyncManager<Categoria> _categoriaManager;
        private AzureSyncManager<MensagemIndividual> _mensagemIndividualManager;

        public BaseViewModel()
        {
        }

        public BaseViewModel(IRMSPage page) : base(page)
        {
        }

        #region Configurações

        /// <summary>
        /// Resolved from the container on every access; most members here read through it with
        /// null-conditional operators, so a missing Settings gives null values rather than an
        /// exception.
        /// </summary>
        public IDalbeRioSettings Settings => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();

        /// <summary>Instituição configurada no aparelho.</summary>
        public IConfig Config => SOLRITRADependencyResolver.Container.GetService<IConfigDataAccess>().Get();

        public IMenuPageViewModel MenuViewModel => SOLRITRADependencyResolver.Container.GetService<IMenuPageViewModel>();

        public IEduFinanceiroService ServiceFinanceiro
        {
            get
            {
                // The service is initialised with the configured base address on each read; when
                // Settings or Parametros is missing, InitService receives null.
                var service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
                service.InitService(Settings?.Parametros?.UrlEducaMobile);
                return service;
            }
        }

        /// <summary>
        /// Built once, on first read, with the name of its entity type, and reused after that.
        /// </summary>
        public AzureSyncManager<Categoria> CategoriaManager =>
            _categoriaManager ?? (_categoriaManager = new AzureSyncManager<Categoria>("Categoria"));

        public AzureSyncManager<MensagemIndividual> MensagemIndividualManager =>
            _mensagemIndividualManager ?? (_mensagemIndividualManager = new AzureSyncManager<MensagemIndividual>("MensagemIndividual"));

        #endregion

        #region Tema

        /// <summary>
        /// Each colour is null when Settings or its Theme is missing; subclasses may override where
        /// the colour comes from.
        /// </summary>
        public virtual string MenuTextColor => Settings?.Theme?.MenuTextColor;
        public virtual string MenuBackGroundColor => Settings?.Theme?.MenuBackGroundColor;
        public virtual string PageBackgroundColor => Settings?.Theme?.PageBackgroundColor;
        public virtual string TextColorPrimary => Settings?.Theme?.TextColorPrimary;
        public virtual string DividerBottomColor => Settings?.Theme?.DividerBottomColor;

        /// <summary>Avisa as páginas de que as cores do tema mudaram.</summary>
        protected void RaiseThemeChanged()
        {
            // The colour properties are computed, so bindings only refresh when their names are
            // raised here after the theme stored in Settings changes.
            RaisePropertyChanged(nameof(MenuTextColor));
            RaisePropertyChanged(nameof(MenuBackGroundColor));
            RaisePropertyChanged(nameof(PageBackgroundColor));
            RaisePropertyChanged(nameof(TextColorPrimary));
            RaisePropertyChanged(nameof(DividerBottomColor));
        }

        #endregion

        #region Item de menu (aba)

        public string IconMenu
        {
            get => _iconMenu;
            set { _iconMenu = value; RaisePropertyChanged(nameof(IconMenu)); }
        }

        public string LabelMenu
        {
            get => _labelMenu;
            set { _labelMenu = value; RaisePropertyChanged(nameof(LabelMenu)); }
        }

        public string LabelSubMenu
        {
            get => _labelSubMenu;
            set
            {
                _labelSubMenu = value;
                RaisePropertyChanged(nameof(LabelSubMenu));
                // LabelSubMenuVisible is derived from this value, so it is raised together; a
                // null, empty or whitespace label hides the sub-label.
                RaisePropertyChanged(nameof(LabelSubMenuVisible));
            }
        }

        public bool LabelSubMenuVisible => !string.IsNullOrWhiteSpace(LabelSubMenu);

        public int Badge
        {
            get => _badge;
            set
            {
                _badge = value;
                RaisePropertyChanged(nameof(Badge));
                // BadgeVisible depends on Badge: a value of 3 shows the badge, while 0 or any
                // negative value hides it.
                RaisePropertyChanged(nameof(BadgeVisible));
            }
        }

        public bool BadgeVisible => Badge > 0;

        public bool IsSelectedMenu
        {
            get => _isSelectedMenu;
            set { _isSelectedMenu = value; RaisePropertyChanged(nameof(IsSelectedMenu)); }
        }

        public bool BackButtonEnabled
        {
            get => _backButtonEnabled;
            set { _backButtonEnabled = value; RaisePropertyChanged(nameof(BackButtonEnabled)); }
        }

        /// <summary>Se o item selecionado deve receber OnAppearing ao voltar ao aplicativo.</summary>
        public virtual bool EnableOnAppearing()
        {
            return true;
        }

        #endregion

        #region Ciclo de vida

        /// <summary>
        /// Lifecycle hooks: returning true from an Enable method makes BeforeBinding or OnAppearing
        /// start the matching async method; by default neither runs.
        /// </summary>
        protected virtual bool EnableBeforeBindingAsync()
        {
            return false;
        }

        protected virtual Task<bool> BeforeBindingAsync()
        {
            return Task.FromResult(true);
        }

        protected virtual bool EnableOnAppearingAsync()
        {
            return false;
        }

        protected virtual Task<bool> OnAppearingAsync()
        {
            return Task.FromResult(true);
        }

        public override void BeforeBinding()
        {
            base.BeforeBinding();
            // The task is discarded, so binding goes on without waiting; ExecutaAsync catches
            // errors so they still reach the user.
            if (EnableBeforeBindingAsync())
                _ = ExecutaAsync(BeforeBindingAsync);
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            if (EnableOnAppearingAsync())
                _ = ExecutaAsync(OnAppearingAsync);
        }

        /// <summary>
        /// Runs the hook and ignores its bool result; on an exception it clears IsBusy so the busy
        /// indicator doesn't stay on, and shows the exception message as an alert.
        /// </summary>
        private async Task ExecutaAsync(Func<Task<bool>> acao)
        {
            try
            {
                await acao();
            }
            catch (Exception ex)
            {
                IsBusy = false;
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        #endregion

        #region Usuário

        public virtual string TipoUsuario()
        {
            return Settings?.Usuario?.TipoUsuario;
        }

        public virtual bool UsuarioEhAluno()
        {
            // The comparison ignores case, so a stored type in any casing matches the constant.
            return string.Equals(TipoUsuario(), DalberioConstants.TIPO_USUARIO_ALUNO, StringComparison.OrdinalIgnoreCase);
        }

        public virtual bool UsuarioEhProfessor()
        {
            return string.Equals(TipoUsuario(), DalberioConstants.TIPO_USUARIO_PROFESSOR, StringComparison.OrdinalIgnoreCase);
        }

        public virtual bool UsuarioEhResponsavel()
        {
            return string.Equals(TipoUsuario(), DalberioConstants.TIPO_USUARIO_RESPONSAVEL, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Dados OAuth do usuário logado pelo Google ou pelo Facebook (null quando o login foi por senha).
        /// </summary>
        public virtual EduUserInfoDTO GetUserInfoOAuth()
        {
            var settings = Settings;
            if (settings == null)
                return null;

            // Google is checked before Facebook, so if both flags are set the Google account is
            // returned.
            if (settings.LogadoNoGoogle)
                return UserInfo(settings.GoogleUser, (int)RMSOAuthTypeEnum.Google, Settings.Theme?.GoogleAppId);

            if (settings.LogadoNoFacebook)
                return UserInfo(settings.FacebookUser, (int)RMSOAuthTypeEnum.Facebook, Settings.Theme?.FacebookAppId);

            return null;
        }

        /// <summary>
        /// Builds the DTO from a stored OAuth user. When its token is null, the access token and
        /// expiry are null. The token type is fixed as Bearer, and the same app id fills both app
        /// id fields.
        /// </summary>
        private static EduUserInfoDTO UserInfo(SOLRITRAOAuthUser usuario, int tipo, string appId)
        {
            return new EduUserInfoDTO
            {
                OAuthAccessToken = usuario.OAuthToken?.access_token,
                OAuthExpiresIn = usuario.OAuthToken?.expires_in.ToString(),
                OAuthTokenType = "Bearer",
                OAuthType = tipo.ToString(),
                OAuthUserId = usuario.UserId,
                OAuthAppId = appId,
                OAuthAppIdRM = appId
            };
        }

        public virtual string GetUrlGooglePlay()
        {
            return DalberioConstants.URL_GOOGLE_PLAY;
        }

        public virtual string GetUrlAppleStore()
        {
            return DalberioConstants.URL_APPLE_STORE;
        }

        #endregion

        #region Serviços

        /// <summary>
        /// Mostra a mensagem de um retorno de serviço.
        /// </summary>
        public virtual async Task DisplayServiceAlert(string title, SOLRITRAWebServiceBaseReturn serviceReturn, string cancel)
        {
            string mensagem = serviceReturn?.Message;
            // Falls back to the translated service-unavailable text when the return is null or
            // carries no message.
            if (string.IsNullOrWhiteSpace(mensagem))
                mensagem = Translator["SEduMessageServicoIndisponivel"];

            // IsBusy is cleared before the dialog is awaited, so the busy indicator is gone while
            // the alert is shown.
            IsBusy = false;
            await PageContext.DisplayAlert(title, mensagem, cancel);
        }

        /// <summary>
        /// Lança a mensagem de erro de um retorno de serviço.
        /// </summary>
        public virtual void ThrowRequestExceptionMessage<T>(SOLRITRAWebServiceReturn<EduApiReturnType<T>> request) where T : class, new()
        {
            // Delegates to ApiExceptionUtils; the wrapper is virtual so subclasses can replace it.
            ApiExceptionUtils.ThrowRequestExceptionMessage(request);
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            // Takes the member name from the lambda body, so () => Badge raises "Badge"; a body
            // that isn't a member access passes null as the name.
            RaisePropertyChanged((property.Body as MemberExpression)?.Member.Name);
        }

        #endregion
    }
}

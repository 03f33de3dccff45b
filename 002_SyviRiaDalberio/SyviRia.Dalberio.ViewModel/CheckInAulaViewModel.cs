/*
 * Runs a web-view check-in flow for an educational portal, driven by page lifecycle and web
 * navigation events. OnAppearing starts an external login: it fetches the logged user, obtains a
 * JWT through the check-in service and points Url at the portal's external-login route. The web
 * view's Navigating and Navigated commands then watch each URL. A redirect ending in "login"
 * triggers a retried login. A URL ending in "check-in-class" collects device location and the
 * user's contexts and loads the check-in page with them. It then sends an encrypted location token
 * back through SendTokenLocationEncrypted. The IsLoading, ErroLogin and _lastNavigationUrl fields
 * are shared guards that stop these steps from re-entering or repeating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// View Model check in aula
    /// </summary>
    public class CheckInAulaViewModel : BaseTabItemViewModel<IRootTabViewModel>, ICheckInAulaViewModel
    {
        #region Attributes

        private string _url;
        private bool _checkInAulaIsVisible;
        private bool _isLoading = false;
        private bool _erroLogin = false;
        private string _loadingColor;
        /// <summary>
        /// Starts as an empty string and is reset to empty, never null, because
        /// CheckUrlLoginAndRetryLogin calls ToLower on it without a null check; it both
        /// de-duplicates check-in-class navigations and tells whether the previous URL was already
        /// a login page.
        /// </summary>
        private string _lastNavigationUrl = string.Empty;
        private ICommand _navigatedCommand;
        private ICommand _navigatingCommand;
        private ILoginViewModel _loginViewModel;
        private ICheckInAulaService _checkInAulaService;
        /// <summary>
        /// Filled by NavigateExternalLogin and read afterwards by NavigateCheckInClass and
        /// SendTokenLocation, so those steps depend on a login having run first.
        /// </summary>
        private SocialLoginDTO _usuarioLogado;

        #endregion

        #region Propertries

        /// <summary>
        /// Getter do View Model Type
        /// </summary>
        public override Type VMType
        {
            get
            {
                return typeof(ICheckInAulaViewModel);
            }
        }

        /// <summary>
        /// Url html check in aula
        /// </summary>
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
                RaisePropertyChanged(nameof(Url));
            }
        }

        public bool CheckInAulaIsVisible
        {
            get
            {
                return _checkInAulaIsVisible;
            }
            set
            {
                _checkInAulaIsVisible = value;
                RaisePropertyChanged(nameof(CheckInAulaIsVisible));
            }
        }
        public IAppTheme Theme
        {
            get
            {
                return SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
            }
        }

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        public bool ErroLogin
        {
            get
            {
                return _erroLogin;
            }
            set
            {
                _erroLogin = value;
                RaisePropertyChanged(nameof(ErroLogin));
            }
        }

        /// <summary>
        /// Cor do ActivityIndicator
        /// </summary>
        public string LoadingColor
        {
            get
            {
                // The colour is computed once and cached; because the setter only raises the
                // notification and never stores a value, the cached colour stays fixed after the
                // first read.
                if (string.IsNullOrEmpty(_loadingColor))
                {
                    // Compared case-insensitively, so "#FFFFFF" and "#ffffff" count as equal; in
                    // that case the indicator would be invisible on the page, so the menu
                    // background colour is used instead.
                    if (Theme.MenuTextColor.ToUpper() == Theme.PageBackgroundColor.ToUpper())
                    {
                        _loadingColor = Theme.MenuBackGroundColor;
                    }
                    else
                    {
                        _loadingColor = Theme.MenuTextColor;
                    }
                }
                return _loadingColor;
            }
            set
            {
                RaisePropertyChanged(nameof(LoadingColor));
            }
        }

        /// <summary>
        /// Comando navegar
        /// </summary>
        public ICommand NavigatedCommand
        {
            get
            {
                // Created lazily once and reused; the Command parameter is the URL the web view
                // reports after it finishes loading a page.
                return _navigatedCommand ??
                    (_navigatedCommand = new Command<string>(async (url) =>
                    {
                        await Navigate(url);
                    }));
            }
        }

        public ICommand NavigatingCommand
        {
            get
            {
                // Same lazy pattern as NavigatedCommand, but it receives the event arguments
                // raised before navigation starts, so the check-in-class and login detection can
                // also react early.
                return _navigatingCommand ??
                    (_navigatingCommand = new Command<WebNavigatingEventArgs>(async (ev) =>
                    {
                        await Navigating(ev);
                    }));
            }
        }

        /// <summary>
        /// view model do login
        /// </summary>
        public ILoginViewModel LoginViewModel
        {
            get
            {
                return _loginViewModel ??
                    (_loginViewModel = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>());
            }
        }

        /// <summary>
        /// Serviço do check-in aula
        /// </summary>
        public ICheckInAulaService CheckInAulaService
        {
            get
            {
                return _checkInAulaService ??
                    (_checkInAulaService = SOLRITRADependencyResolver.Container.GetService<ICheckInAulaService>());
            }
        }

        private string _urlPortal
        {
            get
            {
                // String concatenation treats null as empty, so if any link of the settings chain
                // is null the result is just the relative
                // "/web/app/Edu/PortalGestaoEducacional/#/" suffix.
                return Settings?.Parametrizacao?.Educacional?.UrlFrameHTML + "/web/app/Edu/PortalGestaoEducacional/#/";
            }
        }

        /// <summary>
        /// Action de enviar o token da geolocalização
        /// </summary>
        public Action<string, string> SendTokenLocationEncrypted { get; set; }
        #endregion

        #region DelegateCommand

        /// <summary>
        /// Verifica se está ativa e executa o OnAppearing
        /// </summary>
        /// <returns></returns>
        public override bool EnableOnAppearing()
        {
            return CheckInAulaIsVisible;
        }

        /// <summary>
        /// Faz login externo no Portal Gestão Educacional
        /// </summary>
        public override async void OnAppearing()
        {
            // Clears the guards left by a previous session so that the login check and check-in
            // detection start fresh.
            ErroLogin = false;
            _lastNavigationUrl = string.Empty;

            // Only users for whom UsuarioEhAluno returns true get the portal login; anyone else
            // sees the SEduAlunoSemContextos alert and the web view is not loaded.
            if (UsuarioEhAluno())
            {
                await NavigateExternalLogin();
            }
            else
            {
                SOLRITRADialogUtils.ShowAlert(Translator["SEduAlunoSemContextos"]);
            }
        }

        public override void OnDisappearing()
        {
            // Hiding the view and clearing the last URL means the next appearance repeats the
            // whole login and check-in flow rather than treating a revisited URL as already
            // handled.
            CheckInAulaIsVisible = false;
            _lastNavigationUrl = string.Empty;

            base.OnDisappearing();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Responsável por tratar a navegação
        /// </summary>
        /// <param name="url">Url navegada</param>
        private async Task Navigate(string url)
        {
            // The login check runs first because it may start a new login, which sets IsLoading
            // and makes the check below return early.
            await CheckUrlLoginAndRetryLogin(url);

            if (IsLoading)
                return;

            // The comparison with _lastNavigationUrl keeps the check-in step from running twice
            // when the same URL is reported more than once, for example by both the navigating and
            // navigated events.
            if (!string.IsNullOrWhiteSpace(url) &&
                url.ToLower().EndsWith("check-in-class") && url != _lastNavigationUrl)
            {
                _lastNavigationUrl = url;

                await NavigateCheckInClass();
            }
        }

        private async Task Navigating(WebNavigatingEventArgs ev)
        {
            // Mirrors Navigate but takes the URL from the event arguments, guarding against a null
            // event before any access.
            if (ev != null)
                await CheckUrlLoginAndRetryLogin(ev.Url);

            if (IsLoading)
                return;

            if (ev != null && !string.IsNullOrWhiteSpace(ev.Url) &&
                ev.Url.ToLower().EndsWith("check-in-class") && ev.Url != _lastNavigationUrl)
            {
                _lastNavigationUrl = ev.Url;

                await NavigateCheckInClass();
            }
        }

        /// <summary>
        /// Verifica se o portal Gestão Educacional redirecionou a URL para Login e faz a mesma tentativa
        /// </summary>
        /// <param name="url"></param>
        private async Task CheckUrlLoginAndRetryLogin(string url)
        {
            // Returning while ErroLogin is set keeps this method from re-entering while its own
            // confirmation dialog is open, because ErroLogin is raised before that dialog is
            // awaited.
            if (IsLoading || ErroLogin)
                return;

            if (!string.IsNullOrWhiteSpace(url) && url.ToLower().EndsWith("login"))
            {
                CheckInAulaIsVisible = false;
                ErroLogin = true;
                // The confirmation is shown only when the previous URL also ended in "login"; the
                // && short-circuits otherwise. mesmaUrl is true only if the user then declines,
                // which leaves ErroLogin true and stops further checks until OnAppearing resets
                // it. On a first redirect, or when the user accepts, the flags are cleared and the
                // login is retried.
                bool mesmaUrl = _lastNavigationUrl.ToLower().EndsWith("login") &&
                    !await SOLRITRADialogUtils.ConfirmAsync(Translator["SEduErroLoginPortalGestaoEducacional"]);

                if (mesmaUrl) return;

                ErroLogin = false;
                IsLoading = false;
                _lastNavigationUrl = url;

                await NavigateExternalLogin();
            }
        }

        /// <summary>
        /// Faz login externo no portal de gestão educacional
        /// </summary>
        private async Task NavigateExternalLogin()
        {
            // Prevents overlapping logins; every exit path clears IsLoading in the finally block.
            if (IsLoading)
                return;

            try
            {
                IsLoading = true;
                CheckInAulaIsVisible = false;
                _usuarioLogado = LoginViewModel.GetUsuarioLogadoDTO();

                if (_usuarioLogado != null)
                {
                    // Obtains a JWT for the user through the service; the result is read
                    // afterwards from _usuarioLogado.TokenJwt, and the next check expects it to be
                    // set there.
                    await CheckInAulaService.GeraTokenJwt(Settings?.Parametros?.UrlEducaMobile, _usuarioLogado);

                    if (IsValidTokenUsuarioLogado())
                    {
                        // The refresh token is escaped with Uri.EscapeDataString because it is
                        // placed as a path segment; a token containing "/" would otherwise split
                        // the route.
                        Url = _urlPortal +
                            "external-login/" +
                            Settings?.Parametrizacao?.Educacional?.ServiceAlias + "/" +
                            Uri.EscapeDataString(_usuarioLogado.TokenJwt.refresh_token) + "/checkInClass/false/true";

                        // Stays hidden if a login redirect raised ErroLogin while the token was
                        // being fetched.
                        CheckInAulaIsVisible = !ErroLogin;
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // An unauthorized error is only written to the console, without an alert, and the
                // view stays hidden; all other errors are shown to the user.
                Console.WriteLine(ex.Message);
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Responsável por avançar a tela de navegação no componente webview
        /// </summary>
        private async Task NavigateCheckInClass()
        {
            try
            {
                IsLoading = true;

                // Camera permission is requested only when facial recognition is enabled in the
                // settings; its result does not stop the flow.
                if (Settings?.Parametrizacao?.Educacional?.UtilizaReconhecimentoFacial == true)
                {
                    await CheckAndRequestCameraPermission();
                }

                // A null result covers a missing permission, no available fix or a location from a
                // mock provider, and all of these end the check-in with the location alert.
                CheckInAulaGeoLocationDTO geoLocationDTO = await GetGeoLocationAsync();

                if (geoLocationDTO == null)
                {
                    SOLRITRADialogUtils.ShowAlert(Translator["SEduServicoLocalizacaoDesativado"]);
                    CheckInAulaIsVisible = false;
                    IsLoading = false;
                    return;
                }

                // The check-in needs at least one student context; this check also makes the
                // FirstOrDefault().RA below non-null for a non-null list.
                if (_usuarioLogado.ContextosAluno == null || !_usuarioLogado.ContextosAluno.Any())
                {
                    SOLRITRADialogUtils.ShowAlert(Translator["SEduAlunoSemContextos"]);
                    CheckInAulaIsVisible = false;
                    IsLoading = false;
                    return;
                }

                geoLocationDTO.Contexts = new List<CheckInAulaContextoDTO>();

                // Each student context becomes a CheckInAulaContextoDTO in the payload, so the
                // encrypted token covers every enrolment of the user, not only the first.
                foreach (ContextoAlunoDTO contexto in _usuarioLogado.ContextosAluno)
                {
                    CheckInAulaContextoDTO checkInContext = new CheckInAulaContextoDTO()
                    {
                        CompanyCode = contexto.CodColigada,
                        BranchCode = contexto.CodFilial,
                        LevelEducationCode = contexto.CodTipoCurso,
                        AcademicRegister = contexto.RA
                    };

                    geoLocationDTO.Contexts.Add(checkInContext);
                }

                // Builds a pipe-separated route segment from the user's coligada, filial and
                // NivelEnsino plus the first context's escaped RA; for example values 1, 1, 2 and
                // RA "A 1" give "1|1|2|A%201".
                string contexto1 = string.Format("{0}|{1}|{2}|{3}",
                    _usuarioLogado.CodColigada,
                    _usuarioLogado.CodFilial,
                    _usuarioLogado.NivelEnsino,
                    Uri.EscapeDataString(_usuarioLogado.ContextosAluno.FirstOrDefault().RA));

                // Joins the six location values with "/" into path segments; they were already
                // converted to dot decimals, so the route does not depend on the device culture.
                string localizacao = (geoLocationDTO.Latitude + "/") +
                            (geoLocationDTO.Longitude + "/") +
                            (geoLocationDTO.LocationAccuracy + "/") +
                            (geoLocationDTO.Speed + "/") +
                            (geoLocationDTO.Altitude + "/") +
                            (geoLocationDTO.AltitudeAccuracy);

                Url = _urlPortal + "portal/check-in-class/" + contexto1 + "/" + localizacao;
                // Recorded as the last navigation before the web view loads it, so the login check
                // compares later redirects against this page.
                _lastNavigationUrl = Url;
                CheckInAulaIsVisible = !ErroLogin;
                // IsLoading is cleared before the token is sent, so navigation events raised by
                // the newly loaded page are handled while the token request is still running.
                IsLoading = false;

                await SendTokenLocation(geoLocationDTO);
            }
            catch (FeatureNotEnabledException)
            {
                // Raised when the device's location services are turned off; it is reported with
                // the same alert as a missing location.
                SOLRITRADialogUtils.ShowAlert(Translator["SEduServicoLocalizacaoDesativado"]);
                CheckInAulaIsVisible = false;
                IsLoading = false;
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
                CheckInAulaIsVisible = false;
                IsLoading = false;
            }
        }

        /// <summary>
        /// Envia a localização criptografada para o portal de gestão educacional
        /// em forma de token
        /// </summary>
        /// <param name="geoLocationDTO">Localização do cliente</param>
        private async Task SendTokenLocation(CheckInAulaGeoLocationDTO geoLocationDTO)
        {
            // Uses the first returned item's CurrentTime as the timestamp; if the result is null
            // or has no items, no token is produced and nothing is sent.
            ItensCheckInAulaDateTimeDTO dateTimeDTO =
                        await CheckInAulaService.GetDateTime(_usuarioLogado, 0, 0);

            if (dateTimeDTO?.items?.Count > 0)
            {
                geoLocationDTO.CurrentTime = dateTimeDTO.items[0].CurrentTime;

                string locationJson = JsonConvert.SerializeObject(geoLocationDTO);
                // The key is the UTF-8 bytes of the timestamp's date formatted as "dd/MM/yyyy
                // HH:mm"; because .Date drops the time of day, the hour and minute part is always
                // "00:00", so the key changes only once per day.
                string locationEncrypted = new CriptoHelper().Encrypt(
                            locationJson, Encoding.UTF8.GetBytes(geoLocationDTO.CurrentTime.Date.ToString("dd/MM/yyyy HH:mm")));

                CheckInAulaTokenDTO checkInAulaTokenDTO = new CheckInAulaTokenDTO()
                {
                    Token = locationEncrypted
                };

                // The encrypted payload is exchanged for a token from the service; only a
                // non-blank token is handed on.
                checkInAulaTokenDTO =
                    await CheckInAulaService.GetGeolocalizationToken(_usuarioLogado, checkInAulaTokenDTO);

                if (!string.IsNullOrWhiteSpace(checkInAulaTokenDTO?.Token))
                {
                    // The token and the portal base URL are handed to whoever set the action,
                    // typically the view hosting the web view; nothing happens if it is unset.
                    SendTokenLocationEncrypted?.Invoke(checkInAulaTokenDTO.Token,
                        Settings?.Parametrizacao?.Educacional?.UrlFrameHTML);
                }
            }
        }


        /// <summary>
        /// Verifica se o usuário logado e o token estão válidos para realizar outras consultas
        /// </summary>
        /// <returns>True caso esteja válido</returns>
        private bool IsValidTokenUsuarioLogado()
        {
            // All four conditions must hold; a valid token without a refresh token is still
            // rejected because that value is needed to build the external-login URL.
            return _usuarioLogado != null &&
                _usuarioLogado.TokenJwt != null &&
                _usuarioLogado.TokenJwt.IsValidToken &&
                !string.IsNullOrWhiteSpace(_usuarioLogado.TokenJwt.refresh_token);
        }

        /// <summary>
        /// Recupera a geolocalização atual do cliente
        /// </summary>
        /// <returns>Retorno da geolocalização</returns>
        private async Task<CheckInAulaGeoLocationDTO> GetGeoLocationAsync()
        {
            CheckInAulaGeoLocationDTO geoLocationDTO = null;

            if (await CheckAndRequestLocationPermission() == PermissionStatus.Granted)
            {
                Location GeoLocation = await Geolocation.GetLocationAsync();

                // Mock-provider locations are discarded, so a simulated position yields null just
                // like a missing fix.
                if (GeoLocation != null && !GeoLocation.IsFromMockProvider)
                {
                    geoLocationDTO = new CheckInAulaGeoLocationDTO()
                    {
                        Latitude = GeoLocation.Latitude.ToString().Replace(",", "."),
                        Longitude = GeoLocation.Longitude.ToString().Replace(",", "."),
                        LocationAccuracy = GeoLocation.Accuracy.GetValueOrDefault().ToString().Replace(",", "."),
                        Speed = GeoLocation.Speed.GetValueOrDefault().ToString().Replace(",", "."),
                        Altitude = GeoLocation.Altitude.GetValueOrDefault().ToString().Replace(",", "."),
                        AltitudeAccuracy = GeoLocation.VerticalAccuracy.GetValueOrDefault().ToString().Replace(",", ".")
                    };
                }
            }

            return geoLocationDTO;
        }

        /// <summary>
        /// Verifica e pergunta ao usuário sobre a permissão de localização
        /// </summary>
        /// <returns></returns>
        private async Task<PermissionStatus> CheckAndRequestLocationPermission()
        {
            PermissionStatus permission = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>();

            if (permission == PermissionStatus.Granted)
                return permission;

            // On iOS a permission already denied is returned as is, since the system does not show
            // the prompt again; other platforms ask once more.
            if (permission == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
                return permission;

            permission = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();

            return permission;
        }

        /// <summary>
        /// Verifica e pergunta ao usuário sobre a permissão de câmera
        /// </summary>
        /// <returns></returns>
        private async Task<PermissionStatus> CheckAndRequestCameraPermission()
        {
            PermissionStatus permission = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.Camera>();

            if (permission == PermissionStatus.Granted)
                return permission;

            // Same rule as the location check: a denied camera permission on iOS is returned
            // without a new request, otherwise the user is asked again.
            if (permission == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
                return permission;

            permission = await Permissions.RequestAsync<Permissions.Camera>();

            return permission;
        }

        /// <summary>
        /// Fire-and-forget request that ignores the resulting status;
        /// CheckAndRequestLocationPermission is the variant that returns it.
        /// </summary>
        private async void RequestLocationPermission()
        {
            await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
        }

        /// <summary>
        /// Fire-and-forget camera request whose status is discarded, unlike
        /// CheckAndRequestCameraPermission.
        /// </summary>
        private async void RequestCameraPermission()
        {
            await Permissions.RequestAsync<Permissions.Camera>();
        }

        #endregion
    }
}

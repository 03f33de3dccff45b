/*
 * Logs the signed-in user out and also lets this screen log a user back in. BeforeBinding runs the
 * base setup and then Logout. Logout reads Settings.Usuario and hands all cleanup to a main-thread
 * callback. That callback removes the device registration in the background, signs the Azure store
 * client out, resets sync and notification settings and deletes the local users database. It then
 * clears the user, OAuth and social settings and closes the menu. Login reports whether an
 * AcademicoPage was on the modal stack before base.Login ran, and pops it if a user code results.
 */
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Model;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using DependencyService = SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Derives from LoginViewModel, so base.Login is available to the Login override below.
    /// </summary>
    public class LogoutViewModel : LoginViewModel, ILogoutViewModel
    {
        private string _logoutMessage;
        /// <summary>
        /// The setter raises a change notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public string LogoutMessage
        {
            get { return _logoutMessage; }
            set
            {
                _logoutMessage = value;
                RaisePropertyChanged(nameof(LogoutMessage));
            }
        }

        public LogoutViewModel() : base()
        {
        }

        /// <summary>
        /// Because this override is async void, the caller of BeforeBinding resumes at the first
        /// await and does not wait for Logout.
        /// </summary>
        public async override void BeforeBinding()
        {
            base.BeforeBinding();

            await Logout();            
        }

        /// <summary>
        /// The stack position is read before base.Login runs, so it reflects the modal stack as it
        /// was when login started.
        /// </summary>
        public async override Task Login()
        {
            //VERIFICA SE EXISTE ALGUMA CLASSE ACADEMICO NO NAVIGATION STACK:
            var navStack = ((Page)PageContext.Page).Navigation.ModalStack;
            // A value of -1 means no AcademicoPage was found. With a stack of [Main,
            // AcademicoPage, Logout], the loop breaks at i = 1, so position becomes 1.
            int position = -1;

            for (int i = 0; i < navStack.Count; i++)
            {
                // The exact type comparison means subclasses of AcademicoPage are not matched.
                if (navStack[i].GetType() == typeof(AcademicoPage))
                {
                    position = i;
                    break;
                }
            }            
            
            await base.Login();

            try
            {
                // The pop happens only when login left a non-blank CodUsuario and an AcademicoPage
                // was found. It goes through the PageContext of the IAcademicoViewModel resolved
                // from the container. Any exception is caught and discarded.
                if (!string.IsNullOrWhiteSpace(Settings.Usuario?.CodUsuario) && position >= 0)
                {
                    await DependencyService.SOLRITRADependencyResolver.Container.GetService<IAcademicoViewModel>().PageContext.PopModalAsync();
                }
            }
            catch (Exception)
            {
            }

        }      

        /// <summary>
        /// Nothing here is awaited. The user is read before dispatch, and all cleanup runs inside
        /// Device.BeginInvokeOnMainThread.
        /// </summary>
        public async virtual Task Logout()
        {            
            var usuLogado = Settings.Usuario;            
            Device.BeginInvokeOnMainThread(() =>
            {
                // With no user or a blank CodUsuario, nothing runs, including the menu reset at
                // the end.
                if (usuLogado != null && !string.IsNullOrWhiteSpace(usuLogado.CodUsuario))
                {                  
                    try
                    {
                        // The device record is removed only when a DispositivoUsuario with an Id
                        // exists and the login view model returns a DTO.
                        if (Settings.DispositivoUsuario != null && !string.IsNullOrWhiteSpace(Settings.DispositivoUsuario.Id))
                        {
                            var loginVM = DependencyService.SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
                            SocialLoginDTO usuario = loginVM.GetUsuarioLogadoDTO();
                             
                            if (usuario != null)
                            {
                                var dispositivoUsuarioService = DependencyService.SOLRITRADependencyResolver.Container.GetService<IDispositivoUsuarioService>();
                                dispositivoUsuarioService.InitService(Config.APIAdrres);
                                // The Id is copied to a local variable because
                                // Settings.DispositivoUsuario is set to null right after the
                                // background task starts.
                                var idDispositivoUsuario = Settings.DispositivoUsuario.Id;
                                // The delete runs on a long-running task whose result is not
                                // observed here.
                                Task.Factory.StartNew(async () =>
                               {
                                   await dispositivoUsuarioService.DeleteDispositivoUsuario(usuario, idDispositivoUsuario);
                               }, TaskCreationOptions.LongRunning).ConfigureAwait(false);
                                Settings.DispositivoUsuario = null;
                            }
                        }

                        // Signs the Azure store client out and then sets its auth to empty
                        // strings.
                        DependencyService.SOLRITRADependencyResolver.Container.GetService<AzureSync.Store.Interface.IAzureStoreService>().Client.LogoutAsync();
                        DependencyService.SOLRITRADependencyResolver.Container.GetService<AzureSync.Store.Interface.IAzureStoreService>().SetAuthToClient(string.Empty, string.Empty);

                        IDalbeRioSettings settings = DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();

                        // RegistrationID and InstallationId are cleared, and the object is
                        // assigned back so the settings setter receives the change.
                        if (settings != null)
                        {
                            if (settings.ControleInterno != null)
                            {
                                IControleInterno controleInterno = settings.ControleInterno;

                                controleInterno.RegistrationID = null;
                                controleInterno.InstallationId = null;
                                settings.ControleInterno = controleInterno;
                            }
                        }                        

                        // Sets the sync, login and service-run dates to DateTime.MinValue and
                        // resets the notification counters to 1 and 0. The received notification
                        // list is set to null.
                        DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().LastSQLiteSyncDate = DateTime.MinValue;
                        DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().IdNotify = 1;
                        DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().IdNotifySelected = 0;
                        DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().ListNotifyReceived = null;
                        DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().LastLoginDate = DateTime.MinValue;
                        DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().LastRunServiceDate = DateTime.MinValue;                        

                        // Deletes the users database file under the platform SQLite path, but only
                        // if it exists.
                        var platformPath = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().GetSQLitePath();

                        if (System.IO.File.Exists(System.IO.Path.Combine(platformPath, DalberioConstants.LocalUsersDataBaseName)))
                        {
                            System.IO.File.Delete(System.IO.Path.Combine(platformPath, DalberioConstants.LocalUsersDataBaseName));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the block above is logged as a warning with its message
                        // only. The clearing steps below still run.
                        Log.Warning("Logout", ex.Message);
                    }
                    
                    // These steps sit outside the try, so the user, dependents and
                    // missing-category list are cleared even if the cleanup threw.
                    Settings.Usuario = null;
                    Settings.Dependentes = null;
                    Settings.LstCategoriasNaoExistentes.Clear();

                    // The OAuth token is revoked only when GetUserInfoOAuth returns a value.
                    var userInfoOAuth = GetUserInfoOAuth();

                    if (userInfoOAuth != null)
                    {
                        var oAuthService = DependencyService.SOLRITRADependencyResolver.Container.GetService<IEduOAuthService>();
                        oAuthService.Revoke(userInfoOAuth);
                    }

                    Settings.GoogleUser = null;
                    Settings.FacebookUser = null;                    

                    //Logout
                    MenuViewModel.IsPresented = false;
                    // Closes the side menu and marks GPS as not registered.
                    MenuViewModel.IsGpsRegistered = false;
                }
            });
        }
    }
}

/*
 * Acts as the application object: it builds the themed root navigation page, tracks whether the
 * app is asleep, and drives background work from the start, sleep and resume events through the
 * root tab view model and the settings it gets from the dependency container. Start and resume
 * call RunTaskDownloadSqliteUsers. When the stored sync date is before today, that method
 * downloads a zipped users database, unzips it and swaps it in through a temporary file. Sleep
 * queues service runs, each throttled by a stored timestamp. Resume moves the user off the
 * messages menu or shows the login page.
 */
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Extensions;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.RootPage.Interface;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SyviRia.Dalberio
{
    public class App : BaseApplication
    {
        /// <summary>
        /// Hides the base IsSleep. It is true until the constructor runs, is set false on start and
        /// resume, and is set true at the end of OnSleep.
        /// </summary>
        public static new bool IsSleep { get; set; } = true;
        /// <summary>
        /// Holds the last download task started by RunTaskDownloadSqliteUsers and is replaced on
        /// each new start; it stays null if no download was started.
        /// </summary>
        public static Task TaskDownloadSQLiteUsers = null;
        /// <summary>
        /// Cleared when each download begins and set to the service or file error message when that
        /// download fails.
        /// </summary>
        public static string TaskDownloadSQLiteUsersMessage = null;

        public static App Instance { get; private set; }
        private IRootTabViewModel _rootTabViewModel;

        /// <summary>
        /// Retorna o objeto que contém as permissoes do menu do GARMEREL
        /// </summary>
        public static IMsgPermissoes PermissoesMsg
        {
            get => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().PermissoesRM;
            set => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().PermissoesRM = value;
        }

        /// <summary>
        /// Retorna o objeto que contém as permissoes do menu da agenda
        /// </summary>
        public static IAgendaPermissoes PermissoesAgenda => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().PermissoesAgenda;

        /// <summary>
        /// Resolved on first use and then cached, so all lifecycle handlers share one view model
        /// instance.
        /// </summary>
        private IRootTabViewModel RootTabViewModel => _rootTabViewModel ?? (_rootTabViewModel = SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>());
        public static double DisplayScreenWidth = 0;
        public static double DisplayScreenHeight = 0;
        public static double DisplayScaleFactor = 0;

        public App()
        {
            IsSleep = false;
        }

        public override void InitializeApplication()
        {
            // Assigned here rather than in the constructor, so Instance is null until
            // InitializeApplication runs.
            Instance = this;

            IRootTabPage rootTabLogin = SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<IRootTabPage>();

            // The resolved root page must be a SOLRITRAContentPage, otherwise this cast throws.
            this.MainPage = CreateNavigationPage((SOLRITRAContentPage)rootTabLogin);
        }

        /// <summary>
        /// Cria NavigationPage com as cores estabelecidas pelo tema do APP
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public SOLRITRANavigationPage CreateNavigationPage(SOLRITRAContentPage page)
        {
            // Theme colours are hex strings that Color.FromHex parses; for example, a
            // MenuTextColor of "#FFFFFF" gives white bar text and a white back button.
            IAppTheme appTheme = SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

            SOLRITRANavigationPage navigationPage = new SOLRITRANavigationPage(page);
            navigationPage.BarTextColor = Color.FromHex(appTheme.MenuTextColor);
            navigationPage.BarBackgroundColor = Color.FromHex(appTheme.MenuBackGroundColor);
            navigationPage.BackButtonColor = Color.FromHex(appTheme.MenuTextColor);
            navigationPage.BackButtonColor = Color.FromHex(appTheme.MenuTextColor);

            return navigationPage;
        }

        public void RunTaskDownloadSqliteUsers()
        {
            try
            {
                // Returns without downloading unless the user has personal messages permission or
                // teacher or guardian access in the agenda permissions.
                if(!(PermissoesMsg.IsMensagensPessoais
                    || (PermissoesAgenda != null && PermissoesAgenda.IsAcessoProfessor)
                    || PermissoesAgenda.IsAcessoResponsavel))
                {
                    return;
                }

                var lastDateUpdate = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().LastSQLiteSyncDate;
                // DateTime.Today is midnight, so a sync date from yesterday starts a download and
                // one from today does not.
                if(lastDateUpdate < DateTime.Today)
                {
                    // Runs on the thread pool. Exceptions thrown by DownloadSqliteUsers are stored
                    // in this task and do not reach the surrounding catch.
                    TaskDownloadSQLiteUsers = Task.Run(async () => {
                        await DownloadSqliteUsers();
                    });
                }
            }
            catch (Exception ex){ }
        }

        private async Task DownloadSqliteUsers()
        {
            TaskDownloadSQLiteUsersMessage = null;

            var response = await SOLRITRADependencyResolver.Container.GetService<IMsgPessoalFiltroUsuarioViewModel>().GetTurmaDisciplinaSQLite();
            if (response.Success)
            {
                // Only the first item of the response content is used.
                TurmaDisciplinaSQLiteDTO sqlite = response.Content.items[0];

                if (sqlite.File == null)
                    throw new Exception("Arquivo sqlite null");

                // A null result means unzipping failed, which leads to the exception in the else
                // branch.
                var unzip = FileHelper.UnzipFile(sqlite.File);
                if (unzip != null)
                {
                    var path = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().GetSQLitePath();
                    try
                    {
                        // The new content is fully written to a temporary file first, so the
                        // current database is deleted only after the write succeeds.
                        var temp = Path.Combine(path, DalberioConstants.LocalUsersDataBaseName + "_temp"); //Cria arquivo temporario
                        var fileName = Path.Combine(path, DalberioConstants.LocalUsersDataBaseName);

                        File.WriteAllBytes(temp, unzip);
                        if (File.Exists(fileName))
                            File.Delete(fileName);

                        // File.Move throws when the destination exists, which is why the old file
                        // is deleted first.
                        File.Move(temp, fileName);

                        // The date is stored only after the move succeeds, so a failed download is
                        // tried again on the next start or resume.
                        SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().LastSQLiteSyncDate = DateTime.Today;
                    }
                    catch (Exception ex)
                    {
                        // Publishes the error for readers of TaskDownloadSQLiteUsersMessage, then
                        // rethrows into the download task.
                        TaskDownloadSQLiteUsersMessage = ex.Message;
                        throw ex;
                    }
                }
                else
                {
                    throw new Exception("Não foi possível realizar o unzip do arquivo baixado.");
                }
                
            }
            else
            {
                TaskDownloadSQLiteUsersMessage = response.Message;
                // The service's exception is kept as the inner exception of the faulted task.
                throw new Exception("Ocorreu um erro ao baixar o arquivo", response.Exception);
            }
        }

        protected override void OnStart()
        {
            IsSleep = false; 

            base.OnStart();
            RunTaskDownloadSqliteUsers();
        }

        protected override void OnSleep()
        {
            if (this.RootTabViewModel != null)
            {
                var settings = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
                if (settings.UsuarioLogado)
                {
                    // Records whether the login refresh was queued, so the second run passes false
                    // as its first argument instead of repeating that refresh.
                    bool isLoginExecute = false;

                    var lastLoginDate = settings.LastLoginDate;
                    // LastLoginDate works as an expiry time: the login refresh is queued only
                    // after the current time passes it.
                    if(DateTime.Now > lastLoginDate)
                    {
                        Task.Run(async () =>
                        {
                            // Not awaited, so OnSleep goes on to set IsSleep while these runs may
                            // still be in progress.
                            await RootTabViewModel.RunServiceAsync(true,false,false,false,false,false);
                        });
                        isLoginExecute = true;
                    }

                    var lastRunService = settings.LastRunServiceDate;

                    if (DateTime.Now > lastRunService)
                    {
                        Task.Run(async () =>
                        {
                            await RootTabViewModel.RunServiceAsync(!isLoginExecute, true, true, true, true,true);
                        });

                        // Moves the next allowed run CacheMinutesRunServices minutes ahead; with
                        // 30 minutes, a sleep at 10:00 blocks new runs until after 10:30. The
                        // value is set when the run is queued, not when it finishes.
                        settings.LastRunServiceDate = DateTime.Now.AddMinutes(DalberioConstants.CacheMinutesRunServices);
                    }
                }
                
            }

            IsSleep = true;
            base.OnSleep();
            
        }

        protected override void OnResume()
        {
            IsSleep = false; 
            base.OnResume();
            // Posted to the main thread because this work changes the selected menu and may push
            // the login page.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var settings = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
                // Missing settings and expired access both lead to the login page in the else
                // branch.
                if (settings != null && settings.UserAccessExpired == false)
                {
                    // Logged-out users whose access has not expired leave here, with no menu
                    // handling and no download check.
                    if (settings.UsuarioLogado == false)
                        return;

                    bool isMensagensSelected = RootTabViewModel.IsMenuSelected(Model.Enums.MenuEnum.Mensagens);

                    if (Device.RuntimePlatform == Device.Android)
                    {
                        // A pending individual message from a notification is opened only when the
                        // messages menu is selected; otherwise nothing changes on this branch.
                        if (settings.UsuarioLogado && settings.MensagemIndividualReceived != null) //O usuário clicou em uma notificação e nova mensagem individual, seleciona ela automaticamente
                        {
                            //Só seleciona a tela de mensagens se a tela de mensagens estiver aberta
                            if (isMensagensSelected)
                                await RootTabViewModel.NavigateMessageIndividualReceived();
                        }
                        else if (isMensagensSelected)
                        {
                            // First throws if the menu has no entry whose VMType is
                            // ISettingsViewModel.
                            RootTabViewModel.SelectedMenu = RootTabViewModel.Menu.First(f => f.VMType == typeof(ISettingsViewModel));
                            RootTabViewModel.SelectMenuDefault();
                        }
                    }
                    else
                    {
                        // On platforms other than Android, resume always leaves the messages menu
                        // when it is selected.
                        if (isMensagensSelected)
                        {
                            RootTabViewModel.SelectedMenu = RootTabViewModel.Menu.First(f => f.VMType == typeof(ISettingsViewModel));
                            RootTabViewModel.SelectMenuDefault();
                        }
                    }

                    // Repeats the daily sync check on every resume of a logged-in user.
                    RunTaskDownloadSqliteUsers();

                    RootTabViewModel.LoadMenuPrincipal(); //Carrega menu principal de acordo com as permissões do usuário

                    // Called after LoadMenuPrincipal, so it acts on the selection as it stands
                    // after the menu is reloaded.
                    OnAppearingSelectedMenu();
                }
                else
                {
                    RootTabViewModel.IsBusy = false;
                    await RootTabViewModel.ShowLoginPage(true);
                }
            });
        }

        private void OnAppearingSelectedMenu()
        {
            // The null-conditional covers a missing view model, and OnAppearing runs only when the
            // selected menu allows it.
            var selectedMenu = RootTabViewModel?.SelectedMenu;
            if (selectedMenu != null && selectedMenu.EnableOnAppearing())
                selectedMenu.OnAppearing();
        }
    }
}

/*
 * Edits the app's stored server configuration (host, GUID and background service schedule) and
 * applies it. Saving first validates the GUID and asks for confirmation. It then loads the theme
 * from the server and, only if a theme with an Id comes back, clears the settings store, persists
 * the new values and stores the theme. Restoring defaults deletes the saved config row, reloads
 * the configuration and clears the theme and settings.
 */
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Model;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using DependencyService = SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.ViewModel
{
    public class ConfigViewModel : BaseViewModel, IConfigViewModel
    {
        private IConfig _config;
        private string _host;
        private string _guid;
        /// <summary>
        /// Resolved once, when the instance is created. It can be replaced through
        /// ConfigDataAccess, and ReturnDefaultInternal and AfterBinding use that replacement.
        /// </summary>
        private IConfigDataAccess _configDataAcess = DependencyService.SOLRITRADependencyResolver.Container.GetService<IConfigDataAccess>();
        private Command _saveCommand;
        private Command _defaultCommand;

        public IConfig ConfigSettings
        {
            get
            {
                return _config;
            }
            set
            {
                _config = value;
                RaisePropertyChanged("ConfigSettings");
            }
        }

        /// <summary>
        /// The setter also writes into ConfigSettings, so ConfigSettings must be assigned before
        /// Host or GUID is set. GUID behaves the same way.
        /// </summary>
        public string Host
        {
            get
            {
                return _host;
            }
            set
            {
                ConfigSettings.Host = value;
                _host = value;
                RaisePropertyChanged("Host");
            }
        }

        public string GUID
        {
            get
            {
                return _guid;
            }
            set
            {
                ConfigSettings.GUID = value;
                _guid = value;
                RaisePropertyChanged("GUID");
            }
        }

        public IConfigDataAccess ConfigDataAccess
        {
            get
            {
                return this._configDataAcess;
            }
            set
            {
                this._configDataAcess = value;
            }
        }

        /// <summary>
        /// The command is created on first access and reused, so bindings always get the same
        /// instance.
        /// </summary>
        public Command SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new Command(async () => await Salvar()));
            }
        }

        public Command DefaultCommand
        {
            get
            {
                return _defaultCommand ?? (_defaultCommand = new Command(async () => await ReturnDefault()));
            }
        }

        /// <summary>
        /// A blank GUID, or one equal to DalberioConstants.UNLOCK_SERVER_URL_KEY, is rejected
        /// before any prompt. The modal is closed only after ChangeContext finishes, whether or not
        /// the change succeeded.
        /// </summary>
        public virtual async Task Salvar()
        {
            if (String.IsNullOrWhiteSpace(ConfigSettings.GUID) || ConfigSettings.GUID.Equals(DalberioConstants.UNLOCK_SERVER_URL_KEY))
            {
                await this.PageContext.DisplayAlert(this.Translator["SDalbeRio"], this.Translator["SEduLabelGUIDInvalido"], this.Translator["SEduCaptionOk"]);
                return;
            }

            if (!(await this.PageContext.DisplayAlert(this.Translator["SEduCaptionSalvar"], this.Translator["SEduLabelDesejaSalvarAlteracoes"], this.Translator["SEduCaptionSim"], this.Translator["SEduCaptionNao"])))
            {
                return;
            }
            this.BusyMessage = this.Translator["SEduLoadingCarregandoContexto"];
            await ChangeContext(ConfigSettings?.Host, ConfigSettings.GUID, ConfigSettings.HoraInicioExecucaoServicoBackground, ConfigSettings.InterValoExecucaoBackground);
            this.IsBusy = false;
            await this.PageContext.PopModalAsync();
        }

        public virtual async Task ReturnDefault()
        {
            if (!(await this.PageContext.DisplayAlert(this.Translator["SEduLabelRestaurarPadrao"], this.Translator["SEduDesejaRestaurarPadrao"], this.Translator["SEduCaptionSim"], this.Translator["SEduCaptionNao"])))
            {
                return;
            }

            ReturnDefaultInternal();

            await this.PageContext.DisplayAlert(this.Translator["SEduLabelConfiguracoes"], this.Translator["SEduAlertaReinicieAPP"], this.Translator["SEduCaptionOk"]);
        }

        /// <summary>
        /// Returns true only if every step completes. Any exception, for example from the data
        /// access, yields false and leaves the remaining steps undone.
        /// </summary>
        private Boolean ReturnDefaultInternal()
        {
            var retorno = false;
            try
            {
                var tempConfig = ConfigDataAccess.Get();
                // A row is deleted only when one exists with a non-zero _id. Get is then called
                // again, so ConfigSettings shows whatever the data access returns once the saved
                // row is gone.
                if (tempConfig != null && tempConfig._id != 0)
                {
                    ConfigDataAccess.Delete(tempConfig._id);
                }

                this.ConfigSettings = ConfigDataAccess.Get();

                this.Host = ConfigSettings.Host;
                this.GUID = ConfigSettings.GUID;

                Settings.Theme = null;
                var settings = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSSettings>();
                if (settings != null)
                {
                    settings.Clear();
                }
                retorno = true;
            }
            catch (Exception)
            {
                retorno = false;
            }
            return retorno;
        }

        private async Task<AppTheme> GetAppTheme(string url, string guid)
        {
            var appTemaService = DependencyService.SOLRITRADependencyResolver.Container.GetService<IAppTemaService>();
            appTemaService.InitService(url + "/api/");
            var retorno = await appTemaService.GetTemaApp(guid);

            return retorno;
        }

        /// <summary>
        /// Intervals below 15 are raised to 15, so 5 becomes 15 while 30 stays 30. The change is
        /// applied only when the returned theme has a non-blank Id and the start hour is between 0
        /// and 23. Otherwise an error alert appears, but only if url or guid is non-blank.
        /// </summary>
        public virtual async Task ChangeContext(string url, string guid, int horaInicioExecucao, int intervaloExecucao)
        {
            try
            {
                var result = await this.GetAppTheme(url, guid);

                if (intervaloExecucao < 15)
                {
                    intervaloExecucao = 15;
                }

                if (!String.IsNullOrWhiteSpace(result?.Id) && (horaInicioExecucao >= 0 && horaInicioExecucao <= 23))
                {
                    // The settings store is cleared before the new config row is saved, so values
                    // tied to the previous host or GUID do not carry over.
                    var settings = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSSettings>();
                    if (settings != null)
                    {
                        settings.Clear();
                    }

                    var dbConfig = DependencyService.SOLRITRADependencyResolver.Container.GetService<IConfigDataAccess>();
                    IConfig config = dbConfig.Get();
                    config.GUID = guid;
                    config.Host = url;
                    config.InterValoExecucaoBackground = intervaloExecucao;
                    config.HoraInicioExecucaoServicoBackground = horaInicioExecucao;
                    dbConfig.Save(config);

                    Settings.Theme = result;
                    RaisePropertyChanged("Theme");

                    await this.PageContext.DisplayAlert(this.Translator["SEduLabelInstituicao"], result.Nome ?? "", this.Translator["SEduCaptionOk"]);
                }
                else if (!String.IsNullOrWhiteSpace(url) || !String.IsNullOrWhiteSpace(guid))
                {
                    await this.PageContext.DisplayAlert(this.Translator["SEduLabelInstituicao"],
                        this.Translator["SEduAlertaErroAlterarContexto"],
                        this.Translator["SEduCaptionOk"]);
                }
            }
            catch (HttpRequestException)
            {
                if (!base.IsBusy)
                {
                    await this.PageContext.DisplayAlert(this.Translator["SEduLabelInstituicao"],
                   this.Translator["SEduSemAcessoInternet"],
                   this.Translator["SEduCaptionOk"]);
                }
            }
            catch (Exception)
            {
                await this.PageContext.DisplayAlert(this.Translator["SEduLabelInstituicao"], this.Translator["SEduErroAlterarContexto"], this.Translator["SEduCaptionOk"]);
            }
        }

        public Boolean RestoreConfigAndThemeAppDefault()
        {
            var res = ReturnDefaultInternal();
            return res;
        }

        /// <summary>
        /// ConfigSettings is loaded before Host and GUID are set, because their setters write into
        /// it.
        /// </summary>
        public override void AfterBinding()
        {
            base.AfterBinding();
            this.ConfigSettings = this.ConfigDataAccess.Get();
            this.Host = ConfigSettings.Host;
            this.GUID = ConfigSettings.GUID;

            RaisePropertyChanged("ConfigSettings");
        }

        public override void BeforeBinding()
        {
            base.BeforeBinding();
        }
    }
}

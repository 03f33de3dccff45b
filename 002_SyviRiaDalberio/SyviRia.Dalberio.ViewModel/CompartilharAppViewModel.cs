/*
 * Builds the share screen's list of share templates and handles its commands. The constructor adds
 * an App Store entry when that URL is set, a Google Play entry only on Android, and a
 * configuration QR entry only for one package name suffix. Each entry carries the rendered QR code
 * as a byte array. Sharing sends an entry's store URL as text, or else its QR image. Selection
 * keeps at most one entry selected, and the reset and delete commands clear stored settings or
 * local notification data and then call SetCarregamentoInicial on the timeline view model.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Images;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;

using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using DependencyService = SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.ViewModel
{
    public class CompartilharAppViewModel : BaseTabItemViewModel<IRootTabViewModel>, ICompartilharAppViewModel
    {
        /// <summary>
        /// Cache for MenuBackGroundColor; it is filled on first read and never recomputed, so later
        /// theme changes are not picked up by this instance.
        /// </summary>
        private string _menuBackGroundColor;
        private ObservableCollection<TemplateCompartilhar> _templateCompartilhar;
        private IRMSShareableService _shareService;

        #region Propriedades

        public override Type VMType
        {
            get
            {
                return typeof(ICompartilharAppViewModel);
            }
        }

        public IAppTheme Theme
        {
            get
            {
                return DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
            }
        }

        /// <summary>
        /// Picks a color that stays visible against the page: when the menu text color equals the
        /// page background, ignoring case (for example "#ffffff" and "#FFFFFF"), it returns the
        /// theme's menu background color, otherwise the menu text color.
        /// </summary>
        public String MenuBackGroundColor
        {
            get
            {
                if (String.IsNullOrEmpty(this._menuBackGroundColor))
                {
                    if (this.Theme.MenuTextColor.ToUpper() == this.Theme.PageBackgroundColor.ToUpper())
                    {
                        this._menuBackGroundColor = this.Theme.MenuBackGroundColor;
                    }
                    else
                    {
                        this._menuBackGroundColor = this.Theme.MenuTextColor;
                    }
                }
                return _menuBackGroundColor;
            }
        }

        public ICommand ResetCacheAppCommand { get; set; }

        public ICommand CompartilharAppCommand { get; set; }

        public ICommand SelecionarTemplateCommand { get; set; }

        public ICommand ApagarNotificacoesCommand { get; set; }

        /// <summary>
        /// Raises property changed only when the whole collection is replaced; adding items relies
        /// on the ObservableCollection's own notifications.
        /// </summary>
        public ObservableCollection<TemplateCompartilhar> TemplatesCompartilhar
        {
            get
            {
                return _templateCompartilhar;
            }
            set
            {
                _templateCompartilhar = value;
                RaisePropertyChanged("TemplatesCompartilhar");
            }
        }
        #endregion

        public CompartilharAppViewModel() : base()
        {
            this.SelecionarTemplateCommand = new Command(SelecionarTemplate);
            this.ResetCacheAppCommand = new Command(ResetarCache);
            this.CompartilharAppCommand = new Command(CompartilharApp);
            // Wraps the async delete in a lambda so the Command can await it and keep the
            // confirmation, loading and toast steps in order.
            this.ApagarNotificacoesCommand = new Command(async () =>
             {
                 await ApagarMensagensNotificacaoSincronizadas();
             });

            this.TemplatesCompartilhar = new ObservableCollection<TemplateCompartilhar>();
            this._shareService = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSShareableService>();

            // QR codes are square: 200 by 200 on most platforms, and 500 by 500 on iOS after the
            // 300 is added.
            int qrCodeSize = 200;
            if (Device.RuntimePlatform == Device.iOS)
            {
                qrCodeSize += 300;
            }

            var eduImages = new EduImages();
            var qrCodeService = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSBarcodeService>();
            var appleStore = base.GetUrlAppleStore();
            if (!String.IsNullOrEmpty(appleStore))
            {
                // The barcode service returns a stream, which is copied into bytes here so the
                // template holds the image data itself.
                var qrCodeAppleStore = qrCodeService.ConvertImageStream(appleStore, qrCodeSize, qrCodeSize);
                byte[] bufferQrCodeAppleStore = GetBufferQRCode(qrCodeAppleStore);
                byte[] bufferIconAppleStore = eduImages.IconAppleStore();

                this.TemplatesCompartilhar.Add(new TemplateCompartilhar
                {
                    Titulo = base.Translator["SEduLabelAppleStore"],
                    Imagem = bufferIconAppleStore,
                    UrlLoja = appleStore,
                    QrCode = bufferQrCodeAppleStore,
                    IsSelected = false
                });
            }

            // The Google Play entry is built only on Android, while the App Store entry depends
            // only on its URL being non-empty.
            if (Device.RuntimePlatform == Device.Android)
            {
                var googlePlay = base.GetUrlGooglePlay();
                if (!String.IsNullOrEmpty(googlePlay))
                {
                    var qrCodeGooglePlay = qrCodeService.ConvertImageStream(googlePlay, qrCodeSize, qrCodeSize);
                    byte[] bufferQrCodeGooglePlay = GetBufferQRCode(qrCodeGooglePlay);
                    byte[] bufferIconGooglePlay = eduImages.IconGooglePlay();
                    this.TemplatesCompartilhar.Add(new TemplateCompartilhar
                    {
                        Titulo = base.Translator["SEduLabelGooglePlay"],
                        Imagem = bufferIconGooglePlay,
                        UrlLoja = googlePlay,
                        QrCode = bufferQrCodeGooglePlay,
                        IsSelected = false
                    });
                }
            }

            var packageName = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().GetPackageName();
            // The comparison lowercases the package name first, so the suffix match ignores case
            // in the package name.
            if (!String.IsNullOrEmpty(packageName) && packageName.ToLower().EndsWith("com.dalberio.valrelin"))
            {
                // Encodes the host and GUID, joined by the "#edu#" separator, into the
                // configuration QR code. This entry gets no UrlLoja, so sharing it falls through
                // to the image branch.
                var urlConfigInfo = Config.Host + "#edu#" + Config.GUID;
                var qrCodeTemplate = qrCodeService.ConvertImageStream(urlConfigInfo, qrCodeSize, qrCodeSize);
                byte[] bufferQrCodeConfig = GetBufferQRCode(qrCodeTemplate);
                this.TemplatesCompartilhar.Add(new TemplateCompartilhar
                {
                    Titulo = base.Translator["SEduLabelQRCodeConfig"],
                    Imagem = null,
                    QrCode = bufferQrCodeConfig,
                    IsSelected = false
                });
            }

            // With exactly one template it is preselected so the user need not tap it. With zero
            // or several, nothing starts selected.
            if (this.TemplatesCompartilhar.Count == 1)
            {
                this.TemplatesCompartilhar.FirstOrDefault().IsSelected = true;
            }
        }

        /// <summary>
        /// Acts only when the passed template's title equals the translated configuration QR label,
        /// so the store templates leave the cache untouched.
        /// </summary>
        private void ResetarCache(Object obj)
        {
            if ((obj as TemplateCompartilhar).Titulo == base.Translator["SEduLabelQRCodeConfig"])
            {
                // Resetting these dates to DateTime.MinValue and clearing the last user code makes
                // the stored run, login and SQLite sync markers read as never set.
                Settings.LastRunServiceDate = DateTime.MinValue;
                Settings.LastLoginDate = DateTime.MinValue;
                Settings.LastCodUsuario = String.Empty;

                var googleUser = Settings.GoogleUser;
                // The token lifetime is shortened only when a Google user with a non-empty access
                // token exists. The user object is then reassigned to Settings so the changed
                // value is stored.
                if (googleUser != null && googleUser.OAuthToken != null && !String.IsNullOrEmpty(googleUser.OAuthToken.access_token))
                {
                    googleUser.OAuthToken.expires_in = 1;
                    Settings.GoogleUser = googleUser;
                }
                Settings.LastSQLiteSyncDate = DateTime.MinValue;

                var service = DependencyService.SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>();
                service.SetCarregamentoInicial();

                SOLRITRADialogUtils.ShowToast(SOLRITRATranslator.Instance["SEduResetCacheApp"]);
            }
        }

        /// <summary>
        /// Nothing is deleted unless the user confirms. Category, message and image notification
        /// rows for the current Config.GUID are removed under a loading indicator, and then the
        /// cached list of missing categories is cleared.
        /// </summary>
        private async Task ApagarMensagensNotificacaoSincronizadas()
        {
            if (await SOLRITRADialogUtils.ConfirmAsync(base.Translator["SEduMsgConfExclusaoNotificacalLocal"], base.Translator["SEduCaptionExcluir"]))
            {
                using (SOLRITRADialogUtils.ShowLoading(base.Translator["SEduExcluindoNotificacoesLocal"]))
                {
                    var dbCategoria = DependencyService.SOLRITRADependencyResolver.Container.GetService<ICategoriaNotifDataAccess>();
                    dbCategoria.DeleteAll(Config.GUID);

                    var dbMensagem = DependencyService.SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>();
                    dbMensagem.DeleteAll(Config.GUID);

                    var dbImagem = DependencyService.SOLRITRADependencyResolver.Container.GetService<IImagemNotifDataAccess>();
                    dbImagem.DeleteAll(Config.GUID);

                    Settings.LstCategoriasNaoExistentes.Clear();
                    var service = DependencyService.SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>();
                    service.SetCarregamentoInicial();
                    // Holds the loading indicator for three more seconds before it is disposed and
                    // the toast appears.
                    await Task.Delay(3000);
                }
                SOLRITRADialogUtils.ShowToast(base.Translator["SEduAcesseMenuNotificacoes"]);
            }
        }

        /// <summary>
        /// A non-blank store URL takes precedence and is shared as text. Only when there is no URL
        /// and the QR bytes are non-empty is the QR image shared, titled with the configuration
        /// label.
        /// </summary>
        private async void CompartilharApp(Object obj)
        {
            var item = obj as TemplateCompartilhar;
            if(!String.IsNullOrWhiteSpace(item.UrlLoja))
            {
                this._shareService.Share(item.UrlLoja);
            }
            else if (item.QrCode != null && item.QrCode.Length > 0)
            {
                await this._shareService.ShareImage(base.Translator["SEduLabelQRCodeConfig"], String.Empty, item.QrCode);
            }
        }

        /// <summary>
        /// Tapping an already selected template just deselects it. Otherwise every template is
        /// cleared first, so at most one is ever selected.
        /// </summary>
        private void SelecionarTemplate(Object obj)
        {
            var templateSelecionado = obj as TemplateCompartilhar;
            if (templateSelecionado.IsSelected)
            {
                templateSelecionado.IsSelected = false;
                return;
            }
            this.TemplatesCompartilhar.ForEach(((TemplateCompartilhar templateCompartilhar) => templateCompartilhar.IsSelected = false));
            templateSelecionado.IsSelected = true;
        }

        /// <summary>
        /// Copies the whole stream into a byte array in 16 KB chunks, reading until Read returns 0.
        /// The input stream is read from its current position and is not disposed here.
        /// </summary>
        private static byte[] GetBufferQRCode(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }
}

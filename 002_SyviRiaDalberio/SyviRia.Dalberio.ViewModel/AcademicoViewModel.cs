/*
 * Runs a portal inside a WebView. It logs in by loading a page built in memory, whose script fills
 * a hidden form and POSTs the user, theme and OAuth values to the portal's LoginExternoApp
 * address. BeforeBinding builds that page and records when it did so; it runs on appearing, when
 * AcaoEducaMobile gets a non-blank value, from Navigating, and from SendToHomeCommand once five
 * minutes have passed. WebView events arrive through two commands. Navigating intercepts
 * downloads, reports, payment, update and external links before they load, and Navigate reacts to
 * finished loads, for example by opening the login modal on an error code. The fields lastLink,
 * returnedErrorCode and _alreadyOpen carry state between these calls.
 */
namespace SyviRia.Dalberio.ViewModel
{
    using global::SyviRia.Dalberio.Common;
    using global::SyviRia.Dalberio.Helpers;
    using global::SyviRia.Dalberio.Model;
    using global::SyviRia.Dalberio.Model.DTO;
    using global::SyviRia.Dalberio.ViewModel.Base;
    using global::SyviRia.Dalberio.ViewModel.Interface;
    using global::SyviRia.Dalberio.Views.Page.Interface;
    using global::SyviRia.Lib.Xamarin.Common;
    using global::SyviRia.Lib.Xamarin.Common.DependencyService;
    using global::SyviRia.Lib.Xamarin.Forms.Cross.Interface;
    using global::SyviRia.Lib.Xamarin.Service;
    using Acr.UserDialogs;
    using System;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using System.Web;
    using System.Windows.Input;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using DependencyService = global::SyviRia.Lib.Xamarin.Common.DependencyService;

    public class AcademicoViewModel : BaseTabItemViewModel<IRootTabViewModel>, IAcademicoViewModel
    {
        /// <summary>
        /// Set once Navigate sees an error code other than loginok, and while it is true Navigate
        /// ignores every later URL. Only GetHtmlPage clears it, so each rebuild of the login page
        /// turns error detection back on.
        /// </summary>
        private bool returnedErrorCode = false;

        /// <summary>
        /// Set at the end of every Navigate call that returnedErrorCode does not skip: true when
        /// that URL contains "account/login" in any letter case.
        /// </summary>
        public bool NavigatedLoginPage { get; set; }
        /// <summary>
        /// Android spinner CSS: an SVG circle centred by negative margins of half its 50px size,
        /// stroked in the theme's menu background colour and driven by the dash and rotate
        /// keyframes together. If Settings or Theme is null, the null-conditional yields null,
        /// concatenation inserts nothing, and the stroke value is left empty.
        /// </summary>
        private String cssSpinner_Android
        {
            get
            {
                return @"
          .spinner {
              margin-left: -25px;
              margin-top: -25px; 
              position: absolute;
  	          display: inline-block;
  	          top: 50%;
  	          left:50%;

	            fill: transparent;
	            stroke: " + Settings?.Theme?.MenuBackGroundColor + @";
	            stroke-width: 4;
	            animation: dash 2s ease infinite,rotate 2s linear infinite;
        }

        @keyframes dash {
	        0% {
		        stroke-dasharray: 1,122;
		        stroke-dashoffset: 0;
	        }
	        50% {
		        stroke-dasharray: 85,95;
		        stroke-dashoffset: -25;
	        }
	        100% {
		        stroke-dasharray: 85,95;
		        stroke-dashoffset: -93;
	        }
        }

        @keyframes rotate {
	        0% {transform: rotate(0deg); }
	        100% {transform: rotate(360deg); }
        }";
            }
        }

        /// <summary>
        /// iOS spinner CSS: twelve bars placed 30 degrees apart (12 × 30 = 360) around a 48px box.
        /// Each bar has a larger negative animation delay, so their fades run staggered around the
        /// circle. The bar colour comes from the theme, as in the Android version.
        /// </summary>
        private String cssSpinner_iOS
        {
            get
            {
                return @"div.spinner {
          position: absolute;
          width: 48px;
          height: 48px;
          display: inline-block;
          top: 50%;
          left:50%;
          margin-left: -24px;
          margin-top: -24px; 
          border-radius: 10px;
        }

        div.spinner div {
          width: 6%;
          height: 16%;
          background:" + Settings?.Theme?.MenuBackGroundColor + @";
          position: absolute;
          left: 49%;
          top: 43%;
          opacity: 0;
          -webkit-border-radius: 50px;
          -webkit-box-shadow: 0 0 3px rgba(0,0,0,0.2);
          -webkit-animation: fade 1s linear infinite;
        }

        @-webkit-keyframes fade {
          from {opacity: 1;}
          to {opacity: 0.25;}
        }

        div.spinner div.bar1 {
          -webkit-transform:rotate(0deg) translate(0, -130%);
          -webkit-animation-delay: 0s;
        }    

        div.spinner div.bar2 {
          -webkit-transform:rotate(30deg) translate(0, -130%); 
          -webkit-animation-delay: -0.9167s;
        }

        div.spinner div.bar3 {
          -webkit-transform:rotate(60deg) translate(0, -130%); 
          -webkit-animation-delay: -0.833s;
        }
        div.spinner div.bar4 {
          -webkit-transform:rotate(90deg) translate(0, -130%); 
          -webkit-animation-delay: -0.7497s;
        }
        div.spinner div.bar5 {
          -webkit-transform:rotate(120deg) translate(0, -130%); 
          -webkit-animation-delay: -0.667s;
        }
        div.spinner div.bar6 {
          -webkit-transform:rotate(150deg) translate(0, -130%); 
          -webkit-animation-delay: -0.5837s;
        }
        div.spinner div.bar7 {
          -webkit-transform:rotate(180deg) translate(0, -130%); 
          -webkit-animation-delay: -0.5s;
        }
        div.spinner div.bar8 {
          -webkit-transform:rotate(210deg) translate(0, -130%); 
          -webkit-animation-delay: -0.4167s;
        }
        div.spinner div.bar9 {
          -webkit-transform:rotate(240deg) translate(0, -130%); 
          -webkit-animation-delay: -0.333s;
        }
        div.spinner div.bar10 {
          -webkit-transform:rotate(270deg) translate(0, -130%); 
          -webkit-animation-delay: -0.2497s;
        }
        div.spinner div.bar11 {
          -webkit-transform:rotate(300deg) translate(0, -130%); 
          -webkit-animation-delay: -0.167s;
        }
        div.spinner div.bar12 {
          -webkit-transform:rotate(330deg) translate(0, -130%); 
          -webkit-animation-delay: -0.0833s;
        }";
            }
        }

        /// <summary>
        /// Key this view model is known by; Navigating compares the root tab's selected menu VMType
        /// with IAcademicoViewModel to decide whether this tab is active.
        /// </summary>
        public override Type VMType => typeof(IAcademicoViewModel);
        /// <summary>
        /// Time of the last BeforeBinding. It starts at MinValue, so MinValue plus five minutes is
        /// already past and the first SendToHomeCommand always rebuilds the login page.
        /// </summary>
        DateTime _lastDateOpen = DateTime.MinValue;
        /// <summary>
        /// Android spinner markup; its 'spinner' class is what the selectors in cssSpinner_Android
        /// target.
        /// </summary>
        string divSpinner_Android = @" 
        <svg class='spinner' width='50' height='50' version='1.1' xmlns='http://www.w3.org/2000/svg'>
	        <circle cx='25' cy='25' r='20'>
        </svg>";

        /// <summary>
        /// iOS spinner markup; the bar1 to bar12 classes pair one to one with the rotation rules in
        /// cssSpinner_iOS.
        /// </summary>
        string divSpinner_ios = @"
    <div class='spinner'>
      <div class='bar1'></div>
      <div class='bar2'></div>
      <div class='bar3'></div>
      <div class='bar4'></div>
      <div class='bar5'></div>
      <div class='bar6'></div>
      <div class='bar7'></div>
      <div class='bar8'></div>
      <div class='bar9'></div>
      <div class='bar10'></div>
      <div class='bar11'></div>
      <div class='bar12'></div>
    </div>";


        #region Fields
        private WebViewSource _html;
        private bool _canGoBack = false;
        /// <summary>
        /// Backing field for AcaoEducaMobile. Writing this field directly skips the setter, so the
        /// page is not rebuilt and no change notification is raised.
        /// </summary>
        public string _acaoEducaMobile;

        private Command _closeCommand;

        /// <summary>
        /// Last URL handled by a non-Android branch of Navigating. An immediate repeat of the same
        /// URL is cancelled and clears this field, so the next attempt counts as new.
        /// </summary>
        private String lastLink = string.Empty;
        /// <summary>
        /// Limits the rebuild Navigating does while another tab is selected: only the first "file"
        /// URL triggers BeforeBinding. Nothing in this class resets it.
        /// </summary>
        private bool _alreadyOpen;


        #endregion


        #region Properties
        /// <summary>
        /// Rebuilds the login page before the base handling, so every appearance posts the login
        /// form again and resets _lastDateOpen.
        /// </summary>
        public override void OnAppearing()
        {
            BeforeBinding();
            base.OnAppearing();
        }

        /// <summary>
        /// Source for the bound WebView. Every assignment raises a change, including the login page
        /// from BeforeBinding and the URL sources set by Navigate, Navigating and
        /// SendToHomeCommand.
        /// </summary>
        public Xamarin.Forms.WebViewSource Html
        {
            get { return _html; }
            set
            {
                _html = value;
                RaisePropertyChanged(nameof(Html));
            }
        }

        public bool CanGoBack
        {
            get
            {
                return _canGoBack;
            }
            set
            {
                _canGoBack = value;
                RaisePropertyChanged(nameof(CanGoBack));
            }
        }

        /// <summary>
        /// Form action: the UrlEducaMobile parameter joined with "Account/LoginExternoApp" by
        /// Path.Combine, so a base B gives B/Account/LoginExternoApp. It is empty when Parametros
        /// is null, and the form then has no target.
        /// </summary>
        public string UrlEducaMobile
        {
            get
            {
                if (Settings.Parametros == null)
                {
                    return string.Empty;
                }

                return Path.Combine(Settings.Parametros.UrlEducaMobile, "Account/LoginExternoApp");
            }
        }

        /// <summary>
        /// Value posted as UrlReturnEducaMobile. A non-blank value rebuilds the page at once, and
        /// because BeforeBinding reads this property, the new value goes into that page. A blank or
        /// null value is stored without a rebuild.
        /// </summary>
        public string AcaoEducaMobile
        {
            get
            {
                return _acaoEducaMobile;
            }
            set
            {
                _acaoEducaMobile = value;
                if (!string.IsNullOrWhiteSpace(_acaoEducaMobile))
                {
                    BeforeBinding();
                }
                RaisePropertyChanged(nameof(AcaoEducaMobile));
            }
        }

        /// <summary>
        /// Created lazily once; pops the current modal from PageContext.
        /// </summary>
        public virtual Command CloseCommand
        {
            get
            {
                return _closeCommand ??
                    (_closeCommand = new Command(async () =>
                    {
                        await Close();
                    }));
            }
        }


        private Command _webViewAcademicoNavigatedCommand;
        /// <summary>
        /// Bound to the WebView's navigated event; passes each finished URL to Navigate. The
        /// command is created once and reused.
        /// </summary>
        public virtual Command WebViewAcademicoNavigatedCommand
        {
            get
            {
                return _webViewAcademicoNavigatedCommand ??
                    (_webViewAcademicoNavigatedCommand = new Command<String>(async (url) =>
                    {
                        await Navigate(url);
                    }));
            }
        }

        private Command _webViewAcademicoNavigatingCommand;
        /// <summary>
        /// Bound to the WebView's navigating event with its event args. Every branch of Navigating
        /// decides evt.Cancel before its first await.
        /// </summary>
        public virtual Command WebViewAcademicoNavigatingCommand
        {
            get
            {
                return _webViewAcademicoNavigatingCommand ??
                    (_webViewAcademicoNavigatingCommand = new Command<WebNavigatingEventArgs>(async (evt) =>
                    {
                        await Navigating(evt);
                    }));
            }
        }

        /// <summary>
        /// Built anew on each get. If more than five minutes have passed since the last
        /// BeforeBinding, the full login post runs again; otherwise Home/Index is loaded directly.
        /// Example: last build at 10:00, tap at 10:04 loads Home/Index, tap at 10:06 rebuilds.
        /// Within the window with Parametros null, nothing happens.
        /// </summary>
        public ICommand SendToHomeCommand
        {
            get
            {
                return new Command(() =>
                {
                    if (DateTime.Now > _lastDateOpen.AddMinutes(5))
                    {
                        BeforeBinding();
                    }

                    else if (this.Settings.Parametros != null)
                    {
                        Html = this.GetHtmlHome();
                    }
                });
            }
        }

        #endregion

        /// <summary>
        /// Home/Index under the portal base URL. Settings.Parametros must be non-null;
        /// SendToHomeCommand checks this before calling, and the openexternalbrowser branch of
        /// Navigating calls it without a check.
        /// </summary>
        public UrlWebViewSource GetHtmlHome()
        {
            return new Xamarin.Forms.UrlWebViewSource
            {
                Url = Path.Combine(Settings.Parametros.UrlEducaMobile, "Home/Index"),
            };
        }

        #region Construtores
        /// <summary>
        /// Binds the given page's context to this view model; the parameterless constructor creates
        /// no page context.
        /// </summary>
        public AcademicoViewModel(IRMSPage page) : this()
        {
            CreatePageContext(page, this);
        }
        public AcademicoViewModel()
        {

        }
        #endregion

        #region Métodos

        /// <summary>
        /// Runs after each load. Checks run in this order: a failing error code, Android external
        /// links, Android update. NavigatedLoginPage is refreshed on every path except the early
        /// return.
        /// </summary>
        public virtual async Task Navigate(String url)
        {
            if (returnedErrorCode)
            {
                return;
            }

            // Any "errorcode=" counts as failure unless it is "errorcode=loginok", in any case;
            // "?ErrorCode=LoginOk" passes and any other value fails. The flag is set before the
            // login modal is marshalled to the main thread, so loads that happen meanwhile are
            // ignored. The modal opens with ShowInvalidPasswordMessage set.
            if (url.ToLower().Contains("errorcode=") && !url.ToLower().Contains("errorcode=loginok"))
            {
                returnedErrorCode = true;

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DependencyService.SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>().PageContext.PushModalAsync<ILoginPage, ILogoutViewModel>(p =>
                    {
                        p.ShowInvalidPasswordMessage = true;
                    });
                });

            }
            else if (url.ToLower().Contains("external") && Device.RuntimePlatform == Device.Android)
            {
                // Splits only at the first '=', keeping later '=' characters in the inner URL.
                // Example: "a/external?url=b/x?y=1&setcontext" gives "b/x?y=1&setcontext". With no
                // '=', the whole URL is kept.
                string[] urlSplit = url.Split(new[] { '=' }, 2);
                String urlAbrir = (urlSplit.Length >= 2 ? urlSplit[1] : urlSplit[0]);

                // Turns "&setcontext" into "?setcontext" in any input case, always writing
                // lowercase: "b/page&SetContext=1" becomes "b/page?setcontext=1".
                if (urlAbrir.ToLower().Contains("&setcontext"))
                {
                    urlAbrir = Regex.Replace(urlAbrir, "&setcontext", "?setcontext", RegexOptions.IgnoreCase);
                }

                // When the URL held an '=' or carries the &openexternalbrowser marker, the marker
                // is removed and the target loads inside the WebView. Only a URL with neither is
                // handed to the system by Launcher.
                if (urlSplit.Length >= 2 || urlAbrir.ToLower().Contains("&openexternalbrowser"))
                {
                    urlAbrir = Regex.Replace(urlAbrir, "&openexternalbrowser", String.Empty, RegexOptions.IgnoreCase);

                    Html = new Xamarin.Forms.UrlWebViewSource
                    {
                        Url = urlAbrir
                    };
                }
                else
                {
                    await Launcher.OpenAsync(new Uri(urlAbrir));
                }


            }
            else if (url.ToLower().EndsWith("home/updateapp") && Device.RuntimePlatform == Device.Android)
            {
                // The store address comes from GetUrlGooglePlay; when it is empty, nothing is
                // opened.
                string urlVersion = string.Empty;

                if (Device.RuntimePlatform == Device.Android)
                {
                    urlVersion = GetUrlGooglePlay();
                }

                if (!string.IsNullOrEmpty(urlVersion))
                {
                    await Launcher.OpenAsync(new Uri(urlVersion));
                }
            }

            NavigatedLoginPage = url.ToLower().Contains("account/login");
        }

        /// <summary>
        /// When another tab is selected, every navigation is cancelled, and the first "file" URL
        /// triggers one rebuild. Otherwise the URL is matched in order against /download,
        /// /generatereport, the payment host, home/updateapp, &amp;openexternalbrowser and, on iOS,
        /// external. A URL matching none of these loads normally.
        /// </summary>
        public virtual async Task Navigating(WebNavigatingEventArgs evt)
        {
            if (DependencyService.SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>().SelectedMenu.VMType != typeof(IAcademicoViewModel))
            {
                evt.Cancel = true;

                if (evt.Url.StartsWith("file") && !_alreadyOpen)
                {
                    BeforeBinding();
                    _alreadyOpen = true;
                }

                return;
            }

            string uri = evt.Url;
            // On Android the WebView never opens the download itself. On other platforms it is
            // cancelled too, and lastLink makes an immediate repeat of the same URL a cancelled
            // no-op instead of a second download.
            if (uri.ToLower().Contains("/download"))
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    evt.Cancel = true;
                }
                else
                {
                    evt.Cancel = true;

                    if (lastLink.Equals(evt.Url))
                    {
                        lastLink = string.Empty;
                        evt.Cancel = true;
                        return;
                    }

                    lastLink = evt.Url;
                }

                try
                {
                    using (IProgressDialog Dialog = UserDialogs.Instance.Loading(this.Translator["SEduLabelLoading"]))
                    {

                        // Cuts the portal base from the front by its length, so the URL must start
                        // with that base. Example: a 20-character base and a 45-character URL give
                        // Substring(20, 25), the relative path. A URL shorter than the base
                        // throws, and the outer catch shows the error alert.
                        var urlEducaMobile = Settings.Parametros.UrlEducaMobile;
                        int length = urlEducaMobile.Length;
                        int final = uri.Length - length;
                        String subURL = uri.Substring(length, final);

                        // A new service first POSTs GetUsuario() to Account/LoginExternoApp, and
                        // the file is requested on that same instance only if the POST succeeds.
                        var service = new SOLRITRAWebServiceBase<Byte[]>(Settings.Parametros.UrlEducaMobile, string.Empty, true);
                        var ret = await service.RequestServiceAsync("Account/LoginExternoApp", RequestType.POST, GetUsuario());

                        if (ret.Success)
                        {
                            var content = await service.RequestDownload(subURL);
                            if (content.Success)
                            {
                                try
                                {
                                    var contents = content.Content;

                                    String endSeparatorFileName = "arquivo=";

                                    // The file name is the text after "arquivo=", cut at the first
                                    // '&'. Example: "d/download?arquivo=notas.pdf&x=1" gives
                                    // "notas.pdf". With no "arquivo=", the method returns without
                                    // saving or alerting. Because of the > 0 test, an '&' at index
                                    // 0 is not cut.
                                    var arrayName = subURL.Split(new[] { endSeparatorFileName }, StringSplitOptions.None);

                                    if (arrayName.Length <= 1)
                                    {
                                        return;
                                    }

                                    String fileName = arrayName[1];
                                    if (fileName.IndexOf("&") > 0)
                                    {
                                        var fileNameArray = fileName.Split('&');
                                        if (fileNameArray.Length > 1)
                                        {
                                            fileName = fileNameArray[0];
                                        }
                                    }

                                    if (Device.RuntimePlatform == Device.Android)
                                    {
                                        // On Android only, records LastDateExitApp as now before
                                        // saving; if the settings service is not resolved, this
                                        // step is skipped.
                                        IDalbeRioSettings _DalbeRioSettings = DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
                                        if (_DalbeRioSettings != null)
                                        {
                                            _DalbeRioSettings.LastDateExitApp = DateTime.Now;
                                        }
                                    }

                                    var bgColor = Settings.Theme.MenuBackGroundColor;
                                    var txtColor = Settings.Theme.MenuTextColor;
                                    // SaveFile returns an error text. A non-empty one is thrown so
                                    // that the inner catch shows the download error alert.
                                    var message = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().SaveFile(DalberioConstants.DirectoryDeviceDownload, contents, fileName, bgColor, txtColor);

                                    if (!string.IsNullOrEmpty(message))
                                    {
                                        throw new Exception(message);
                                    }
                                }
                                catch (Exception e)
                                {
                                    await PageContext.DisplayAlert(Translator["SEduMessageDownload"], Translator["SEduErroBaixarArquivo"], Translator["SEduCaptionOk"]);
                                }
                            }
                            else
                            {
                                await PageContext.DisplayAlert(Translator["SEduMessageDownload"], Translator["SEduErroBaixarArquivo"], Translator["SEduCaptionOk"]);
                            }
                        }
                        else
                        {
                            // When the login POST fails, the URL is stored in lastLink and the
                            // alert adds the service message on a new line.
                            lastLink = evt.Url;
                            await PageContext.DisplayAlert(Translator["SEduMessageDownload"], Translator["SEduErroBaixarArquivo"] + Environment.NewLine + ret.Message, Translator["SEduCaptionOk"]);
                        }
                    }
                }
                catch (Exception e)
                {
                    await PageContext.DisplayAlert(Translator["SEduMessageDownload"], Translator["SEduErroBaixarArquivo"], Translator["SEduCaptionOk"]);
                }
            }
            else if (uri.ToLower().Contains("/generatereport"))
            {
                // Report branch: Android always cancels. On iOS, the first request is not
                // cancelled, so the WebView goes on with it while the PDF is also fetched; an
                // immediate repeat is cancelled.
                if (Device.RuntimePlatform == Device.Android)
                {
                    evt.Cancel = true;
                }
                else
                {
                    if (lastLink.Equals(evt.Url))
                    {
                        lastLink = string.Empty;
                        evt.Cancel = true;
                        return;
                    }

                    lastLink = evt.Url;
                }

                try
                {
                    using (IProgressDialog Dialog = UserDialogs.Instance.Loading(this.Translator["SEduLabelLoading"]))
                    {

                        var urlEducaMobile = Settings.Parametros.UrlEducaMobile;
                        int length = urlEducaMobile.Length;
                        int final = uri.Length - length;
                        String subURL = uri.Substring(length, final);

                        var service = new SOLRITRAWebServiceBase<Byte[]>(Settings.Parametros.UrlEducaMobile, string.Empty, true);
                        var ret = await service.RequestServiceAsync("Account/LoginExternoApp", RequestType.POST, GetUsuario());

                        if (ret.Success)
                        {
                            // Same login-then-download order as the download branch, but the
                            // request asks for "application/pdf".
                            var content = await service.RequestDownload(subURL, "application/pdf");
                            if (content.Success)
                            {
                                try
                                {
                                    var contents = content.Content;

                                    // Names the file from the current time with day before month
                                    // and an unpadded month: day 5, month 3, 14:07:09 in year Y
                                    // gives "Y-05-3--14-07-09-report.pdf". Two reports in the same
                                    // second get the same name.
                                    var fileName = DateTime.Now.ToString("yyyy-dd-M--HH-mm-ss") + "-report.pdf";

                                    if (Device.RuntimePlatform == Device.Android)
                                    {
                                        IDalbeRioSettings _DalbeRioSettings = DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
                                        if (_DalbeRioSettings != null)
                                        {
                                            _DalbeRioSettings.LastDateExitApp = DateTime.Now;
                                        }
                                    }

                                    var bgColor = Settings.Theme.MenuBackGroundColor;
                                    var txtColor = Settings.Theme.MenuTextColor;
                                    var message = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().SaveFile(DalberioConstants.DirectoryDeviceDownload, contents, fileName, bgColor, txtColor);

                                    if (!string.IsNullOrEmpty(message))
                                    {
                                        throw new Exception(message);
                                    }
                                }
                                catch (Exception e)
                                {
                                    await PageContext.DisplayAlert(Translator["SEduMessageDownload"], Translator["SEduErroBaixarArquivo"], Translator["SEduCaptionOk"]);
                                }
                            }
                            else
                            {
                                await PageContext.DisplayAlert(Translator["SEduMessageDownload"], Translator["SEduErroBaixarArquivo"], Translator["SEduCaptionOk"]);
                            }
                        }
                        else
                        {
                            lastLink = evt.Url;
                            await PageContext.DisplayAlert(Translator["SEduMessageDownload"], Translator["SEduErroBaixarArquivo"] + Environment.NewLine + ret.Message, Translator["SEduCaptionOk"]);
                        }
                    }
                }
                catch (Exception e)
                {
                    await PageContext.DisplayAlert(Translator["SEduMessageDownload"], Translator["SEduErroBaixarArquivo"], Translator["SEduCaptionOk"]);
                }
                finally
                {
                    // Only this branch clears IsBusy on the way out.
                    IsBusy = false;
                }

            }
            else if (uri.ToLower().Contains("cieloecommerce.cielo.com.br"))
            {
                // The payment host opens through Device.OpenUri. On iOS the first event is not
                // cancelled, and an immediate repeat is.
                if (Device.RuntimePlatform == Device.Android)
                {
                    evt.Cancel = true;
                }
                else
                {
                    if (lastLink.Equals(evt.Url))
                    {
                        lastLink = string.Empty;
                        evt.Cancel = true;
                        return;
                    }

                    lastLink = evt.Url;
                }

                Device.OpenUri(new Uri(uri));
            }
            else if (uri.ToLower().EndsWith("home/updateapp"))
            {
                // Android cancels without opening anything. iOS applies the lastLink repeat rule
                // and then asks GetUrlAppleStore for the target. Other platforms leave the URL
                // empty and open nothing.
                string urlVersion = string.Empty;


                if (Device.RuntimePlatform == Device.Android)
                {
                    evt.Cancel = true;
                }
                else if (Device.RuntimePlatform == Device.iOS)
                {
                    if (lastLink.Equals(evt.Url))
                    {
                        lastLink = string.Empty;
                        evt.Cancel = true;
                        return;
                    }

                    lastLink = evt.Url;

                    urlVersion = GetUrlAppleStore();
                }

                if (!string.IsNullOrEmpty(urlVersion))
                {
                    Device.OpenUri(new Uri(urlVersion));
                }
            }
            else if (uri.ToLower().Contains("&openexternalbrowser"))
            {
                // Removes the marker in any case, cancels, resets the WebView to Home/Index and
                // opens the stripped URL through Launcher. This check comes before the iOS
                // external branch, so a URL matching both goes to the external browser.
                string novaURI = Regex.Replace(uri, "&openexternalbrowser", "", RegexOptions.IgnoreCase);
                evt.Cancel = true;

                Html = GetHtmlHome();
                await Launcher.OpenAsync(new Uri(novaURI));
            }
            else if (uri.ToLower().Contains("external") && Device.RuntimePlatform == Device.iOS)
            {
                // iOS counterpart of Navigate's external handling, done before the load. The URL
                // is escaped, its query parsed, and the decoded "URL" value used if present;
                // otherwise the whole escaped URL is used. The setcontext fix is then applied and
                // the result loaded in the WebView.
                var uriOri = uri;

                var escap = Uri.EscapeUriString(uriOri);
                var uriObj = new Uri(escap);
                uriOri = HttpUtility.ParseQueryString(uriObj.Query)["URL"] ?? uriObj.OriginalString;

                if (uriOri.ToLower().Contains("&setcontext"))
                {
                    uriOri = Regex.Replace(uriOri, "&setcontext", "?setcontext", RegexOptions.IgnoreCase);
                }

                Html = new Xamarin.Forms.UrlWebViewSource
                {
                    Url = uriOri
                };
            }
        }

        public virtual async Task Close()
        {
            await PageContext.PopModalAsync();
        }

        /// <summary>
        /// Builds the login page and clears returnedErrorCode. On DOMContentLoaded the script hides
        /// the form and calls DoPost, which copies the values into hidden inputs and submits to
        /// UrlEducaMobile. Null values concatenate as empty, so the script receives ''. Arguments
        /// are positional: a new field needs an argument, a DoPost parameter, an assignment and a
        /// hidden input with the same name.
        /// </summary>
        public string GetHtmlPage(string acaoEducaMobile)
        {
            string versionApp = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().VersionApp;
            EduUserInfoDTO usrInfo = GetUserInfoOAuth();
            returnedErrorCode = false;
            StringBuilder sb = new StringBuilder();
            sb.Append(@"<!DOCTYPE html>
      <html>
        <meta charset='UTF-8'>
        <meta name='viewport' content='width=device-width, initial-scale=1'>
        <body> 
          <script>
                document.addEventListener('DOMContentLoaded', function(event) {
                    document.getElementById('nameform').style.visibility = 'hidden';
                    DoPost('" + GetCodUsuario().ReplaceSingleQuoteEscape() + @"', 
                           '" + (Settings?.Usuario?.Senha).ReplaceSingleQuoteEscape() + @"',                            
                           '" + (Settings?.Theme?.Nome).ReplaceSingleQuoteEscape() + @"', 
                           '" + Settings?.Theme?.MenuTextColor + @"', 
                           '" + Settings?.Theme?.MenuBackGroundColor + @"', 
                           '" + (Settings?.Usuario?.CodDepentente).ReplaceSingleQuoteEscape() + @"', 
                           '" + acaoEducaMobile + @"',
                           '" + versionApp + @"',
                           '" + usrInfo?.OAuthAccessToken + @"',
                           '" + usrInfo?.OAuthAppId + @"',
                           '" + usrInfo?.OAuthAppIdRM + @"',
                           '" + usrInfo?.OAuthExpiresIn + @"',
                           '" + usrInfo?.OAuthRefreshToken + @"',
                           '" + usrInfo?.OAuthTokenType + @"',
                           '" + usrInfo?.OAuthType + @"',
                           '" + usrInfo?.OAuthUserId + @"',
                           '" + Settings?.Usuario?.CodInstituicao + @"');

               });

               function DoPost(codUsuario, 
                               senha,                                
                               titleApp, 
                               titleTextColorEducaMobile, 
                               titleBackgroundColorEducaMobile, 
                               codDepentente, 
                               urlReturn,
                               versionAPP,
                               oAuthAccessToken,
                               oAuthAppId,
                               oAuthAppIdRM,
                               oAuthExpiresIn,
                               oAuthRefreshToken,
                               oAuthTokenType,                               
                               oAuthType,
                               oAuthUserId,
                               codInstituicao) 
              {
                    var frm = document.getElementById('nameform');
                    frm.CodUsuario.value           = codUsuario;
                    frm.Senha.value                = senha;                    
                    frm.TitleApp.value             = titleApp;
                    frm.TitleTextColorEducaMobile.value        = titleTextColorEducaMobile;
                    frm.TitleBackgroundColorEducaMobile.value  = titleBackgroundColorEducaMobile;
                    frm.CodDepentente.value        = codDepentente;
                    frm.UrlReturnEducaMobile.value = urlReturn;
                    frm.VersionAPP.value           = versionAPP;
                    frm.OAuthAccessToken.value     = oAuthAccessToken;
                    frm.OAuthAppId.value           = oAuthAppId;
                    frm.OAuthAppIdRM.value         = oAuthAppIdRM;
                    frm.OAuthExpiresIn.value       = oAuthExpiresIn;
                    frm.OAuthRefreshToken.value    = oAuthRefreshToken;
                    frm.OAuthTokenType.value       = oAuthTokenType;                    
                    frm.OAuthType.value            = oAuthType;
                    frm.OAuthUserId.value          = oAuthUserId;
                    frm.CodInstituicao.value       = codInstituicao;
                    frm.submit();
               }
         </script>
         <style>");

            // Any platform other than iOS gets the Android spinner CSS.
            sb.AppendLine(Device.RuntimePlatform == Device.iOS? cssSpinner_iOS : cssSpinner_Android);
            sb.AppendLine(@"
         </style>
         <form style = 'visibility: hidden' action = '" + UrlEducaMobile + @"' method = 'POST' id = 'nameform'>
                    <input type = 'hidden' name = 'CodUsuario' id = 'CodUsuario'><br>
                    <input type = 'hidden' name = 'Senha' id = 'Senha'><br>                    
                    <input type = 'hidden' name = 'TitleApp' id = 'TitleApp'><br>
                    <input type = 'hidden' name = 'TitleTextColorEducaMobile' id = 'TitleTextColorEducaMobile'><br>
                    <input type = 'hidden' name = 'TitleBackgroundColorEducaMobile' id = 'TitleBackgroundColorEducaMobile'><br>
                    <input type = 'hidden' name = 'CodDepentente' id = 'CodDepentente'><br>
                    <input type = 'hidden' name = 'UrlReturnEducaMobile' id = 'UrlReturnEducaMobile'><br>
                    <input type = 'hidden' name = 'VersionAPP' id = 'VersionAPP'><br>
                    <input type = 'hidden' name = 'OAuthAccessToken' id = 'OAuthAccessToken'><br>
                    <input type = 'hidden' name = 'OAuthAppId' id = 'OAuthAppId'><br>
                    <input type = 'hidden' name = 'OAuthAppIdRM' id = 'OAuthAppIdRM'><br>
                    <input type = 'hidden' name = 'OAuthExpiresIn' id = 'OAuthExpiresIn'><br>
                    <input type = 'hidden' name = 'OAuthRefreshToken' id = 'OAuthRefreshToken'><br>
                    <input type = 'hidden' name = 'OAuthTokenType' id = 'OAuthTokenType'><br>                    
                    <input type = 'hidden' name = 'OAuthType' id = 'OAuthType'><br>
                    <input type = 'hidden' name = 'OAuthUserId' id = 'OAuthUserId'><br>
                    <input type = 'hidden' name = 'CodInstituicao' id = 'CodInstituicao'><br>
         </form>");
            // Spinner markup follows the same platform test as the CSS above, so the styles and
            // markup stay paired.
            sb.AppendLine(Device.RuntimePlatform == Device.iOS ? divSpinner_ios : divSpinner_Android);
            sb.AppendLine(@"
         </body>
      </html>");

            return sb.ToString();
        }

        /// <summary>
        /// Prefers the informed user code when it is not blank and falls back to CodUsuario, which
        /// may be null.
        /// </summary>
        private string GetCodUsuario()
        {
            if (!string.IsNullOrWhiteSpace(Settings?.Usuario?.CodUsuarioInformado))
            {
                return Settings?.Usuario?.CodUsuarioInformado;
            }

            return Settings?.Usuario?.CodUsuario;
        }

        /// <summary>
        /// Login DTO from the login view model, with CodUsuario replaced by the informed code under
        /// the same rule as GetCodUsuario. This keeps the form post and the download login sending
        /// the same user code.
        /// </summary>
        private SocialLoginDTO GetUsuario()
        {
            var usuario = DependencyService.SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>().GetUsuarioLogadoDTO();

            if (string.IsNullOrWhiteSpace(Settings?.Usuario?.CodUsuarioInformado))
            {
                return usuario;
            }

            usuario.CodUsuario = Settings?.Usuario?.CodUsuarioInformado;

            return usuario;
        }


        /// <summary>
        /// Stamps the time first, runs the base handling, then sets Html to a new login page built
        /// with the current AcaoEducaMobile.
        /// </summary>
        public override void BeforeBinding()
        {
            _lastDateOpen = DateTime.Now;
            base.BeforeBinding();

            Html = new Xamarin.Forms.HtmlWebViewSource
            {
                Html = GetHtmlPage(AcaoEducaMobile)
            };

        }

        #endregion

    }
}

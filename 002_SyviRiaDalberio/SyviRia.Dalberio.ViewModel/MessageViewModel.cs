/*
 * Presents one message on its page and runs everything the page can do with it. BeforeBinding is
 * the entry point and expects MsgIndividual to be set first. It loads the text from the local
 * store, or from the server when missing, and turns HTML text into a web view page with embedded
 * video players. It then loads the message image, confirms the read and refreshes the timeline.
 * The bound commands handle deleting, answering polls, running the message action, calendar
 * reminders, copying a value from the text and attachments. Attachments are read from the local
 * store or from a server list when the panel first opens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Images;
using SyviRia.Dalberio.Model;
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
using SyviRia.Lib.Xamarin.Data.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;
using System.Linq.Expressions;
using Acr.UserDialogs;
using Plugin.Permissions;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;
using Newtonsoft.Json;

namespace SyviRia.Dalberio.ViewModel
{
	/// <summary>
	/// Bound to a message page. PageContext supplies navigation and dialogs. Services and data
	/// access objects are resolved from SOLRITRADependencyResolver.Container each time they are
	/// used, not kept in fields.
	/// </summary>
	public class MessageViewModel : BaseViewModel, IMessageViewModel
	{
		#region Fields
		/// <summary>
		/// Backing fields for the commands. Each is filled on the first read of its property and
		/// reused afterwards.
		/// </summary>
		private ICommand _webViewMessageNavigatingCommand;
		private ICommand _webViewMessageNavigatedCommand;
		private ICommand _excluirMenssagemCommand;
		private ICommand _confirmarEnqueteCommand;
		private ICommand _executarAcaoCommand;
		private ICommand _adicionarComoLembreteCommand;
		private ICommand _messageImageZoomDoubleTapCommand;
		private ICommand _copiarIPTECommand;
		private ICommand _anexoCommand;
		private ICommand _galleryCellCommand;
		/// <summary>
		/// Stays false until the first Navigated call for a non-video URL. That call opens the link
		/// outside the app, and every later call pops the modal page instead.
		/// </summary>
		private bool canReturn;
        private IMensagemIndividualViewModel _msgIndividual;
		private IImagemMensagem _imagem;
		private bool _loadingImage;
		/// <summary>
		/// Only assigned when the message text is recognised as HTML. For plain text it keeps its
		/// previous value.
		/// </summary>
		private HtmlWebViewSource _htmlSource;
		private string _textoMensagem;
        private bool _isHTMLText;
		private bool _isAnexo;
        private bool _isAnexoOpen;
        private bool _isLondingAttachments;
        /// <summary>
        /// A null or empty list means the attachments have not been loaded yet, so AnexoCommand
        /// loads them when the panel opens.
        /// </summary>
        private ObservableCollection<INotificationAttachment> _lstAttachments;
		#endregion

		#region Commands
		/// <summary>
		/// Comando de navegação de link da página WebViewMessage
		/// </summary>
		public ICommand WebViewMessageNavigatingCommand
		{
			get
			{
				// The null-coalescing assignment creates the command only once. Bindings that read
				// the property again get the same instance.
				return _webViewMessageNavigatingCommand ??
					(_webViewMessageNavigatingCommand = new Command<WebNavigatingEventArgs>(async (evento) =>
					{
						// Navigating runs to completion without awaiting anything, so
						// evento.Cancel is already set when the web view's event returns.
						await Navigating(evento);
					}));
			}
		}

		/// <summary>
		/// Comando de navegação de link da página WebViewMessage
		/// </summary>
		public ICommand WebViewMessageNavigatedCommand
		{
			get
			{
				return _webViewMessageNavigatedCommand ??
					(_webViewMessageNavigatedCommand = new Command<string>(async (url) =>
					{
						await Navigated(url);
					}));
			}
		}

		/// <summary>
		/// Comando de exclusão da mensagem
		/// </summary>
		public virtual ICommand ExcluirMensagemCommand
		{
			get
			{
				return _excluirMenssagemCommand ??
					(_excluirMenssagemCommand = new Command(async () =>
					{
						await ExcluirMenssagem();
					}));
			}
		}

		/// <summary>
		/// Comando de confirmação de resposta da enquete
		/// </summary>
		public ICommand ConfirmarEnqueteCommand
		{
			get
			{
				return _confirmarEnqueteCommand ??
					(_confirmarEnqueteCommand = new Command(async () =>
					{
						await ConfirmarEnquete();
					}));
			}
		}

		/// <summary>
		/// Comando de execução da ação da mensagem
		/// </summary>
		public virtual ICommand ExecutarAcaoCommand
		{
			get
			{
				return _executarAcaoCommand ??
					(_executarAcaoCommand = new Command(async () =>
					{
						await ExecutarAcaoMenssagem();
					}));
			}
		}

		/// <summary>
		/// Comando para adicionar a mensagem como lembrete no calendario
		/// </summary>
		public virtual ICommand AdicionarAoCalendarioCommand
		{
			get
			{
				return _adicionarComoLembreteCommand ??
					(_adicionarComoLembreteCommand = new Command(async () =>
					{
						await AdicionarComoLembrete();
					}));
			}
		}

		public virtual ICommand MessageImageZoomDoubleTapCommand
		{
			get
			{
				return _messageImageZoomDoubleTapCommand ??
					(_messageImageZoomDoubleTapCommand = new Command(async () =>
						{
							await LaunchZoomImagePage();
						}));
			}
		}

		public virtual ICommand CopidarIPTECommand
		{
			get
			{
				return _copiarIPTECommand ??
					(_copiarIPTECommand = new Command(async () =>
					{
						await CopiarIPTE();
					}));
			}
		}

		public virtual ICommand AnexoCommand
		{
			get
			{
				return _anexoCommand ??
					(_anexoCommand = new Command(async () =>
					{
						// Every tap flips the panel open or closed.
						IsAnexoOpen = !IsAnexoOpen;

                        // Loading happens only when the panel opens and nothing is cached. If a
                        // load comes back empty, the next opening tries again.
                        if (IsAnexoOpen && (LstAttachments == null || LstAttachments?.Count == 0))
                        {
                            IsLondingAttachments = true;
                            // Missing ids reach GetLstAttachmentsAsync as null, and it then
                            // returns an empty list without querying anything.
                            LstAttachments = await GetLstAttachmentsAsync(MsgIndividual?.Mensagem?.IdMensagemComum,MsgIndividual?.Mensagem?.IdAnexo);
                            IsLondingAttachments = false;
                        }

					}));
			}
        }

        public virtual ICommand GalleryCellCommand
        {
            get  {
				return _galleryCellCommand ??
                    (_galleryCellCommand = new Command(async (obj) =>
                    {
                        // The command parameter is cast. Anything that is not an
                        // INotificationAttachment is ignored.
                        INotificationAttachment item = obj as INotificationAttachment;
                        if(item != null)
                        {
                            await ItemSelectedGalleryAsync(item);
                        }
					}));
			}
        }

		#endregion

		#region Propeties
		public IMensagemIndividualViewModel MsgIndividual
		{
			get
			{
				return _msgIndividual;
			}
			set
			{
				// The bottom bar is redrawn only for a different, non-null message. Assigning the
				// same instance or null still stores the value and raises the change notification.
				if (!ReferenceEquals(value, _msgIndividual) && value != null)
				{
					// When PageContext is null or its page is not an IMessagePage, the redraw is
					// skipped.
					IMessagePage msgPage = PageContext?.Page as IMessagePage;
					if (msgPage != null)
					{
						msgPage.RedesignBottomBar(value.Mensagem.TipoNotificacao, value.Mensagem.LinkAcao, value.Mensagem.Texto);
					}
				}
				_msgIndividual = value;
				RaisePropertyChanged("MsgIndividual");
			}
		}

		public IImagemMensagem Imagem
		{
			get
			{
				return _imagem;
			}
			set
			{
				_imagem = value;
				RaisePropertyChanged("Imagem");
			}
		}

		public bool LoadingImage
		{
			get
			{
				return _loadingImage;
			}
			set
			{
				_loadingImage = value;
				RaisePropertyChanged("LoadingImage");
			}
		}

		public HtmlWebViewSource HtmlSource
		{
			get
			{
				return _htmlSource;
			}
			set
			{
				_htmlSource = value;
				RaisePropertyChanged("HtmlSource");
			}
		}

        public bool MessageIsHTML
        {
            get
            {
                return _isHTMLText;
            }
            set
            {
                _isHTMLText = value;
                RaisePropertyChanged("MessageIsHTML");
            }
        }

		public string TextoMensagem
		{
			get
			{
				return _textoMensagem;
			}
			set
			{
                _textoMensagem = value;
                RaisePropertyChanged("TextoMensagem");
			}
		}

		/// <summary>
		/// Filled by VerificaRespostaDaEnquete when a stored answer exists. ConfirmarEnquete reads
		/// it for the already-answered alert.
		/// </summary>
		public IRespostaEnquete EnqueteRespondida { get; set; }

		/// <summary>
		/// Read and reset to false by BeforeBinding, so the push-specific refresh runs once per
		/// push.
		/// </summary>
		public bool FromPush { get; set; }

		public bool IsAnexo
		{
			get { return _isAnexo; }
			set
			{
				_isAnexo = value;
				RaisePropertyChanged("IsAnexo");
			}
        }

        public bool IsAnexoOpen
        {
            get { return _isAnexoOpen; }
			set
			{
                _isAnexoOpen = value;
				RaisePropertyChanged("IsAnexoOpen");
			}
        }

        public bool IsLondingAttachments
        {
            get { return _isLondingAttachments; }
            set
            {
                _isLondingAttachments = value;
                RaisePropertyChanged("IsLondingAttachments");
            }
        }

        public ObservableCollection<INotificationAttachment> LstAttachments
        {
            get { return _lstAttachments; }
            set
            {
                _lstAttachments = value;
                RaisePropertyChanged("LstAttachments");
            }
        }

        public INotificationAttachment ItemAnexo { get; set; }

		#endregion

		#region Constructor

		public MessageViewModel() : base()
		{
			// The page title is taken from the theme name in the settings.
			Title = Settings?.Theme.Nome;
        }

		#endregion

        #region Methods

        #region Private Methods

        static string ProcessTagYouTube(Match m)
        {
            var strYou = string.Empty;
            string idvideo = m.Groups["idvideo"].Value;

				const string template =
					"<center>\n" +
					"          <iframe  src=\"https://www.youtube.com/embed/VIDEOID?&playsinline=1&rel=0&fs=1\" \n" +
					"            frameborder=\"0\" allow=\"accelerometer;autoplay;encrypted-media;gyroscope;picture-in-picture\" \n" +
					"            style=\"margin: 0; width: 100%; height: 190px; border: none; overflow: hidden;\" allowfullscreen>\n" +
					"          </iframe>\t\t\t\t\t\n" +
					"          <p style=\"text-align:right;margin-bottom:10px;\">\n" +
					"            <a style=\"font-size: 11pt;color:#000000;\" href = \"https://www.youtube.com/watch?v=VIDEOID\"> TRANSLATION </a>        \n" +
					"          </p>        \n" +
					"         </center>";

				strYou = template.Replace("VIDEOID", idvideo);
				// The method is static, so it uses the static SOLRITRATranslator.Instance rather
				// than the instance Translator.
				var inText = SOLRITRATranslator.Instance["SEduVerYouTubeMessage"];

				strYou = strYou.Replace("TRANSLATION", inText);

				return strYou;
        }

        private string ReplaceVideo(string textoMensagem)
        {
            string result = string.Empty;

            // Case-insensitive. The id starts with a letter, digit, underscore or hyphen, followed
            // by at least one more character. The lazy .+? ends the id at the first ] after it, so
            // a tag like [EDUYT=abc123] captures abc123.
            var regex = new Regex("\\[EDUYT=(?<idvideo>[a-zA-Z0-9_-].+?)\\]", RegexOptions.IgnoreCase);

            // Every tag is replaced by the evaluator. Text without tags comes back unchanged.
            result = regex.Replace(textoMensagem, m => ProcessTagYouTube(m));

            return result;
        }


        private static string GetLocalPathFile(string localPath)
        {
            if(Device.RuntimePlatform == Device.iOS)
            {
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(localPath)))
                {
                    localPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),"..", "Library", System.IO.Path.GetFileName(localPath));
                }
            }

            return localPath;
        }


        /// <summary>
        /// Handles a tap on an attachment. A tap during a download is ignored, an unsaved file is
        /// downloaded and stored, and a saved file is opened. Images open in the zoom page and
        /// other files go to the device.
        /// </summary>
        private async Task ItemSelectedGalleryAsync(INotificationAttachment item)
        {
            if(item != null)
            {
                if (item.IsDownloading)
                {
                    return;
                }

                if (!item.IsSaved)
                {
                    // Set before the first await, so a second tap during the download hits the
                    // early return above.
                    item.IsDownloading = true;

                    var notificationAttachmentService = SOLRITRADependencyResolver.Container.GetService<INotificationAttachmentService>();
                    // This service is initialised with Settings.Parametros.UrlEducaMobile, while
                    // the other services in this class use Config.APIAdrres.
                    notificationAttachmentService.InitService(Settings.Parametros.UrlEducaMobile);

                    var result = await notificationAttachmentService.GetAttachment(item.IdMensagemComum, item.IdArquivo, item.Nome);
                    if (result.Success)
                    {
                        // A successful result is read as carrying the file bytes and name in its
                        // first item.
                        AttachmentDTO dto = result.Content.items[0];
                        var colorhex = Settings.Theme.MenuBackGroundColor;
                        var textcolorhex = Settings.Theme.MenuTextColor;

						// The bytes are written to the download directory, passing the theme
						// colors and two flags. The returned path becomes the item's LocalPath.
						var localPath = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().SaveFile(DalberioConstants.DirectoryDeviceDownload,
																		   dto.Arquivo,
																		   dto.NomeArquivo,
																		   colorhex,
																		   textcolorhex,
																		   false,
																		   true);

						item.LocalPath = localPath;
						item.IsDownloading = false;

                        var notificationAttachmentDataAccess = SOLRITRADependencyResolver.Container.GetService<INotificationAttachmentDataAccess>();
                        // Persisting the path lets GetLstAttachmentsAsync treat the attachment as
                        // saved the next time the panel loads.
                        notificationAttachmentDataAccess.Save(item);

						if (item.IsImage)
						{
							// For images, the downloaded bytes replace the icon as the gallery
							// preview. This happens after the record is saved.
							item.Preview = dto.Arquivo;
						}
                    }
                    else
                    {
                        item.IsDownloading = false;
                        UserDialogs.Instance.Toast(Translator["SEduFalhaBaixaArquivo"]
                                           , TimeSpan.FromSeconds(3));
                    }


                }
                else
                {
                    // The stored path is re-resolved first, because on iOS the container directory
                    // may have changed since the file was saved.
                    item.LocalPath = GetLocalPathFile(item.LocalPath);

                    if (item.IsImage)
                    {
                        try
                        {
							var bytesArray = System.IO.File.ReadAllBytes(item.LocalPath);
							// The whole file is read into memory and handed to the zoom page along
							// with the attachment name.
							await OpenImagesPreview(new EduMsgAnexoDTO { Arquivo = bytesArray, NomeArquivo = item.Nome });
						}
						catch (Exception err){
							_ = err;
							// Only the in-memory item loses its path. The stored record keeps it
							// until GetLstAttachmentsAsync finds the file missing and clears it.
							item.LocalPath = string.Empty;
                            UserDialogs.Instance.Toast(Translator["SEduArquivoNaoEncontrado"]
                                        , TimeSpan.FromSeconds(3));
                        }
                    }
                    else
                    {
                        // Non-image files are opened by the device service from their local path.
                        SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().OpenFile(item.LocalPath);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the downloaded files and stored records of one message's attachments. It returns
        /// true when at least one record matched, even if some deletions failed. It returns false
        /// when an id is empty or nothing matched.
        /// </summary>
        private bool ExcluirAnexos(string idMensagemComum, string idAnexo)
        {
            bool status = false;
            if (!string.IsNullOrEmpty(idMensagemComum) &&
                !string.IsNullOrEmpty(idAnexo))
            {
                var notifAttachmentDataAccess = SOLRITRADependencyResolver.Container.GetService<INotificationAttachmentDataAccess>();

                List<INotificationAttachment> lstAttachment = notifAttachmentDataAccess.Get(x => x.IdMensagemComum == idMensagemComum && x.IdAnexo == idAnexo).ToList();
                if (lstAttachment.Count > 0)
                {
                    foreach (INotificationAttachment attachment in lstAttachment)
                    {
                        try
                        {
                            // Records with an empty LocalPath are skipped, so both their file and
                            // their record remain.
                            if (!String.IsNullOrEmpty(attachment.LocalPath))
                            {
                                var path = GetLocalPathFile(attachment.LocalPath);

                                if (!String.IsNullOrEmpty(path))
                                {
                                    var file = new System.IO.FileInfo(path);
                                    if (file.Exists)
                                    {
                                        file.Delete();
                                    }
                                }
                                // The record is deleted only after the file step. If the file
                                // deletion throws, the record stays and the loop moves on to the
                                // next attachment.
                                notifAttachmentDataAccess.Delete(attachment._id);
                            }
                        }
                        catch (Exception err)
                        {
                            _ = err;
                        }
                    }
                    status = true;
                }
            }
            return status;
        }

        private IMensagemAnexoService GetMensagemAnexoService()
        {
            // A fresh service is resolved and pointed at Config.APIAdrres on every call.
            var service = SOLRITRADependencyResolver.Container.GetService<IMensagemAnexoService>();
            service.InitService(Config.APIAdrres);
            return service;
        }

        private SocialLoginDTO GetUsuarioLogadoDTO()
        {
            // The logged-in user comes from the login view model and may be null. Every caller
            // checks for that before calling the server.
            var loginVM = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
            return loginVM.GetUsuarioLogadoDTO();
        }

        /// <summary>
        /// Builds the gallery list. Stored records for the message are used first, checked against
        /// the disk and given previews. If none exist, the remote list is fetched, turned into
        /// records and saved. Any exception ends the work and returns whatever was collected until
        /// then.
        /// </summary>
        private async Task<ObservableCollection<INotificationAttachment>> GetLstAttachmentsAsync(string idMensagemComum, string idAnexo)

        {
            ObservableCollection<INotificationAttachment> lstAttachment = new ObservableCollection<INotificationAttachment>();
            if (!string.IsNullOrEmpty(idMensagemComum) &&
                !string.IsNullOrEmpty(idAnexo))
            {
                try
                {
                    var notifAttachmentDataAccess = SOLRITRADependencyResolver.Container.GetService<INotificationAttachmentDataAccess>();

                    List<INotificationAttachment> lstAttachmentDb = notifAttachmentDataAccess.Get(x => x.IdMensagemComum == idMensagemComum && x.IdAnexo == idAnexo).ToList();

                    if (lstAttachmentDb.Count > 0)
                    {
                        // The icon source is disposed after the loop. The icon bytes are assigned
                        // to previews before that happens.
                        using (var icons = new EduImages())
                        {
                            foreach (INotificationAttachment notificationAttachment in lstAttachmentDb)
                            {
                                if (notificationAttachment.IsSaved)
                                {
                                    notificationAttachment.LocalPath = GetLocalPathFile(notificationAttachment.LocalPath);

                                    // The file is gone from disk, so the record is reset to not
                                    // downloaded and saved. The next tap then downloads the file
                                    // again.
                                    if (!System.IO.File.Exists(notificationAttachment.LocalPath))
                                    {
                                        notificationAttachment.LocalPath = null;
                                        notificationAttachment.IsDownloading = false;
                                        notifAttachmentDataAccess.Save(notificationAttachment);
                                    }
                                    else if (notificationAttachment.IsImage)
                                    {
                                        try
                                        {
                                            // A locally saved image uses its own bytes as the
                                            // preview. If reading fails, the no-document icon is
                                            // used.
                                            var bytesArray = System.IO.File.ReadAllBytes(notificationAttachment.LocalPath);
                                            notificationAttachment.Preview = bytesArray;
                                        }
                                        catch
                                        {
                                            notificationAttachment.Preview = icons.IconNoDocument();
                                        }
                                    }
                                }
                                // Fallback previews for records that still have none. Images get
                                // the no-document icon. Other files get an icon from the first
                                // matching flag in the order Doc, PDF, Planilha, Video, Text, PPT,
                                // and otherwise the generic document icon.
                                if (notificationAttachment.Preview == null)
                                {

                                    if (notificationAttachment.IsImage)
                                    {
                                        notificationAttachment.Preview = icons.IconNoDocument();
                                    }
                                    else
                                    {
                                        if (notificationAttachment.IsDoc)
                                        {
                                            notificationAttachment.Preview = icons.IconWORD();
                                        }
                                        else if (notificationAttachment.IsPDF)
                                        {
                                            notificationAttachment.Preview = icons.IconPDF();
                                        }
                                        else if (notificationAttachment.IsPlanilha)
                                        {
                                            notificationAttachment.Preview = icons.IconSHEET();
                                        }
                                        else if (notificationAttachment.IsVideo)
                                        {
                                            notificationAttachment.Preview = icons.IconVIDEO();
                                        }
                                        else if (notificationAttachment.IsText)
                                        {
                                            notificationAttachment.Preview = icons.IconTXT();
                                        }
                                        else if (notificationAttachment.IsPPT)
                                        {
                                            notificationAttachment.Preview = icons.IconPPT();
                                        }
                                        else
                                        {
                                            notificationAttachment.Preview = icons.IconDocument();
                                        }

                                    }
                                }
                                lstAttachment.Add(notificationAttachment);
                            }
                        }
                    }
                    else
                    {
                        // The server is asked only when the local store has no record for this
                        // message and attachment id.
                        var dto = GetUsuarioLogadoDTO();
                        if (dto != null)
                        {
                            var service = GetMensagemAnexoService();
                            var result = await service.GetMensagemAnexo(dto, idAnexo);
                            if (result != null)
                            {
                                if (result.items?.Count > 0)
                                {
                                    // The first item's Anexo holds a JSON array of attachments,
                                    // which is deserialized into NotificationAttachment objects.
                                    if (!string.IsNullOrEmpty(result.items[0].Anexo))
                                    {
                                        using (var icons = new EduImages())
                                        {
                                            List<NotificationAttachment> remoteAttachments = JsonConvert.DeserializeObject<List<NotificationAttachment>>(result.items[0].Anexo);
                                            foreach (var remoteAttachment in remoteAttachments)
                                            {

                                                // Each remote entry becomes a new record tied to
                                                // this message and attachment id, with no local path
                                                // and not downloading. Its name has special
                                                // characters removed, and IsFirstItem is true only
                                                // for the first entry added.
                                                NotificationAttachment attachment = new NotificationAttachment()
                                                {
                                                    IdArquivo = remoteAttachment.IdArquivo,
                                                    IdMensagemComum = idMensagemComum,
                                                    IdAnexo = idAnexo,
                                                    Nome = remoteAttachment.Nome?.RemoveAllSpecialChars(),
                                                    MimeType = remoteAttachment.MimeType,
                                                    Tamanho = remoteAttachment.Tamanho,
                                                    LocalPath = null,
                                                    IsDownloading = false,
                                                    IsFirstItem = lstAttachment.Count == 0 ? true : false
                                                };
                                                if (remoteAttachment.IsImage)
                                                {
                                                    // Remote images keep their sent preview when there
                                                    // is one. Other types get icons through the same
                                                    // flag order as the local branch.
                                                    if (remoteAttachment.Preview != null)
                                                    {
                                                        attachment.Preview = remoteAttachment.Preview;
                                                    }
                                                    else
                                                    {
                                                        attachment.Preview = icons.IconNoDocument();
                                                    }
                                                }
                                                else
                                                {
                                                    if (remoteAttachment.IsDoc)
                                                    {
                                                        attachment.Preview = icons.IconWORD();
                                                    }
                                                    else if (remoteAttachment.IsPDF)
                                                    {
                                                        attachment.Preview = icons.IconPDF();
                                                    }
                                                    else if (remoteAttachment.IsPlanilha)
                                                    {
                                                        attachment.Preview = icons.IconSHEET();
                                                    }
                                                    else if (remoteAttachment.IsVideo)
                                                    {
                                                        attachment.Preview = icons.IconVIDEO();
                                                    }
                                                    else if (remoteAttachment.IsText)
                                                    {
                                                        attachment.Preview = icons.IconTXT();
                                                    }
                                                    else if (remoteAttachment.IsPPT)
                                                    {
                                                        attachment.Preview = icons.IconPPT();
                                                    }
                                                    else
                                                    {
                                                        attachment.Preview = icons.IconDocument();
                                                    }

                                                }
                                                lstAttachment.Add(attachment);

                                                // Each record is saved as soon as it is built. Later
                                                // openings take the local branch, and records saved
                                                // before a failure remain stored.
                                                notifAttachmentDataAccess.Save(attachment);

                                            }

                                        }
                                    }
                                }

                            }
                        }

                    }


                }
                catch (Exception err)
                {
                    _ = err;
                }
            }

            return lstAttachment;
        }

        private async Task OpenImagesPreview(EduMsgAnexoDTO anexo)
        {
            // Does nothing when there is no DTO or no file bytes.
            if (anexo != null && anexo.Arquivo != null)
            {
				await this.PageContext.PushAsync<IZoomImagePage, IZoomImageViewModel>((vm) =>
				{
					vm.PageImage = anexo.Arquivo;
					vm.Title = anexo.NomeArquivo;

				});
            }
        }

        /// <summary>
        /// Antes de ligar a binding
        /// </summary>
        public async override void BeforeBinding()
        {
			// Runs the loading sequence for the bound message in order: text, HTML detection,
			// image, read confirmation, timeline refresh, and clearing the pending received
			// message. LoadingImage stays true for the whole sequence.
			if (MsgIndividual != null)
			{
				// The text already on the message is used when present. Otherwise it is loaded
				// below.
				TextoMensagem = MsgIndividual?.Mensagem?.Texto;
                // An attachment section exists whenever the message has a non-empty IdAnexo.
                IsAnexo = !string.IsNullOrEmpty(MsgIndividual?.Mensagem?.IdAnexo);
                LoadingImage = true;

                // Carrega Texto da mensagem
				if (string.IsNullOrWhiteSpace(TextoMensagem))
				{
					// Carregando a mensagem
					var texto = await CarregarTextoMensagem(MsgIndividual?.Mensagem.Id);
					// Writing the loaded text back onto the message lets later users of
					// Mensagem.Texto, such as InsereNovoEvento, see it.
					MsgIndividual.Mensagem.Texto = texto;
					TextoMensagem = texto;
				}

				// The check runs on the final text, so text loaded from the store or the server is
				// classified too.
				var isHtmlMessage = CheckMessageIsHTML(TextoMensagem);

				if (isHtmlMessage)
				{
					const string androidStyle = "<style type='text/css'>\n" +
						"                              @font-face {font-family: NunitoSans;src:url('file:///android_asset/NunitoSans-Regular.ttf')}\n" +
						"                              body{font-family: NunitoSans;}</style>";
					const string iosStyle = "<style type='text/css'>\n" +
						"                              @font-face {font-family: NunitoSans;src:url('Fonts/NunitoSans-Regular.ttf')}\n" +
						"                              body{font-family: NunitoSans;}</style>";

					// Android loads the font from the app's asset folder, while other platforms
					// use a Fonts path relative to the page.
					var tags = Device.RuntimePlatform == "Android" ? androidStyle : iosStyle;
					// Video tags are expanded only in HTML messages. Plain text keeps the raw
					// tags.
					var textoMensagem = ReplaceVideo(TextoMensagem);
					// The text is wrapped in a document with a fixed-scale viewport that disables
					// user zoom, plus the platform font style.
					var textoMensagemHTML = $"<!DOCTYPE html><html><head><meta name='viewport' content='width=device-width, initial-scale=1.0, maximum-scale=1.0, minimum-scale=1.0, user-scalable=no'>{tags}</head>{textoMensagem}</html>";
					HtmlSource = new HtmlWebViewSource { Html = textoMensagemHTML };
				}

				MessageIsHTML = isHtmlMessage;
				RaisePropertyChanged("MessageIsHTML");

				// Load imagem
				await CarregarImagem();

				// Confirma leitura
				var confirmouLeitura = await ConfirmarLeituraAsync();

				// The timeline view model is resolved here so its list can reflect the read state
				// of this message.
				var _timeline = SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>();
				if (FromPush)
				{
					if (confirmouLeitura)
					{
						// This refresh starts without being awaited, so it runs alongside the rest
						// of the sequence. It only runs for a message opened from a push when the
						// read was confirmed on the server.
						_timeline.AtualizaMensagensAsync(null);
					}
					FromPush = false;
				}
				// Refreshes the timeline entry for this message. ExcluirMenssagem calls the same
				// method with excluir set to true.
				await _timeline.AtualizaListaDeMensagensAsync(MsgIndividual?.Mensagem.Id, true, false);

				LoadingImage = false;
				RaisePropertyChanged("TextoMensagem");

				// The stored received message is cleared only when its id matches the message
				// shown here.
				if (Settings.MensagemIndividualReceived != null &&
					Settings.MensagemIndividualReceived.Id == MsgIndividual?.Mensagem.Id)
				{
					Settings.MensagemIndividualReceived = null;
				}
			}
        }

		/// <summary>
		/// Recognises HTML by the lower-cased, trimmed text starting with &lt;html&gt;,
		/// &lt;!doctype or &lt;body&gt;. For example, "  &lt;HTML&gt;&lt;p&gt;Oi&lt;/p&gt;" is
		/// HTML, while "&lt;p&gt;Oi&lt;/p&gt;" is shown as plain text. Null is never HTML.
		/// </summary>
		private bool CheckMessageIsHTML(string html)
		{
			if (html == null)
				return false;
			return html.ToLower().Trim().StartsWith("<html>") || html.ToLower().Trim().StartsWith("<!doctype") || html.ToLower().Trim().StartsWith("<body>");
		}

		private IMensagemNotifDataAccess GetMensagemNotifDataAccess()
        {
            return SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>();
        }

        private IMensagemService GetMensagemService()
        {
            var service = SOLRITRADependencyResolver.Container.GetService<IMensagemService>();
            service.InitService(Config.APIAdrres);
            return service;
        }

        /// <summary>
        /// Copies the DTO fields onto the given record and returns that same instance. It is used
        /// to fill both new and existing records. Members not assigned here keep their values.
        /// </summary>
        private MensagemNotif GetMensagemNotif(MensagemNotif mensagemDB, MensagemDTO mensagemDTO)
        {
			mensagemDB.Id = mensagemDTO.Id;
			mensagemDB.CodColigada = mensagemDTO.CodColigada;
			mensagemDB.CodFilial = mensagemDTO.CodFilial;
			mensagemDB.CodInstituicao = mensagemDTO.CodInstituicao;
			mensagemDB.IdImagem = mensagemDTO.IdImagem;
			mensagemDB.CreatedAt = mensagemDTO.CreatedAt;
			mensagemDB.UpdatedAt = mensagemDTO.UpdatedAt;
			mensagemDB.Deleted = mensagemDTO.Deleted;
			mensagemDB.Assunto = mensagemDTO.Assunto;
			mensagemDB.CodUsuario = mensagemDTO.CodUsuario;
			mensagemDB.DataEnvioMensagem = mensagemDTO.DataEnvioMensagem;
			mensagemDB.DataExpiracao = mensagemDTO.DataExpiracao;
			mensagemDB.IdAnexo = mensagemDTO.IdAnexo;
			mensagemDB.IdCategoria = mensagemDTO.IdCategoria;
			mensagemDB.IdMensagemComum = mensagemDTO.IdMensagemComum;
			mensagemDB.LinkAcao = mensagemDTO.LinkAcao;
			mensagemDB.LinkAcaoIconText = mensagemDTO.LinkAcaoIconText;
			mensagemDB.LinkAcaoLabel = mensagemDTO.LinkAcaoLabel;
			mensagemDB.MensagemLida = mensagemDTO.MensagemLida;
			mensagemDB.NivelEnsino = mensagemDTO.NivelEnsino;
			mensagemDB.OpcoesVotacaoEnquete = mensagemDTO.OpcoesVotacaoEnquete;
			mensagemDB.Texto = mensagemDTO.Texto;
			mensagemDB.TextoPush = mensagemDTO.TextoPush;
			mensagemDB.TipoNotificacao = mensagemDTO.TipoNotificacao;
            return mensagemDB;
        }

        /// <summary>
        /// Gets the message text by cloud id, looking in the local store first. On a miss it asks
        /// the server and stores the result. It returns an empty string for a blank id, no logged
        /// user, a server miss or any exception. A local record with null text returns null.
        /// </summary>
        public virtual async Task<string> CarregarTextoMensagem(string id)
        {
			if (string.IsNullOrWhiteSpace(id))
				return string.Empty;

			string texto = string.Empty;
			try
			{
				// Busca mensagem no banco local
				var mensagemNotifDataAccess = GetMensagemNotifDataAccess();
				var mensagemDB = mensagemNotifDataAccess.GetByIdCloud(id);
				if (mensagemDB != null)
				{
					texto = mensagemDB.Texto;
				}
				else
				{
					// Busca mensagem no server
					var dto = GetUsuarioLogadoDTO();
					if (dto != null)
					{
						var service = GetMensagemService();
						var mensagemDTO = await service.GetMensagem(dto, id);
						if (mensagemDTO != null && !string.IsNullOrEmpty(mensagemDTO.Id))
						{
							mensagemDB = GetMensagemNotif(new MensagemNotif(), mensagemDTO);
							mensagemNotifDataAccess.Save(mensagemDB);
							texto = mensagemDB.Texto;
						}
					}
				}
			}
			catch (Exception e)
			{
				_ = e;
			}

			return texto;
		}

        /// <summary>
        /// The reverse of GetMensagemNotif. It builds a DTO from the stored record so it can be
        /// sent to the server.
        /// </summary>
        private MensagemDTO GetMensagemDTO(MensagemNotif mensagemBD)
        {
			var mensagemDTO = new MensagemDTO
			{
				Assunto = mensagemBD.Assunto,
				CodColigada = mensagemBD.CodColigada,
				CodFilial = mensagemBD.CodFilial,
				CodInstituicao = mensagemBD.CodInstituicao,
				CodUsuario = mensagemBD.CodUsuario,
				CreatedAt = mensagemBD.CreatedAt,
				DataEnvioMensagem = mensagemBD.DataEnvioMensagem,
				DataExpiracao = mensagemBD.DataExpiracao,
				Deleted = mensagemBD.Deleted,
				Id = mensagemBD.Id,
				IdAnexo = mensagemBD.IdAnexo,
				IdCategoria = mensagemBD.IdCategoria,
				IdImagem = mensagemBD.IdImagem,
				IdMensagemComum = mensagemBD.IdMensagemComum,
				LinkAcao = mensagemBD.LinkAcao,
				LinkAcaoIconText = mensagemBD.LinkAcaoIconText,
				LinkAcaoLabel = mensagemBD.LinkAcaoLabel,
				MensagemLida = mensagemBD.MensagemLida,
				NivelEnsino = mensagemBD.NivelEnsino,
				OpcoesVotacaoEnquete = mensagemBD.OpcoesVotacaoEnquete,
				Texto = mensagemBD.Texto,
				TextoPush = mensagemBD.TextoPush,
				TipoNotificacao = mensagemBD.TipoNotificacao,
				UpdatedAt = mensagemBD.UpdatedAt
			};
            return mensagemDTO;
        }

        /// <summary>
        /// A message with no CodUsuario is for everyone and may always be marked read. Otherwise
        /// only its own user may mark it. For example, a message for A1 can be marked by user A1
        /// but not by B2.
        /// </summary>
        private bool PodeMarcarComoMensagemLida(SocialLoginDTO usuarioLogado, string codUsuarioMensagem)
        {
            if (!String.IsNullOrEmpty(codUsuarioMensagem))
            {
                return usuarioLogado?.CodUsuario == codUsuarioMensagem;
            }
            return true;    // notificação para todo mundo
        }
        /// <summary>
        /// Marks the message read on the server and in the local store. It returns true only when
        /// the server accepted the change and the local record was saved. BeforeBinding uses that
        /// result to decide whether to refresh the timeline after a push.
        /// </summary>
        public virtual async Task<bool> ConfirmarLeituraAsync()
        {
            bool confirmouLeitura = false;
            try
            {
                // The in-memory flag is set before any check, so the page shows the message as
                // read even when the server is not updated.
                MsgIndividual.MensagemLida = true;

                var usuario = GetUsuarioLogadoDTO();

                // Busca mensagem no banco local
                var mensagemNotifDataAccess = GetMensagemNotifDataAccess();
                var mensagemBD = mensagemNotifDataAccess.GetByIdCloud(MsgIndividual.Mensagem.Id);
                if (mensagemBD != null)
                {
					// False is returned without calling the server when the record is already
					// read, there is no user, or the user may not mark it.
					if (mensagemBD.MensagemLida || usuario == null || !PodeMarcarComoMensagemLida(usuario, mensagemBD.CodUsuario))
						return confirmouLeitura; // Já foi lida
					// The flag is set on the in-memory record before the request. It is saved only
					// if the server returns the updated message.
					mensagemBD.MensagemLida = true;
					// atualiza no server
					var mensagemDTO = GetMensagemDTO(mensagemBD);
					var mensagemService = GetMensagemService();
					mensagemDTO = await mensagemService.PutMensagem(usuario, mensagemDTO);
					if (mensagemDTO != null && !string.IsNullOrEmpty(mensagemDTO.Id))
					{
						// Atualiza bd local
						mensagemBD = GetMensagemNotif(mensagemBD, mensagemDTO);
						mensagemNotifDataAccess.Save(mensagemBD);
						confirmouLeitura = true;
					}
				}
				else
				{
					if (usuario != null)
					{
						// Busca mensagem no server
						var mensagemService = GetMensagemService();
						// Without a local record, the message is fetched from the server first, so
						// both the permission check and the request use server data.
						var mensagemDTO = await mensagemService.GetMensagem(usuario, MsgIndividual.Mensagem.Id);

						// Se mensagem existe no server e usuario é o usuario da mensagem...
						if (mensagemDTO != null && !string.IsNullOrEmpty(mensagemDTO.Id) && PodeMarcarComoMensagemLida(usuario, mensagemDTO.CodUsuario))
						{
							mensagemDTO.MensagemLida = true;

							// Envia mensagem modificada para o server
							mensagemDTO = await mensagemService.PutMensagem(usuario, mensagemDTO);
							if (mensagemDTO != null && !string.IsNullOrEmpty(mensagemDTO.Id))
							{
								// Armazena Mensagem no banco local
								mensagemBD = GetMensagemNotif(new MensagemNotif(), mensagemDTO);
								mensagemNotifDataAccess.Save(mensagemBD);
								confirmouLeitura = true;
							}
						}
					}
				}
			}
            catch (Exception e)
            {
                _ = e;
            }
            return confirmouLeitura;
        }

        private IRespostaEnqueteService GetRespostaEnqueteService()
        {
            IRespostaEnqueteService service = SOLRITRADependencyResolver.Container.GetService<IRespostaEnqueteService>();
            service.InitService(Config.APIAdrres);
            return service;
        }

        /// <summary>
        /// Sends the selected poll option. Nothing happens without a selection. An answer already
        /// stored for the user or a dependent is shown and the send stops. A server rejection is
        /// turned into an exception so the error alert appears and the page stays open. The finally
        /// block clears IsBusy on every path, including the early return.
        /// </summary>
        public virtual async Task ConfirmarEnquete()
        {
            if (MsgIndividual == null || string.IsNullOrWhiteSpace(MsgIndividual.OpcaoSelecionada))
                return;

            try
            {
                BusyMessage = Translator["SEduLabelEnqueteEnviandoResposta"];

                // verificar no banco local sem internet
                if (VerificaRespostaDaEnquete())
                {
					await PageContext.DisplayAlert(title: Translator["SEduLabelEnquete"],
												   message: string.Format(Translator["SEduLabelEnqueteJaResondida"],
																		   EnqueteRespondida.Resposta),
												   cancel: Translator["SEduCaptionOk"]
												  );
					return;
                }

                var usuario = GetUsuarioLogadoDTO();
                // With no logged user nothing is posted, but the confirmation alert and the page
                // pop below still run.
                if (usuario != null)
                {
                    // The answer is sent under the logged user's own code, taken from
                    // Settings.Usuario.
                    var respEnquete = new RespostaEnqueteDTO()
                    {
                        IdMensagemOrigem = MsgIndividual.Mensagem.Id,
                        CodInstituicao = MsgIndividual.Mensagem.CodInstituicao,
                        CodColigada = MsgIndividual.Mensagem.CodColigada,
                        CodFilial = MsgIndividual.Mensagem.CodFilial,
                        NivelEnsino = MsgIndividual.Mensagem.NivelEnsino.ToString(),
                        Resposta = MsgIndividual.OpcaoSelecionada,
                        CodUsuario = Settings.Usuario.CodUsuario,
                        Deleted = false,
                        DataEnvioMensagem = DateTime.Now
                    };

                    // Envia modelo de mensagem de envio para a cloud
                    var service = GetRespostaEnqueteService();
                    // The server returns the stored answer. A missing reply or an empty Id counts
                    // as a rejection.
                    respEnquete = await service.PostRespostaEnquete(usuario, respEnquete);
                    if (respEnquete != null && !string.IsNullOrEmpty(respEnquete.Id))
                    {
                        // Se conseguiu gravar no server grava no banco local
                        var respEnqueteBD = new RespostaEnqueteNotif
                        {
                            Id = respEnquete.Id,
                            IdMensagemOrigem = respEnquete.IdMensagemOrigem,
                            CodInstituicao = respEnquete.CodInstituicao,
                            CodColigada = respEnquete.CodColigada,
                            CodFilial = respEnquete.CodFilial,
                            NivelEnsino = respEnquete.NivelEnsino,
                            Resposta = respEnquete.Resposta,
                            CodUsuario = respEnquete.CodUsuario,
                            DataEnvioMensagem = respEnquete.DataEnvioMensagem,
                            Deleted = respEnquete.Deleted
                        };
                        // The local copy is what VerificaRespostaDaEnquete finds later, so the
                        // same poll is not answered twice from this device.
                        var respEnqueteDataAccess = GetRespostaEnqueteDataAccess();
                        respEnqueteDataAccess.Save(respEnqueteBD);

                        // The selection is reset to the answer the server stored.
                        MsgIndividual.OpcaoSelecionada = respEnquete.Resposta;
                    }
                    else
                        throw new Exception(); // recusada pelo servidor (ex.: já respondida em outro aparelho)
                }

                // IsBusy is cleared before the alert is shown.
                IsBusy = false;
				await PageContext.DisplayAlert(title: Translator["SEduLabelEnquete"],
											   message: Translator["SEduLabelEnqueteEnviada"] + Environment.NewLine + MsgIndividual.OpcaoSelecionada,
											   cancel: Translator["SEduCaptionOk"]
											  );
                // Fechar tela
				await PageContext.PopAsync();
            }
            catch (Exception e)
            {
                _ = e;
                await PageContext.DisplayAlert(title: Translator["SEduLabelEnquete"],
											   message: Translator["SEduLabelEnqueteEnqueteErroEnvioRespota"],
											   cancel: Translator["SEduCaptionOk"]
											  );
            }
            finally
            {
                if (IsBusy)
                    IsBusy = false;
            }
        }

		/// <summary>
		/// Deletes the message after a yes/no confirmation. The work runs through
		/// BeginInvokeOnMainThread without being awaited, so this method returns before the
		/// deletion finishes. Attachments are removed first, then the timeline is updated with
		/// excluir set to true, and then the page is popped.
		/// </summary>
		public virtual async Task ExcluirMenssagem()
		{
			if (MsgIndividual != null && MsgIndividual.Mensagem != null)
			{
				var response = await PageContext.DisplayAlert(Translator["SEduCaptionExcluir"],
															  Translator["SEduCaptionConfirmarAcao"],
															  Translator["SEduCaptionSim"],
															  Translator["SEduCaptionNao"]
															 );
				if (response)
				{
					Device.BeginInvokeOnMainThread(async () =>
					{

						BusyMessage = Translator["SEduCaptionExcluindo"];

                        ExcluirAnexos(MsgIndividual.Mensagem.IdMensagemComum, MsgIndividual.Mensagem.IdAnexo);

						var _timeline = SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>();
						await _timeline.AtualizaListaDeMensagensAsync(MsgIndividual?.Mensagem.Id, false, excluir: true);

                        IsBusy = false;

                        // Fechar tela
                        await ((Page)this.PageContext.Page).Navigation.PopAsync();
					});
				}
			}

		}
		/// <summary>
		/// Runs the message's action link through the root tabs. Before that, it sets
		/// Settings.Usuario.CodDepentente. It becomes the message's user when the logged user has
		/// dependents and the message is addressed to someone else, and null otherwise. For
		/// example, parent P1 opening a message for S1 gets CodDepentente S1.
		/// </summary>
		public virtual async Task ExecutarAcaoMenssagem()
		{
			IUsuario user = Settings.Usuario;
			user.CodDepentente = null;
			if (Settings.Dependentes?.Count > 0 && Settings.Usuario.CodUsuario != MsgIndividual.Mensagem.CodUsuario)
			{
				user.CodDepentente = MsgIndividual.Mensagem.CodUsuario;
			}
			// The user object was changed in place and is then assigned back through the Settings
			// setter.
			Settings.Usuario = user;
			var tabs = SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>();
			tabs.NavigateAcademicoCommand.Execute(MsgIndividual.Mensagem.LinkAcao);
			await PageContext.PopAsync();
		}

		private IRespostaEnqueteNotifDataAccess GetRespostaEnqueteDataAccess()
        {
			var service = SOLRITRADependencyResolver.Container.GetService<IRespostaEnqueteNotifDataAccess>();
            return service;
        }
		
        /// <summary>
        /// Looks for a stored answer to this poll from the logged user or any of their dependents.
        /// When one exists, it copies it into EnqueteRespondida, selects that answer and raises a
        /// change on MsgIndividual. It returns whether an answer was found.
        /// </summary>
        public virtual bool VerificaRespostaDaEnquete()
        {
            // For example, dependents D1 and D2 with user P1 give D1, D2, P1. A user already in
            // the dependents list is not added twice.
            List<string> codUsuarioList = Settings.Dependentes.Select(c => c.CodUsuario).ToList();
			if (!codUsuarioList.Contains(Settings.Usuario.CodUsuario))
				codUsuarioList.Add(Settings.Usuario.CodUsuario);

			var respEnqueteBD = GetRespostaEnqueteDataAccess().GetRespostaEnquete(Settings.Usuario.CodInstituicao, MsgIndividual.Mensagem.Id, codUsuarioList);
			
			if (respEnqueteBD != null && !String.IsNullOrEmpty(respEnqueteBD.Id))
			{
				// The copy is made into an IRespostaEnquete resolved from the container, because
				// EnqueteRespondida is typed by that interface.
				var respEnqueteAzure = SOLRITRADependencyResolver.Container.GetService<IRespostaEnquete>();
				respEnqueteAzure.Id = respEnqueteBD.Id;
				respEnqueteAzure.CodInstituicao = respEnqueteBD.CodInstituicao;
				respEnqueteAzure.CodColigada = respEnqueteBD.CodColigada;
				respEnqueteAzure.CodFilial = respEnqueteBD.CodFilial;
				respEnqueteAzure.NivelEnsino = respEnqueteBD.NivelEnsino;
				respEnqueteAzure.IdMensagemOrigem = respEnqueteBD.IdMensagemOrigem;
				respEnqueteAzure.Resposta = respEnqueteBD.Resposta;
				respEnqueteAzure.DataEnvioMensagem = respEnqueteBD.DataEnvioMensagem;
				respEnqueteAzure.CodUsuario = respEnqueteBD.CodUsuario;
				respEnqueteAzure.CreatedAt = respEnqueteBD.CreatedAt;
				respEnqueteAzure.UpdatedAt = respEnqueteBD.UpdatedAt;
				respEnqueteAzure.Deleted = respEnqueteBD.Deleted;

				EnqueteRespondida = respEnqueteAzure;
				MsgIndividual.OpcaoSelecionada = respEnqueteAzure.Resposta;
				// força update na view
				RaisePropertyChanged("MsgIndividual");
				return true;
			}
            return false;
        }

        public virtual async Task CopiarIPTE()
        {
            // The value is extracted from the message text by the converter. When nothing is
            // found, nothing is copied and no alert appears.
            var copyValue = ConverterIPTEVisible.ExtracValueIPTE(TextoMensagem);
            if (!string.IsNullOrWhiteSpace(copyValue))
            {
                SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().CopyTextToClipBobard(copyValue);

                await PageContext.DisplayAlert(title: Translator["SEduLabelBoletoCopiado"],
                                               message: copyValue,
                                               cancel: Translator["SEduCaptionOk"]

                                              );
            }
        }

		public virtual async Task LaunchZoomImagePage()
		{
			// Without loaded image bytes, no zoom page is opened.
			if (Imagem == null || Imagem.Imagem == null)
				return;
			await PageContext.PushAsync<IZoomImagePage, IZoomImageViewModel>((vm) =>
			{
				vm.PageImage = Imagem.Imagem;
			});
		}

		/// <summary>
		/// Adds the message to the calendar or opens its existing event. On iOS no permission check
		/// is made here, while other platforms need CalendarWrite granted. A stored event id of
		/// "-1" is treated like no stored event, and a new event record is created.
		/// </summary>
		public virtual async Task AdicionarComoLembrete()
		{
			bool isValide = Device.RuntimePlatform == Device.iOS;
			if (!isValide)
			{
				var result = await CheckAndRequestCalendartPermission();
				isValide = result == Xamarin.Essentials.PermissionStatus.Granted;
			}

			if (isValide)
			{
				var eventoDataAccess = SOLRITRADependencyResolver.Container.GetService<ICalendarServiceDataAccess>();
				var dbevent = eventoDataAccess.Get(f => f.IdMensagemIndividual == MsgIndividual.Mensagem.Id).FirstOrDefault();

				if (dbevent != null && string.Compare(dbevent.IdEventoCalendario, "-1") != 0)
				{

					var calendarService = SOLRITRADependencyResolver.Container.GetService<IRMSCalendarService>();
					// A stored id whose event was removed from the calendar leads to a new event,
					// reusing the existing record.
					if (dbevent.IdEventoCalendario != null && calendarService.EventExists(dbevent.IdEventoCalendario))
					{
						calendarService.OpenCreatedEvent(dbevent.IdEventoCalendario, Settings?.Theme?.MenuBackGroundColor, Settings.Theme.MenuTextColor);
					}
					else
					{
						await InsereNovoEvento(dbevent);
					}

				}
				else
				{
					// Nunca foi inserido a mensagem como evento. Solicitar acesso e inserir
					dbevent = SOLRITRADependencyResolver.Container.GetService<IEventoMensagem>();

					// The new record is linked to the message id and saved only if
					// InsereNovoEvento actually creates the event.
					dbevent.IdMensagemIndividual = MsgIndividual.Mensagem.Id;
					await InsereNovoEvento(dbevent);
				}
			}
		}

		/// <summary>
		/// Returns Granted at once when it is already granted. A Denied status on iOS is returned
		/// without prompting again. Otherwise permission is requested, and if it is still not
		/// granted the user is offered the app settings. The last status is returned either way.
		/// </summary>
		public async Task<Xamarin.Essentials.PermissionStatus> CheckAndRequestCalendartPermission()
		{
			var status = await Permissions.CheckStatusAsync<Permissions.CalendarWrite>();
			if (status == Xamarin.Essentials.PermissionStatus.Granted)
				return status;

			if (status == Xamarin.Essentials.PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
			{
				return status;
			}

			status = await Permissions.RequestAsync<Permissions.CalendarWrite>();
			if (status == Xamarin.Essentials.PermissionStatus.Granted)
				return status;

			var response = await PageContext.DisplayAlert(Translator["SEduAtencao"],
														  Translator["SEduSemPermissaoAgendaAdicionarEvento"],
														  Translator["SEduCaptionSim"],
														  Translator["SEduCaptionNao"]
														 );
			if (response)
			{
				CrossPermissions.Current.OpenAppSettings();
			}

			return status;
		}

		private IImagemNotifDataAccess GetImagemNotifDataAccess()
		{
			return SOLRITRADependencyResolver.Container.GetService<IImagemNotifDataAccess>();
		}

		private IImagemService GetImagemService()
		{
			var service = SOLRITRADependencyResolver.Container.GetService<IImagemService>();
			service.InitService(Config.APIAdrres);
			return service;
		}

		/// <summary>
		/// Loads the message image into Imagem, first from the local store and otherwise from the
		/// server, storing the server copy locally. Nothing happens without an IdImagem. No user, a
		/// server miss or an exception leaves Imagem unchanged.
		/// </summary>
		public virtual async Task CarregarImagem()
        {
            var idImagem = MsgIndividual?.Mensagem?.IdImagem;
			if (string.IsNullOrWhiteSpace(idImagem))
				return;

			try
			{
				// Busca mensagem no banco local
				var imagemNotifDataAccess = GetImagemNotifDataAccess();
				var imagemDB = imagemNotifDataAccess.GetByIdCloud(idImagem);
				if (imagemDB != null)
				{
					Imagem = new ImagemMensagem()
					{
						Id = imagemDB.Id,
						CodColigada = imagemDB.CodColigada,
						CodFilial = imagemDB.CodFilial,
						CodInstituicao = imagemDB.CodInstituicao,
						Imagem = imagemDB.Imagem,
						IdImagem = imagemDB.IdImagem,
						CreatedAt = imagemDB.CreatedAt,
						UpdatedAt = imagemDB.UpdatedAt,
						Deleted = imagemDB.Deleted
					};
				}
				else
				{
					// Busca mensagem no server
					var dto = GetUsuarioLogadoDTO();
					if (dto != null)
					{
						var service = GetImagemService();
						var imagemDTO = await service.GetImagem(dto, idImagem);
						if (imagemDTO != null && !string.IsNullOrEmpty(imagemDTO.Id))
						{
							imagemDB = new ImagemNotif
							{
								Id = imagemDTO.Id,
								CodColigada = imagemDTO.CodColigada,
								CodFilial = imagemDTO.CodFilial,
								CodInstituicao = imagemDTO.CodInstituicao,
								IdImagem = imagemDTO.IdImagem,
								Imagem = imagemDTO.Imagem,
                                CreatedAt = imagemDTO.CreatedAt,
                                UpdatedAt = imagemDTO.UpdatedAt,
                                Deleted = imagemDTO.Deleted
							};
							imagemNotifDataAccess.Save(imagemDB);
							Imagem = new ImagemMensagem()
							{
								Id = imagemDB.Id,
								CodColigada = imagemDB.CodColigada,
								CodFilial = imagemDB.CodFilial,
								CodInstituicao = imagemDB.CodInstituicao,
								IdImagem = imagemDB.IdImagem,
								Imagem = imagemDB.Imagem,
								CreatedAt = imagemDB.CreatedAt,
								UpdatedAt = imagemDB.UpdatedAt,
								Deleted = imagemDB.Deleted
                            };
						}
					}
				}

            }
            catch (Exception e)
            {
				_ = e;
			}
        }

		/// <summary>
		/// After confirmation, adds a calendar event titled with the subject and described by the
		/// text, both with HTML removed. The event runs from one to two hours after now; at 14:00
		/// that is 15:00 to 16:00. A returned id of "-1" means no event was created, and then
		/// nothing is saved or opened.
		/// </summary>
		public virtual async Task InsereNovoEvento(IEventoMensagem evento)
		{
			var response = await PageContext.DisplayAlert(Translator["SEduAlertaAdicionarEvento"],
														  Translator["SEduAlertaAdicionarMensagemComoEvento"],
														  Translator["SEduCaptionSim"],
														  Translator["SEduCaptionNao"]
														 );

			if (response)
			{


				var calendarService = SOLRITRADependencyResolver.Container.GetService<IRMSCalendarService>();
				ConverterRemoveHTMLTexto convertRemoveHtml = new ConverterRemoveHTMLTexto();

				var tituloEvento = convertRemoveHtml.Convert(MsgIndividual.Mensagem.Assunto, typeof(string), null, null).ToString();
				var descricaoEvento = convertRemoveHtml.Convert(MsgIndividual.Mensagem.Texto, typeof(string), null, null).ToString();

				var eventoExists = calendarService.AddMessageToCalendar(tituloEvento,
																					 descricaoEvento,
																					 DateTime.Now.AddHours(1),
																					 DateTime.Now.AddHours(2));

				if (string.Compare(eventoExists, "-1") != 0)
				{
					// eventoExists é a chave que indica a existencia do evento na agenda
					evento.IdEventoCalendario = eventoExists;
					var eventoDataAccess = SOLRITRADependencyResolver.Container.GetService<ICalendarServiceDataAccess>();
					eventoDataAccess.Save(evento);

					SOLRITRADependencyResolver.Container.GetService<IRMSCalendarService>().OpenCreatedEvent(eventoExists, Settings?.Theme?.MenuBackGroundColor, Settings?.Theme?.MenuTextColor);
				}
			}
		}

		private bool IsUrlVideo(string url)
		{
			// Matches the embed URLs produced by ReplaceVideo in any letter case. Those loads are
			// left to the web view so the iframe player works.
			return url != null && url.ToLower().Contains("youtube.com/embed/");
		}

		/// <summary>
		/// Called after a page load. The first non-video URL is opened outside the app and later
		/// calls close the modal page.
		/// </summary>
		public virtual async Task Navigated(string url)
        {
			if (IsUrlVideo(url))
				return;

            if (!canReturn)
            {
                canReturn = true;
				Device.OpenUri(new Uri(url));
            }
            else
            {
                await PageContext.PopModalAsync();
            }
        }

		/// <summary>
		/// Evento disparado antes de navegar em links
		/// </summary>
		public virtual async Task Navigating(WebNavigatingEventArgs evento)
		{
			if (IsUrlVideo(evento?.Url))
				return;

			// Any URL starting with http, which includes https, is opened outside the app and
			// cancelled in the web view. Other URLs load in the web view.
			if (evento.Url.StartsWith("http"))
			{
				Device.OpenUri(new Uri(evento.Url));
				evento.Cancel = true;
			}
		}

		#endregion
		#endregion

	} // End Class
} // End Namespace

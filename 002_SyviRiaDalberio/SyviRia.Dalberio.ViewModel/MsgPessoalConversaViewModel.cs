/*
 * Drives a chat screen that works in two modes: a personal conversation or broadcast read and
 * written through REST calls, or a service-room conversation, selected whenever
 * ParametrosAtendimento is set, that also uses a realtime hub. BeforeBinding picks the title and
 * mode and loads the first page through CarregaListaOnline, GetConversasInternal and
 * AddItemToList; in room mode OnAppearing connects the hub and loads instead. LstItens, the paging
 * counters and AttachmentConversa are shared by the load, send, delete and attachment flows.
 * RefreshComponents must run after any change to selection or mode so the bars match.
 * _desconectarHubSalaAtendimento decides whether leaving the page also disconnects the hub.
 */
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Models;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using SyviRia.Lib.Xamarin.Images;
using System.Threading;
using Xamarin.Essentials;
using System.IO;
using System.Web;
using Xamarin.Forms.Internals;
using SyviRia.Lib.Xamarin.Service;
using SyviRia.Lib.Xamarin.Model;
using DependencyService = SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.ViewModel
{
    public class MsgPessoalConversaViewModel : MsgPessoalBaseViewModel, IMsgPessoalConversaViewModel
    {
        #region Constructor
        /// <summary>
        /// Guards AttachmentConversaCommand against a second run while one is in progress; the
        /// finally block clears it. In the photo branch the command returns right after opening the
        /// gallery, so the flag is already clear when the chosen images arrive through
        /// MessagingCenter.
        /// </summary>
        bool internalBusy = false;
        /// <summary>
        /// Static with a count of one, so every instance of this view model shares it.
        /// OpenOrAddImagesPreview runs one call at a time: a second quick call finds the preview
        /// page already on screen and adds to it instead of pushing another.
        /// </summary>
        private static SemaphoreSlim _semaphorePreviewPage = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Resolved from the container on every read, with no caching in this class.
        /// </summary>
        public IAppTheme Theme { get { return DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme; } }

        /// <summary>
        /// Both collections exist from construction, so BeforeBinding can read
        /// LstDestinatarios.Count and InitLista can call LstItens.Clear without null checks.
        /// </summary>
        public MsgPessoalConversaViewModel()
        {
            _lstItens = new ObservableCollection<IMsgPessoalConversaItem>();
            _lstDestinatarios = new ObservableCollection<IMsgPessoalDestinatarioItem>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Defaults to true, so leaving the page disconnects the room hub. Flows that only cover
        /// the page for a while (pickers, opening a file, sending, deleting) set it to false first.
        /// OnDisappearing sets it back to true after checking it, so each exemption covers a single
        /// disappearance.
        /// </summary>
        private bool _desconectarHubSalaAtendimento = true;
        private ObservableCollection<IMsgPessoalConversaItem> _lstItens;
        /// <summary>
        /// The setter replaces the whole collection and raises a change; the first room-mode load
        /// uses this to swap in a freshly ordered collection.
        /// </summary>
        public ObservableCollection<IMsgPessoalConversaItem> LstItens
        {
            get { return _lstItens; }
            set { _lstItens = value; RaisePropertyChanged("LstItens"); }
        }
        public IMsgPessoalConversaItem Item { get; set; }
        private bool _isLoadingMsgPessoal;
        public bool IsLoadingMsgPessoal
        {
            get { return _isLoadingMsgPessoal; }
            set { _isLoadingMsgPessoal = value; RaisePropertyChanged("IsLoadingMsgPessoal"); }
        }
        private string _codUsrConversa;
        public string CodUsrConversa
        {
            get { return _codUsrConversa; }
            set { _codUsrConversa = value; RaisePropertyChanged("CodUsrConversa"); }
        }
        private string _nomeUsrConversa;
        public string NomeUsrConversa
        {
            get { return _nomeUsrConversa; }
            set { _nomeUsrConversa = value; RaisePropertyChanged("NomeUsrConversa"); }
        }
        private byte[] _imagemUsrConversa;
        public byte[] ImagemUsrConversa
        {
            get { return _imagemUsrConversa; }
            set { _imagemUsrConversa = value; RaisePropertyChanged("ImagemUsrConversa"); }
        }
        private string _novaMensagem;
        public string NovaMensagem
        {
            get { return _novaMensagem; }
            set { _novaMensagem = value; RaisePropertyChanged("NovaMensagem"); }
        }
        /// <summary>
        /// Bound to the pull-to-refresh indicator. CarregaListaOnline turns it on only when the
        /// list already holds items, and every load path turns it off when it finishes.
        /// </summary>
        private bool _loadMoreExecuting;
        public bool LoadMoreExecuting
        {
            get { return _loadMoreExecuting; }
            set { _loadMoreExecuting = value; RaisePropertyChanged("LoadMoreExecuting"); }
        }
        private bool _excluding;
        public bool Excluding
        {
            get { return _excluding; }
            set { _excluding = value; RaisePropertyChanged("Excluding"); }
        }
        private bool _isEnviarMensagem;
        public bool IsEnviarMensagem
        {
            get { return _isEnviarMensagem; }
            set { _isEnviarMensagem = value; RaisePropertyChanged("IsEnviarMensagem"); }
        }
        private bool _bottomBarVisible;
        public bool BottomBarVisible
        {
            get { return _bottomBarVisible; }
            set { _bottomBarVisible = value; RaisePropertyChanged("BottomBarVisible"); }
        }
        /// <summary>
        /// In room mode only messages that carry both server ids count, because IsItemSelectedCount
        /// applies that filter; local placeholders never enable delete or copy there.
        /// </summary>
        public bool IsItemSelected { get { return IsItemSelectedCount() > 0; } }
        private ObservableCollection<IMsgPessoalDestinatarioItem> _lstDestinatarios;
        public ObservableCollection<IMsgPessoalDestinatarioItem> LstDestinatarios
        {
            get { return _lstDestinatarios; }
            set { _lstDestinatarios = value; RaisePropertyChanged("LstDestinatarios"); }
        }
        private string _assunto;
        public string Assunto
        {
            get { return _assunto; }
            set { _assunto = value; RaisePropertyChanged("Assunto"); }
        }
        private bool _isNovoComunicado;
        public bool IsNovoComunicado
        {
            get { return _isNovoComunicado; }
            set { _isNovoComunicado = value; RaisePropertyChanged("IsNovoComunicado"); }
        }
        /// <summary>
        /// True as soon as Assunto holds text, so assigning a subject moves the page into
        /// sent-broadcast mode. That changes which endpoint GetConversasInternal queries, what
        /// Excluir deletes and whether EnviarMensagemAccess permits sending.
        /// </summary>
        public bool IsComunicadoEnviado
        {
            get { return !string.IsNullOrEmpty(Assunto); }
        }
        private bool _headerBarVisible;
        public bool HeaderBarVisible
        {
            get { return _headerBarVisible; }
            set { _headerBarVisible = value; RaisePropertyChanged("HeaderBarVisible"); }
        }
        /// <summary>
        /// Set by the opener of the page and read only in RefreshComponents, where it is one
        /// condition for offering a new broadcast with the same subject.
        /// </summary>
        public bool PermiteComunicadoMesmoAssunto { get; set; }
        public SocialLoginDTO GetUsuarioDTO()
        {
            return this.GetUsuario();
        }
        /// <summary>
        /// Created on the first read and reused after that.
        /// </summary>
        private SOLRITRAImages _solriTraImages;
        public SOLRITRAImages SOLRITRAImages
        {
            get
            {
                if (_solriTraImages == null)
                {
                    _solriTraImages = new SOLRITRAImages();
                }

                return _solriTraImages;
            }
        }
        private bool _isNovoComunicadoMesmoAssunto;
        public bool IsNovoComunicadoMesmoAssunto
        {
            get { return _isNovoComunicadoMesmoAssunto; }
            set { _isNovoComunicadoMesmoAssunto = value; RaisePropertyChanged("IsNovoComunicadoMesmoAssunto"); }
        }
        private bool _IsCopiarConversa;
        public bool IsCopiarConversa
        {
            get { return _IsCopiarConversa; }
            set { _IsCopiarConversa = value; RaisePropertyChanged("IsCopiarConversa"); }
        }
        private string _assuntoParaNovoComunicado;
        public string AssuntoParaNovoComunicado
        {
            get { return _assuntoParaNovoComunicado; }
            set { _assuntoParaNovoComunicado = value; RaisePropertyChanged("AssuntoParaNovoComunicado"); }
        }
        public Image image { get; set; }
        private List<EduMsgAnexoDTO> _attachmentConversa;
        public List<EduMsgAnexoDTO> AttachmentConversa
        {
            get { return _attachmentConversa; }
            set { _attachmentConversa = value; RaisePropertyChanged("AttachmentConversa"); }
        }
        private string _menuBackGroundColor;

        /// <summary>
        /// Computed on the first read and then cached. If the theme's menu text color equals the
        /// page background, compared without case, the menu background color is used; otherwise the
        /// menu text color is used. Example: text "#FFFFFF" and background "#ffffff" give
        /// MenuBackGroundColor. Later theme changes are not picked up by this instance.
        /// </summary>
        public string MenuBackGroundColorCheck
        {
            get
            {
                if (string.IsNullOrEmpty(_menuBackGroundColor))
                {
                    if (Theme.MenuTextColor.ToUpper() == Theme.PageBackgroundColor.ToUpper())
                    {
                        _menuBackGroundColor = Theme.MenuBackGroundColor;
                    }
                    else
                    {
                        _menuBackGroundColor = Theme.MenuTextColor;
                    }
                }
                return _menuBackGroundColor;
            }
        }
        public bool HasDownloads
        {
            get
            {
                // True when the attachment list holds at least one entry.
                return AttachmentConversa.Count > 0;
            }
        }

        #endregion

        #region Commands

        #region CopiarConversaCommand
        private ICommand _copiarMensagemCommand;
        /// <summary>
        /// Each command in this region is built on the first read and cached in its field, so
        /// bindings always get the same instance.
        /// </summary>
        public virtual ICommand CopiarConversaCommand
        {
            get
            {
                return _copiarMensagemCommand ??
                          (_copiarMensagemCommand = new Command(() => CopiarConversa(),
                                                                 () => true));
            }
        }
        #endregion

        #region CancelarCommand
        private ICommand _cancelarCommand;
        /// <summary>
        /// Clears the selection on every item through CancelExcluding, which also refreshes the
        /// bars and so leaves delete mode.
        /// </summary>
        public virtual ICommand CancelarCommand
        {
            get
            {
                return _cancelarCommand ??
                          (_cancelarCommand = new Command(() =>
                          {
                              CancelExcluding();
                          }));
            }
        }
        #endregion

        #region ExcluirCommand
        private ICommand _excluirCommand;
        /// <summary>
        /// Routes deletion by mode: room conversations delete through the room service, others
        /// through Excluir.
        /// </summary>
        public virtual ICommand ExcluirCommand
        {
            get
            {
                return _excluirCommand ??
                          (_excluirCommand = new Command(async () =>
                          {
                              if (_conversaSalaAtendimento)
                              {
                                  await this.ExcluirMensagemSalaAtendimento();
                              }
                              else
                              {
                                  await this.Excluir();
                              }
                          }));
            }
        }
        #endregion

        #region EnviarMensagemCommand
        private ICommand _enviarMensagemCommand;
        /// <summary>
        /// Routes sending by mode in the same way as ExcluirCommand.
        /// </summary>
        public virtual ICommand EnviarMensagemCommand
        {
            get
            {
                return _enviarMensagemCommand ??
                          (_enviarMensagemCommand = new Command(async () =>
                          {
                              if (_conversaSalaAtendimento)
                              {
                                  await this.EnviarMensagemSalaAtendimento();
                              }
                              else
                              {
                                  await this.EnviarMensagem();
                              }
                          }));
            }
        }
        #endregion

        #region RefreshCommand
        private ICommand _refreshCommand;
        /// <summary>
        /// Pull-to-refresh loads older messages and places them above the current ones; it does not
        /// reload newer messages.
        /// </summary>
        public virtual ICommand RefreshCommand
        {
            get
            {
                return _refreshCommand ??
                          (_refreshCommand = new Command(async () =>
                          {
                              await this.LoadMoreMessageOld();
                          }));
            }
        }
        #endregion

        #region DestinatarioCommand
        private ICommand _destinatarioCommand;
        /// <summary>
        /// Opens the recipient list only while a new broadcast is being composed and has
        /// recipients. The page receives this same collection instance, not a copy.
        /// </summary>
        public virtual ICommand DestinatarioCommand
        {
            get
            {
                return _destinatarioCommand ??
                          (_destinatarioCommand = new Command(async () =>
                          {
                              if (IsNovoComunicado && LstDestinatarios != null && LstDestinatarios.Count > 0)
                              {
                                  await this.PageContext.PushAsync<IMsgPessoalListaUsuarioPage, IMsgPessoalListaUsuarioViewModel>(vm =>
                                  {
                                      vm.LstItens = LstDestinatarios;
                                  });
                              }
                          }));
            }
        }
        #endregion

        #region NovoComunicadoCommand
        private ICommand _novoComunicadoCommand;
        /// <summary>
        /// Pops this page first, then opens the recipient filter. The filter receives the role
        /// permissions and the current Assunto, so a new broadcast can reuse the subject of the one
        /// on screen.
        /// </summary>
        public ICommand NovoComunicadoCommand
        {
            get
            {
                return _novoComunicadoCommand ??
                          (_novoComunicadoCommand = new Command(async () =>
                          {
                              await this.PageContext.PopAsync();
                              await this.PageContext.PushAsync<IMsgPessoalFiltroUsuarioPage, IMsgPessoalFiltroUsuarioViewModel>(vm =>
                              {
                                  vm.IsVisibleCheckedAluno = PermiteEnviarAluno();
                                  vm.IsVisibleCheckedPais = PermiteEnviarPais();
                                  vm.IsVisibleCheckedRespAcad = PermiteEnviarRespAcademico();
                                  vm.IsVisibleCheckedRespFin = PermiteEnviarRespFinanceiro();
                                  vm.AssuntoComunicadoEnviado = Assunto;
                              });
                          }));
            }
        }
        #endregion

        #region AttachmentConversaCommand
        private ICommand _attachmentConversaCommand;
        /// <summary>
        /// Attachment flow. Documents are picked, checked, saved locally and sent at once. Photos
        /// are picked through the gallery service and delivered later through MessagingCenter to
        /// the image preview page, which does the sending.
        /// </summary>
        public ICommand AttachmentConversaCommand
        {
            get
            {
                return _attachmentConversaCommand ?? (_attachmentConversaCommand = new Command(
                async () =>
                {
                    try
                    {
                        // A tap made while a previous run is still in progress is ignored.
                        if (internalBusy)
                        {
                            return;
                        }
                        internalBusy = true;
                        // The system picker covers this page, which raises OnDisappearing;
                        // clearing the flag keeps the room hub connected through it.
                        if (_conversaSalaAtendimento)
                            _desconectarHubSalaAtendimento = false;
                        // A null or empty extension list allows any file type. Otherwise the check
                        // is a substring test on the lowercased list. Example: with "pdf,docx", a
                        // file "a.PDF" yields "pdf", which is found; "doc" also passes, because it
                        // is contained in "docx".
                        string permissedExt = App.PermissoesMsg?.PermissedAttachmentExtensions;
                        bool permissedExtIsNull = string.IsNullOrEmpty(App.PermissoesMsg?.PermissedAttachmentExtensions);
                        // A limit in kilobytes, compared against the byte count divided by 1024
                        // with integer division. A non-numeric value makes int.Parse throw, and
                        // the general catch shows that error.
                        string permissedSize = App.PermissoesMsg?.TamanhoMaximoUploadsMsg;
                        // The action sheet returns the label that was tapped, which is compared
                        // with the same translated strings below. Cancel or dismissal matches
                        // neither branch, so the command just ends.
                        string action = await Application.Current.MainPage.DisplayActionSheet(SOLRITRATranslator.Instance["SEduOQueDesejaAnexar"], SOLRITRATranslator.Instance["SEduCaptionCancelar"], null, new string[] { SOLRITRATranslator.Instance["SEduDocumentos"], SOLRITRATranslator.Instance["SEduFotos"] });
                        IRMSFilePickerService _pickerService = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSFilePickerService>();

                        if (action == SOLRITRATranslator.Instance["SEduDocumentos"])
                        {
                            if (_conversaSalaAtendimento)
                                _desconectarHubSalaAtendimento = false;
                            // On Android a dedicated media permission service decides; elsewhere
                            // the storage read permission is checked and requested if needed.
                            if (await IsPermissionReadDocumentoAsync())
                            {
                                // PickAsync returns null when the user cancels, and then nothing
                                // else happens.
                                var file = await FilePicker.PickAsync();
                                if (file != null)
                                {
                                    var extension = Path.GetExtension(file.FullPath);
                                    // The dot is removed from the extension before the substring
                                    // test. A file with no extension passes only when the
                                    // extension list is empty.
                                    if ((permissedExt != null && extension != null && permissedExt.ToLower().Contains(extension.Replace(".", string.Empty).ToLower())) || permissedExtIsNull)
                                    {
                                        var stream = await file.OpenReadAsync();
                                        // The whole file is read into memory, and the size check
                                        // below runs on that buffer.
                                        var arrayFiles = ConvertStreamToByte(stream);

                                        // Example: a limit of "2048" and a file of 3,145,728 bytes
                                        // gives 3072 KB, which is over 2048, so the alert shows
                                        // the limit and nothing is sent.
                                        if (!string.IsNullOrEmpty(permissedSize))
                                        {
                                            var sizeNum = int.Parse(permissedSize);
                                            if ((arrayFiles.Length / 1024) > sizeNum)
                                            {
                                                await Application.Current.MainPage.DisplayAlert("", string.Format(SOLRITRATranslator.Instance["SEduNaoTamanhoNaoPermitido"], sizeNum), "OK");
                                                return;
                                            }
                                        }

                                        // Special characters are removed from the name before it
                                        // is saved and sent. Later steps match the names the
                                        // server returns against this cleaned name by suffix.
                                        var fileNamer = StringUtils.RemoveAllSpecialChars(file.FileName);
                                        // A local copy is kept so the sender can open the
                                        // attachment later without downloading it.
                                        var path = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().SaveFile(DalberioConstants.DirectoryDeviceDownload, arrayFiles, fileNamer, null, null, false, true);

                                        var newAnexo = new EduMsgAnexoDTO { Arquivo = arrayFiles, IsImage = false, NomeArquivo = fileNamer, LocalPath = path };
                                        // Replaces any pending attachments with this single file.
                                        // Both send methods read AttachmentConversa and clear it
                                        // afterwards.
                                        AttachmentConversa = new List<EduMsgAnexoDTO> { newAnexo };
                                        // The document is sent at once, together with any text
                                        // already typed.
                                        if (_conversaSalaAtendimento)
                                            await this.EnviarMensagemSalaAtendimento();
                                        else
                                            await this.EnviarMensagem();

                                        return;
                                    }
                                    // Reached when the extension is not in the permitted list.
                                    await Application.Current.MainPage.DisplayAlert("", SOLRITRATranslator.Instance["SEduNaoEPermitidoEsseTipoDeArquivo"], "OK");
                                    return;
                                }
                            }
                            return;
                        }
                        else if (action == SOLRITRATranslator.Instance["SEduFotos"])
                        {
                            // Removing the old subscription first means repeated taps leave only
                            // one handler. The lambda runs later, when the gallery flow publishes
                            // the selected images.
                            Xamarin.Forms.MessagingCenter.Unsubscribe<List<SOLRITRAFilePath>>(this, "SelectedPreviewImages");
                            Xamarin.Forms.MessagingCenter.Subscribe<List<SOLRITRAFilePath>>(this, "SelectedPreviewImages", async rawListImages =>
                            {
                                if (rawListImages != null)
                                {
                                    if (_conversaSalaAtendimento)
                                        _desconectarHubSalaAtendimento = false;
                                    List<EduMsgAnexoDTO> lstAllowedImages = new List<EduMsgAnexoDTO>();
                                    bool sizeExceded = false;
                                    // Entries without an extension are dropped before any check.
                                    foreach (var imageToProcess in rawListImages.Where(r => !string.IsNullOrEmpty(r.Extension)))
                                    {
                                        if ((permissedExt != null && permissedExt.ToLower().Contains(imageToProcess.Extension.ToLower())) || permissedExtIsNull)
                                        {
                                            if (!string.IsNullOrEmpty(permissedSize))
                                            {
                                                var sizeNum = int.Parse(permissedSize);
                                                // An oversized image is skipped on its own and the
                                                // flag is recorded; the other images still go
                                                // through.
                                                if ((imageToProcess.ImageStream.Length / 1024) > sizeNum)
                                                {
                                                    sizeExceded = true;
                                                    continue;
                                                }
                                            }

                                            var newImage = new EduMsgAnexoDTO
                                            {
                                                Arquivo = imageToProcess.ImageStream,
                                                NomeArquivo = StringUtils.RemoveAllSpecialChars(Path.GetFileName(imageToProcess.FilePath)),
                                                IsImage = true
                                            };

                                            // Each accepted image is saved to the download folder,
                                            // and the local path is attached so the preview and
                                            // later taps can open it.
                                            var path = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().SaveFile(
                                                DalberioConstants.DirectoryDeviceDownload, newImage.Arquivo, newImage.NomeArquivo, null, null, false, true);

                                            newImage.LocalPath = path;
                                            lstAllowedImages.Add(newImage);
                                        }
                                    }
                                    // The alert appears only when images were delivered and every
                                    // one was rejected. The size message is used if any image
                                    // failed on size, otherwise the type message. An empty
                                    // delivered list falls to the else branch and opens the
                                    // preview with no images.
                                    if (rawListImages?.Count > 0 && lstAllowedImages?.Count == 0)
                                    {
                                        if (!sizeExceded)
                                        {
                                            await Application.Current.MainPage.DisplayAlert("", SOLRITRATranslator.Instance["SEduNaoEPermitidoEsseTipoDeArquivo"], "OK");
                                        }
                                        else
                                        {
                                            await Application.Current.MainPage.DisplayAlert("", string.Format(SOLRITRATranslator.Instance["SEduNaoTamanhoNaoPermitido"], permissedSize), "OK");
                                        }
                                    }
                                    else
                                    {
                                        // If the field still shows the placeholder text, it is
                                        // passed to the preview as an empty message.
                                        var mensagem = NovaMensagem.Equals(this.Translator["SEduConversaPlaceHolderDigiteSuaMensagem"], StringComparison.OrdinalIgnoreCase) ? string.Empty : NovaMensagem;
                                        await this.PageContext.PushAsync<IAttachmentImagePreviewPage, IAttachmentImagePreviewViewModel>(vm =>
                                        {
                                            // NovaMensagemPreview is set through the concrete
                                            // class, because the interface type used for the push
                                            // does not expose it.
                                            vm.ImagesSource = new ObservableCollection<EduMsgAnexoDTO>(lstAllowedImages);
                                            (vm as AttachmentImagePreviewViewModel).NovaMensagemPreview = mensagem;
                                            vm.FromPreviewDownloaded = false;
                                        });
                                    }
                                    // The handler removes its own subscription, so one gallery
                                    // selection is handled once.
                                    Xamarin.Forms.MessagingCenter.Unsubscribe<List<SOLRITRAFilePath>>(this, "SelectedPreviewImages");
                                }
                            });
                            // The command returns straight after opening the gallery; the selected
                            // images arrive later through the subscription above.
                            await _pickerService.OpenImageGalleryAsync();
                            if (Device.RuntimePlatform == "Android")
                            {
                                BusyMessage = Translator["SEduCarregandoArquivos"];
                            }
                            return;
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        SOLRITRADialogUtils.ShowAlert(SOLRITRATranslator.Instance["SEduSemAcessoArquivo"]);
                    }
                    catch (Exception ex)
                    {
                        SOLRITRADialogUtils.ShowAlert(ex.Message);
                    }
                    finally
                    {
                        internalBusy = false;
                    }
                }));
            }
        }

        /// <summary>
        /// Returns true when documents may be read. Outside Android, a granted status returns at
        /// once; otherwise permission is requested, and only an explicit Denied shows the alert and
        /// returns false, so any other status returned by the request is treated as allowed.
        /// </summary>
        private async Task<bool> IsPermissionReadDocumentoAsync()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                return await DependencyService.SOLRITRADependencyResolver.Container.GetService<SyviRia.Dalberio.Helpers.IEduPermissionReadMediaService>().CheckAndRequestPermissionMediaAsync();
            }
            else
            {
                var permissionStatus = await Permissions.CheckStatusAsync<Permissions.StorageRead>();
                if (permissionStatus == PermissionStatus.Granted)
                    return true;
                permissionStatus = await Permissions.RequestAsync<Permissions.StorageRead>();
                if (permissionStatus == PermissionStatus.Denied)
                {
                    await PageContext.DisplayAlert("", Translator["SEduPermissaoArmazenamentoDoc"], "OK");
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region CameraConversaCommand
        private ICommand _cameraConversaCommand;
        public ICommand CameraConversaCommand
        {
            get
            {
                return _cameraConversaCommand ?? (_cameraConversaCommand = new Command(
                  async () =>
                  {
                  }));
            }
        }
        #endregion

        #region DownloadFilesCommand
        private ICommand _downloadFilesCommand;
        public ICommand DownloadFilesCommand
        {
            get
            {
                return _downloadFilesCommand ?? (_downloadFilesCommand = new Command(
                    async () =>
                    {
                    }));
            }
        }
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Identifies this view model by its interface type for the base class.
        /// </summary>
        public override Type VMType => typeof(IMsgPessoalConversaViewModel);

        #endregion Properties

        /// <summary>
        /// Set by LongClickedItem so the tap that ends the same long press does not toggle the
        /// selection back; FileClickedCommand reads it and clears it.
        /// </summary>
        private bool _handledByLongClick;
        /// <summary>
        /// Raised with the target item as the sender, so the view can scroll to that message.
        /// </summary>
        public event EventHandler PositionLstItens;

        /// <summary>
        /// A new command is created on every read of this property. Its parameter pairs the tapped
        /// attachment with the message that holds it.
        /// </summary>
        public ICommand FileClickedCommand
        {
            get
            {
                return new Command<(IMsgPessoalAttachment Item1, IMsgPessoalConversaItem Item2)>(async obj =>
                {
                    try
                    {
                        // While any message is selected, a tap toggles that message's selection
                        // instead of opening the file. The toggle is skipped once right after a
                        // long press.
                        if (IsItemSelected)
                        {
                            if (!_handledByLongClick)
                                obj.Item2.IsSelected = !obj.Item2.IsSelected;

                            _handledByLongClick = false;
                            RefreshComponents();
                            return;
                        }
                        if (_conversaSalaAtendimento)
                            _desconectarHubSalaAtendimento = false;
                        // With no local copy, the file is downloaded, saved and registered but not
                        // opened; the next tap opens it. The download flag drives the item's
                        // progress indicator.
                        if (string.IsNullOrEmpty(obj.Item1.LocalPath))
                        {
                            obj.Item1.isDownloading = true;
                            if (_conversaSalaAtendimento)
                            {
                                // Room attachments come from the room service, which returns both
                                // the bytes and the file name.
                                var respondAnexo = await
                                AtendimentoService.GetAnexoSalaAtendimento(ParametrosAtendimento, obj.Item2.IdMsgPessoal, obj.Item1.IdMsgPessoalAnexo);
                                if (respondAnexo?.File != null)
                                {
                                    SalvarAnexoLocal(obj.Item1, respondAnexo.File, respondAnexo.FilePath);
                                }
                            }
                            else
                            {
                                var serviceReturn = await GetAttachment(GetUsuarioDTO(), obj.Item2.IdMsgPessoal, obj.Item1.IdMsgPessoalAnexo);
                                if (serviceReturn.Success)
                                {
                                    // GetAttachment puts exactly one item in the list when it
                                    // succeeds.
                                    var anexo = serviceReturn.Content.items[0];
                                    SalvarAnexoLocal(obj.Item1, anexo.Arquivo, anexo.NomeArquivo);
                                }
                                else
                                {
                                    UserDialogs.Instance.Toast(Translator["SEduFalhaBaixaArquivo"], TimeSpan.FromSeconds(3));
                                }
                            }
                            obj.Item1.isDownloading = false;
                            return;
                        }

                        // On iOS, when the stored folder no longer exists, the path is rebuilt
                        // under the Library folder next to MyDocuments, keeping only the file
                        // name.
                        if (Xamarin.Forms.Device.RuntimePlatform == "iOS" && !Directory.Exists(Path.GetDirectoryName(obj.Item1.LocalPath)))
                        {
                            obj.Item1.LocalPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "..", "Library", Path.GetFileName(obj.Item1.LocalPath));
                        }

                        // Images are read into memory and shown in the app's preview page. If the
                        // read fails, LocalPath is cleared so the next tap downloads the file
                        // again.
                        if (obj.Item1.IsImage)
                        {
                            try
                            {
                                byte[] stream = File.ReadAllBytes(obj.Item1.LocalPath);
                                await this.OpenOrAddImagesPreview(new EduMsgAnexoDTO
                                {
                                    Arquivo = stream
                                });
                            }
                            catch (Exception)
                            {
                                obj.Item1.LocalPath = string.Empty;
                                UserDialogs.Instance.Toast(Translator["SEduArquivoNaoEncontrado"], TimeSpan.FromSeconds(3));
                            }
                            return;
                        }
                        // Other file types are handed to the device service to open.
                        DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().OpenFile(obj.Item1.LocalPath);
                        return;
                    }
                    catch (Exception ex)
                    {
                        SOLRITRADialogUtils.ShowAlert(ex.Message);
                    }
                });
            }
        }
        /// <summary>
        /// Writes the downloaded bytes to the download folder, passing the theme's menu colors to
        /// SaveFile, then stores the attachment with its new local path.
        /// </summary>
        private void SalvarAnexoLocal(IMsgPessoalAttachment anexo, byte[] arquivo, string nomeArquivo)
        {
            var backColor = Settings.Theme.MenuBackGroundColor;
            var textColor = Settings.Theme.MenuTextColor;
            var localPath = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().SaveFile(DalberioConstants.DirectoryDeviceDownload, arquivo, nomeArquivo, backColor, textColor, false, true);

            anexo.LocalPath = localPath;
            SalvarAnexoLocal(anexo);
        }
        /// <summary>
        /// Room attachments are flagged before saving. GetAnexoLocal filters on the same flag, so
        /// the same id from the two sources is kept apart.
        /// </summary>
        private void SalvarAnexoLocal(IMsgPessoalAttachment anexo)
        {
            if (_conversaSalaAtendimento)
                anexo.AnexoSalaAtendimento = true;
            DependencyService.SOLRITRADependencyResolver.Container.GetService<IMsgPessoalAttachmentDataAccess>().Save(anexo);
        }
        /// <summary>
        /// Returns the first stored attachment with this id in the current mode, or null when none
        /// has been saved.
        /// </summary>
        private IMsgPessoalAttachment GetAnexoLocal(int idMsgPessoalAnexo)
        {
            return DependencyService.SOLRITRADependencyResolver.Container.GetService<IMsgPessoalAttachmentDataAccess>().Get((f => f.IdMsgPessoalAnexo == idMsgPessoalAnexo && f.AnexoSalaAtendimento == _conversaSalaAtendimento)).FirstOrDefault();
        }
        /// <summary>
        /// Resolved and initialized with the service base URL on the first read, then cached in the
        /// field for this instance.
        /// </summary>
        public IMensagensPessoaisAtendimentoService AtendimentoService
        {
            get
            {
                if (_atendimentoService != null)
                    return _atendimentoService;
                _atendimentoService = DependencyService.SOLRITRADependencyResolver.Container.GetService<IMensagensPessoaisAtendimentoService>();
                _atendimentoService.InitService(Settings?.Parametros?.UrlEducaMobile);
                return _atendimentoService;
            }
        }
        /// <summary>
        /// Resolved once and cached here. ConnectHubAtendimento does the Init and connection, not
        /// this getter.
        /// </summary>
        public IMensagensPessoaisHubAtendimentoService HubAtendimentoService
        {
            get
            {
                if (_hubAtendimentoService != null)
                    return _hubAtendimentoService;
                _hubAtendimentoService = DependencyService.SOLRITRADependencyResolver.Container.GetService<IMensagensPessoaisHubAtendimentoService>();
                return _hubAtendimentoService;
            }
        }
        public MsgPessoalParametrosAtendimentoDTO ParametrosAtendimento { get; set; }
        /// <summary>
        /// Room mode is defined only by ParametrosAtendimento being set; every branch between the
        /// two modes reads this property.
        /// </summary>
        public bool _conversaSalaAtendimento => ParametrosAtendimento != null;
        /// <summary>
        /// Shows an image in the preview page. If the navigation root is already showing the
        /// preview, the image goes into the view model found on MainPage.BindingContext; otherwise
        /// a new preview is pushed and marked as opened from a downloaded file. The semaphore is
        /// released in finally even when the push throws.
        /// </summary>
        private async Task OpenOrAddImagesPreview(EduMsgAnexoDTO anexo)
        {
            try
            {
                await _semaphorePreviewPage.WaitAsync();

                if ((Application.Current.MainPage is Xamarin.Forms.NavigationPage) && ((Application.Current.MainPage as Xamarin.Forms.NavigationPage).CurrentPage is IAttachmentImagePreviewPage))
                {
                    (Application.Current.MainPage.BindingContext as IAttachmentImagePreviewViewModel).AddItemsToSource(anexo);
                    return;
                }
                await this.PageContext.PushAsync<IAttachmentImagePreviewPage, IAttachmentImagePreviewViewModel>(vm =>
                {
                    vm.ImagesSource = new ObservableCollection<EduMsgAnexoDTO>();
                    vm.AddItemsToSource(anexo);
                    vm.FromPreviewDownloaded = true;
                });
            }
            finally
            {
                _semaphorePreviewPage.Release();
            }
        }
        /// <summary>
        /// A long press toggles the item's selection and records that it did, so the tap that
        /// follows in the same gesture is ignored once.
        /// </summary>
        public void LongClickedItem(IMsgPessoalConversaItem item)
        {
            if (item != null)
            {
                _handledByLongClick = true;
                var checkIfItemExists = !item.IsSelected;
                item.IsSelected = checkIfItemExists;
                RefreshComponents();
            }

        }
        /// <summary>
        /// False unless the messaging module is enabled. The role checks then run in order
        /// (professor, student, guardian, service room), and each runs only while no earlier one
        /// has granted file sending. A user with several roles is allowed if any role permits it.
        /// </summary>
        public bool IsPermissionMsgPessoalAttachment()
        {
            bool result = App.PermissoesMsg.IsMensagensPessoais;

            if (result)
            {
                result = false;
                if (UsuarioIsProfessor())
                    result = App.PermissoesMsg.IsProfToAlunoArquivo || App.PermissoesMsg.IsProfToPaisArquivo || App.PermissoesMsg.IsProfToRespAcadArquivo || App.PermissoesMsg.IsProfToRespFinArquivo;

                if (!result && UsuarioIsAluno())
                    result = App.PermissoesMsg.IsAlunoToAlunoArquivo || App.PermissoesMsg.IsAlunoToProfArquivo;

                if (!result && UsuarioIsResponsavel())
                    result = App.PermissoesMsg.IsRespAcadToProfArquivo || App.PermissoesMsg.IsRespFinToProfArquivo || App.PermissoesMsg.IsPaisToProfArquivo;

                if (!result && _conversaSalaAtendimento)
                    result = PermiteEnviarAnexoSalaAtendimento();
            }
            return result;
        }
        /// <summary>
        /// Adds a message announced by a push notification. This happens only when the sender is
        /// the open conversation partner, the recipient is the logged user, and the page is not in
        /// room mode. The single message is fetched by id with page 1 and size 1. AddItemToList
        /// removes duplicates, so a repeated notification only refreshes the read flag.
        /// </summary>
        public async Task InsertConversaViaNotificationAsync(NotificationMsgPessoalDTO notificationMsgPessoal)
        {
            if (notificationMsgPessoal.CodUsrEnvio == CodUsrConversa)
            {
                var usuarioDTO = GetUsuarioDTO();
                if (usuarioDTO.CodUsuario == notificationMsgPessoal.CodUsrDestino && !_conversaSalaAtendimento)
                {
                    var serviceMsg = await GetConversasInternal(usuarioDTO, 1, 1, false, notificationMsgPessoal.IdMsgPessoal);
                    if (serviceMsg.Success)
                    {
                        if (serviceMsg.Content != null && serviceMsg.Content.items != null)
                        {
                            string codUsrLogado = usuarioDTO.CodUsuario;
                            // The server orders newest first, so walking backwards appends in time
                            // order. Example: [M3, M2, M1] is appended as M1, M2, M3, and the list
                            // scrolls to M3.
                            for (int i = serviceMsg.Content.items.Count - 1; i >= 0; i--)
                            {
                                var item = serviceMsg.Content.items[i];
                                await AddItemToList(item, codUsrLogado);
                            }
                            PositionToList();
                        }
                    }
                }
            }
        }

        #region Override Methods
        /// <summary>
        /// Room mode only. BeforeBinding has already disconnected the hub, so the first appearance
        /// reconnects and loads the first page. Returning from a picker with the hub still
        /// connected skips the reload and keeps the list as it is.
        /// </summary>
        public override async void OnAppearing()
        {
            if (_conversaSalaAtendimento)
            {
                if (!HubAtendimentoService.Connected)
                {
                    IsLoadingMsgPessoal = true;
                    InitLista();
                    await ConnectHubAtendimento();
                    await CarregaListaOnline(true);
                    RefreshComponents();
                    IsLoadingMsgPessoal = false;
                }
            }
            base.OnAppearing();
        }
        /// <summary>
        /// Resets the compose state, then picks the mode in a fixed order. A subject means a sent
        /// broadcast; more than one recipient means a new broadcast; otherwise it is a one-to-one
        /// conversation titled with the partner's name. The subject is checked first, so a sent
        /// broadcast with many recipients is not treated as new.
        /// </summary>
        public override async void BeforeBinding()
        {
            base.BeforeBinding();

            HeaderBarVisible = false;
            IsNovoComunicado = false;

            NovaMensagem = string.Empty;

            if (IsComunicadoEnviado)
            {
                Title = Translator["SEduLabelComunicadoEnviado"];
                HeaderBarVisible = true;
            }
            else if (LstDestinatarios.Count > 1)
            {
                Title = Translator["SEduLabelNovoComunicado"];
                IsNovoComunicado = true;
                HeaderBarVisible = true;
            }
            else
            {
                Title = NomeUsrConversa;
            }
            // The room hub is dropped here so OnAppearing always reconnects from a clean state.
            if (_conversaSalaAtendimento)
                HubAtendimentoService.Disconnect();
            InitLista();
            IsLoadingMsgPessoal = true;
            // Non-room conversations load here; room conversations wait for OnAppearing, which
            // loads after the hub is connected.
            if (!_conversaSalaAtendimento)
            {
                await CarregaListaOnline(true);
                RefreshComponents();
            }
            // The subject is copied only after loading. If Assunto were set first,
            // IsComunicadoEnviado would be true and GetConversasInternal, with no partner code,
            // would query sent broadcasts under that subject.
            if (IsNovoComunicado && !string.IsNullOrEmpty(AssuntoParaNovoComunicado))
                Assunto = AssuntoParaNovoComunicado;
            IsLoadingMsgPessoal = false;
        }

        /// <summary>
        /// Clears the message panel and, in room mode, disconnects the hub unless a flow asked to
        /// stay connected. The flag is then reset to true so the next real exit disconnects.
        /// </summary>
        public override void OnDisappearing()
        {
            DependencyService.SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>().UpdatePainelMsgPessoal(null);
            if (_conversaSalaAtendimento)
            {
                if (_desconectarHubSalaAtendimento)
                    HubAtendimentoService.Disconnect();
                _desconectarHubSalaAtendimento = true;
            }
            base.OnDisappearing();
        }

        #endregion
        #region Helper Methods
        /// <summary>
        /// Empties the list and restarts paging at page 1 with 10 messages per page. It also allows
        /// room fetches again after an earlier fetch reached the last page.
        /// </summary>
        private void InitLista()
        {
            LstItens.Clear();
            _page = 1;
            _pageSize = 10;
            _buscarMensagemSalaAtendimento = true;
        }
        /// <summary>
        /// Returns the partner's picture only for messages sent by the partner; the logged user's
        /// own messages get null.
        /// </summary>
        private byte[] GetImagemUsrConversa(string pCodUsrEnvio)
        {
            byte[] result = null;
            if (Convert.ToString(CodUsrConversa) == Convert.ToString(pCodUsrEnvio))
                result = ImagemUsrConversa;
            return result;
        }
        /// <summary>
        /// In room mode, selected items without both server ids are not counted, because they
        /// cannot be deleted on the server.
        /// </summary>
        private int IsItemSelectedCount()
        {
            int result = 0;
            if (_lstItens != null && _lstItens.Count > 0)
            {
                if (_conversaSalaAtendimento)
                {
                    result = _lstItens.Count(x => x.IsSelected && x.IdMsgPessoal > 0 && x.UserMessageId > 0);
                }
                else
                {
                    result = _lstItens.Count(x => x.IsSelected);
                }

            }
            return result;
        }
        /// <summary>
        /// Leaving delete mode means clearing every selection; RefreshComponents then hides the
        /// delete bar.
        /// </summary>
        private void CancelExcluding()
        {
            this.SelectedUnSelectedtemAllView(true);
        }
        /// <summary>
        /// Acts on one item when itemChanged is given, otherwise on the whole list. It can only
        /// clear selections: nothing happens to the items when unSelectedItem is false, but the
        /// bars are refreshed in every case.
        /// </summary>
        private void SelectedUnSelectedtemAllView(bool unSelectedItem = false, IMsgPessoalConversaItem itemChanged = null)
        {
            if (itemChanged != null)
            {
                this.SelectedUnSelectedItemView(itemChanged, unSelectedItem);
            }
            else if (LstItens != null)
            {
                foreach (var item in LstItens)
                {
                    this.SelectedUnSelectedItemView(item, unSelectedItem);
                }
            }
            this.RefreshComponents();
        }
        private void SelectedUnSelectedItemView(IMsgPessoalConversaItem item, bool unSelectedItem = false)
        {
            if (item != null)
            {
                if (unSelectedItem)
                {
                    if (item.IsSelected)
                        item.IsSelected = false;
                }
            }
        }
        /// <summary>
        /// Does nothing when the list is empty or no view has subscribed. With no item given it
        /// scrolls to the last, newest message.
        /// </summary>
        private void PositionToList(IMsgPessoalConversaItem itemToPosition = null)
        {
            if (LstItens.Count > 0 && PositionLstItens != null)
            {
                if (itemToPosition == null)
                {
                    itemToPosition = LstItens[LstItens.Count - 1];
                }
                PositionLstItens(itemToPosition, new EventArgs());
            }
        }

        /// <summary>
        /// Adds a server message to the list unless one with the same IdMsgPessoal is already
        /// there, in which case only the read flag is updated. An incoming unread message is first
        /// marked read on the server; any failure there is swallowed and the message stays unread.
        /// The added item is a fresh copy bound to this view model, with attachment paths filled in
        /// from local storage.
        /// </summary>
        private async Task AddItemToList(IMsgPessoalConversaItem item, string codUsrLogado, int indexToInsert = -1)
        {
            // A snapshot is searched, so the lookup does not depend on later changes to the
            // collection.
            var itemToCheck = LstItens.ToList().Find(x => x.IdMsgPessoal == item.IdMsgPessoal);
            if (itemToCheck == null)
            {
                if (item.IsMensagemDeEntrada && !item.MensagemLida)
                {
                    try
                    {
                        var codUsrLogadoDTO = GetUsuario();
                        var objectRead = new JObject();
                        objectRead.Add("CodUsrEnvio", item.CodUsrEnvio);
                        objectRead.Add("MensagemLida", true);

                        // The message id goes in the query string and the body carries the sender
                        // and the new read flag.
                        string queryString = string.Format("idMsgPessoal={0}", item.IdMsgPessoal);

                        var response = await UpdateMensagemLidaUsuario(codUsrLogadoDTO, queryString, objectRead);
                        item.MensagemLida = response.Success;
                    }
                    catch { }
                }

                var itemToAdd = new MsgPessoalConversaItem
                {
                    Assunto = item.Assunto,
                    CodUsrEnvio = item.CodUsrEnvio,
                    CodUsrLogado = codUsrLogado,
                    DataEnvio = item.DataEnvio,
                    IdMsgPessoal = item.IdMsgPessoal,
                    ImagemUsrEnvio = GetImagemUsrConversa(item.CodUsrEnvio),
                    Mensagem = item.Mensagem,
                    MensagemLida = item.MensagemLida,
                    TotalDestinatario = item.TotalDestinatario,
                    DataHora = item.DataHora,
                    ViewModelConversa = this,
                    Arquivos = item.Arquivos
                };
                //Se tem arquivos, verificar se está salvo no dispositivo
                if (itemToAdd.Arquivos?.Count > 0)
                {
                    // Attachments already saved on this device get their local path, so a tap
                    // opens them without downloading.
                    foreach (var arquivo in itemToAdd.Arquivos)
                    {
                        var arquivoLocal = GetAnexoLocal(arquivo.IdMsgPessoalAnexo);
                        if (arquivoLocal != null)
                        {
                            arquivo.LocalPath = arquivoLocal.LocalPath;
                        }
                    }
                }
                // Only a valid existing position is used for insertion; anything else appends.
                // Example: with 5 items, index 0 inserts at the top, while -1 or 5 appends. In an
                // empty list even index 0 appends.
                if (indexToInsert >= 0 && indexToInsert <= (LstItens.Count - 1))
                {
                    LstItens.Insert(indexToInsert, itemToAdd);
                }
                else
                {
                    LstItens.Add(itemToAdd);
                }
            }
            else
            {
                itemToCheck.MensagemLida = item.MensagemLida;
            }
        }
        #endregion
        #region IItemSelectedAcitons Implementation
        /// <summary>
        /// Joins the selected messages that have text with newlines, in list order. Messages that
        /// are only attachments add no empty lines.
        /// </summary>
        private void CopiarConversa()
        {
            if (IsItemSelectedCount() <= 0) return;

            var texts = LstItens
                .Where(item => item.IsSelected && !string.IsNullOrWhiteSpace(item.Mensagem))
                .Select(conversa => conversa.Mensagem);
            var clipText = string.Join("\n", texts);
            DependencyService.SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().CopyTextToClipBobard(clipText);
            SOLRITRADialogUtils.ShowToast(Translator["SEduCopiadoAreaDeTransferencia"], 3);
        }
        /// <summary>
        /// Asks for confirmation with the selected count. A new broadcast that was never sent just
        /// closes the page. A sent broadcast deletes every message under its subject, whatever the
        /// selection; a conversation deletes the selected ids for this partner. Deleted items are
        /// removed locally, the panel reloads, and the page closes when the list ends up empty.
        /// </summary>
        private async Task Excluir()
        {
            var count = IsItemSelectedCount();
            if (count > 0)
            {
                var msg = string.Format(Translator["SEduExcluirMsgPessoalPainel"], count);
                var response = await Application.Current.MainPage.DisplayAlert(Translator["SEduCaptionExcluir"], msg, Translator["SEduCaptionSim"], Translator["SEduCaptionNao"]);
                if (response)
                {
                    try
                    {
                        if (IsNovoComunicado)
                        {
                            await this.PageContext.PopAsync();
                            return;
                        }

                        BusyMessage = Translator["SEduCaptionExcluindo"];
                        var usuarioDTO = GetUsuario();
                        var lstIdMsgPessoal = new JArray();

                        if (IsComunicadoEnviado)
                        {
                            // The subject is URL-encoded, because it is user text and may contain
                            // characters such as '&' that would break the query string.
                            string queryString = string.Format("&assuntoComunicado={0}", HttpUtility.UrlEncode(Assunto));
                            queryString += "&fields=IdMsgPessoal";
                            string queryStringPages = string.Format("&page={0}&pageSize={1}", 0, 0);

                            var retornoGet = await GetComunicadoUsuario(usuarioDTO, queryString + queryStringPages);
                            if (retornoGet.Success)
                            {
                                if (retornoGet.Content != null && retornoGet.Content.items != null && retornoGet.Content.items.Count > 0)
                                {
                                    foreach (var item in retornoGet.Content.items)
                                    {
                                        lstIdMsgPessoal.Add(item.IdMsgPessoal);
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (var item in LstItens)
                            {
                                if (item.IsSelected)
                                {
                                    lstIdMsgPessoal.Add(item.IdMsgPessoal);
                                }
                            }
                        }
                        // The body key depends on the mode: broadcasts send their id list under
                        // LstComunicados, conversations send the ids plus the partner code.
                        var objeto = new JObject();
                        if (IsComunicadoEnviado)
                            objeto.Add("LstComunicados", lstIdMsgPessoal);
                        else
                        {
                            objeto.Add("LstIdMsgPessoalConversa", lstIdMsgPessoal);
                            objeto.Add("CodUsrConversa", CodUsrConversa);
                        }

                        var retorno = await DeletaConversasUsuario(usuarioDTO, string.Empty, objeto, false);
                        if (retorno.Success)
                        {
                            // Only the ids that were sent are removed. Items that are already gone
                            // are ignored.
                            foreach (var item in lstIdMsgPessoal)
                            {
                                var itemToRemove = LstItens.ToList().Find(x => x.IdMsgPessoal == Convert.ToInt32(item));
                                if (itemToRemove != null)
                                    LstItens.Remove(itemToRemove);
                            }
                            RefreshComponents();
                            await UpdatePainelViewModel();
                            if (LstItens.Count == 0)
                            {
                                IsBusy = false;
                                await this.PageContext.PopAsync();
                                return;
                            }
                            IsBusy = false;
                        }
                        else
                        {
                            IsBusy = false;
                            await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], retorno, Translator["SEduCaptionOk"]);
                        }
                    }
                    catch (Exception ex)
                    {
                        IsBusy = false;
                        var retorno = new SOLRITRAWebServiceBaseReturn
                        {
                            StatusCode = HttpStatusCode.ExpectationFailed,
                            Message = ex.Message
                        };

                        await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], retorno, Translator["SEduCaptionOk"]);
                    }
                }
            }
        }
        #endregion
        #region IMsgPessoalConversaViewModel Implementation
        /// <summary>
        /// Builds the list query for the current mode. With a partner code it filters by recipient,
        /// optionally by message id, newest first, and adds dataCorrente only when no id is given.
        /// Otherwise, with a subject, it queries sent broadcasts by subject, newest first. With
        /// neither it returns success with null Content, and callers test Content before using it.
        /// </summary>
        private async Task<SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalConversaItem>>> GetConversasInternal(SocialLoginDTO usuario, int page, int pageSize, bool dataCorrente = false, int? idMsgPessoal = null)
        {
            var retorno = new SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalConversaItem>>
            {
                Content = null,
                Success = true
            };
            if (!string.IsNullOrEmpty(CodUsrConversa))
            {
                // Example for partner "u1", page 1, size 10:
                // "CodUsrDestino=u1&order=-DataEnvio&fields=...&expand=Arquivos&page=1&pageSize=10".
                string queryString = string.Format("CodUsrDestino={0}", HttpUtility.UrlEncode(CodUsrConversa));
                if (idMsgPessoal != null)
                    queryString += string.Format("&IdMsgPessoal={0}", idMsgPessoal);
                queryString += "&order=-DataEnvio";
                if (dataCorrente && idMsgPessoal == null)
                    queryString += string.Format("&dataCorrente=true");
                queryString += "&fields=IdMsgPessoal,Assunto,Mensagem,DataEnvio,MensagemLida,CodUsrEnvio,CodUsrDestino,Arquivos";
                queryString += string.Format("&expand=Arquivos");
                string queryStringPages = string.Format("&page={0}&pageSize={1}", page, pageSize);

                retorno = await GetConversaUsuario(usuario, queryString + queryStringPages);

            }
            else if (IsComunicadoEnviado)
            {
                string queryString = string.Format("&assuntoComunicado={0}", HttpUtility.UrlEncode(Assunto));
                queryString += "&fields=IdMsgPessoal,Assunto,TotalDestinatario,DataHora,Mensagem,Arquivos";
                queryString += string.Format("&expand=Arquivos");
                queryString += "&order=-DataHora";
                string queryStringPages = string.Format("&page={0}&pageSize={1}", page, pageSize);

                retorno = await GetComunicadoUsuario(usuario, queryString + queryStringPages);
            }
            return retorno;
        }
        /// <summary>
        /// Sends text, attachments or both in the non-room modes. The text is trimmed, and text
        /// equal to the placeholder is treated as no text. After success, new items are brought in
        /// through the server and the compose state is reset. Any failure, including the
        /// missing-subject check, ends in a service alert; finally always clears IsBusy and the
        /// pending attachments.
        /// </summary>
        private async Task EnviarMensagem()
        {
            if (NovaMensagem != null)
            {
                NovaMensagem = NovaMensagem.Trim();
            }
            bool sendNovaMensagem = !string.IsNullOrWhiteSpace(NovaMensagem);
            var messagePlaceholder = false;
            if (sendNovaMensagem)
                messagePlaceholder = !NovaMensagem.Equals(Translator["SEduConversaPlaceHolderDigiteSuaMensagem"], StringComparison.OrdinalIgnoreCase);
            var hasAttachment = AttachmentConversa != null;
            if ((sendNovaMensagem && messagePlaceholder) || hasAttachment)
            {
                try
                {
                    BusyMessage = Translator["SEduMessageEnviandoMensagem"];

                    var usuarioDTO = GetUsuario();
                    string assunto = null;
                    var lstCodUsrDestino = new JArray();

                    // More than one recipient means a broadcast, and recipients are de-duplicated
                    // by user code. Example: A, B, A gives [A, B].
                    if (LstDestinatarios != null && LstDestinatarios.Count > 1)
                    {
                        var checkCodUsuario = new List<string>();
                        foreach (var item in LstDestinatarios)
                        {
                            if (checkCodUsuario.IndexOf(item.CodUsuario) < 0)
                            {
                                checkCodUsuario.Add(item.CodUsuario);
                                lstCodUsrDestino.Add(item.CodUsuario);
                            }
                        }

                        assunto = Assunto;
                        // A broadcast needs a subject. The field is trimmed so it shows the
                        // cleaned value, and the exception goes to the catch below as a validation
                        // message.
                        if (string.IsNullOrWhiteSpace(assunto))
                        {
                            if (Assunto != null)
                            {
                                Assunto = Assunto.Trim();
                            }
                            throw new Exception(Translator["SEduValidComunicadoSemAssunto"]);
                        }
                    }
                    else
                        lstCodUsrDestino.Add(CodUsrConversa);
                    var attachments = new JArray();

                    if (AttachmentConversa != null)
                    {
                        foreach (var item in AttachmentConversa)
                        {
                            attachments.Add(new JObject { { "NomeArquivo", item.NomeArquivo }, { "Arquivo", item.Arquivo } });
                        }
                    }

                    var objeto = new JObject {
                        { "Assunto", assunto },
                        { "Mensagem", messagePlaceholder ? NovaMensagem : string.Empty },
                        { "CodUsrDestino", lstCodUsrDestino }
                    };

                    // The multipart endpoint is used only when files exist; otherwise the
                    // JSON-only post is used.
                    SOLRITRAWebServiceReturn<EduApiReturnType<MsgRetornoEnvio>> serviceEnvio;
                    // se não enviar arquivos
                    if (attachments == null || attachments.Count == 0)
                        serviceEnvio = await EnviarMensagemUsuario(usuarioDTO, string.Empty, objeto);
                    else
                        serviceEnvio = await EnviarMensagemUsuarioAnexo(usuarioDTO, objeto, AttachmentConversa);

                    if (serviceEnvio.Success)
                    {
                        // After the first send of a broadcast, the help item is removed and
                        // Assunto is set, which turns the page into a sent broadcast before the
                        // list is reloaded.
                        if (IsNovoComunicado)
                        {
                            var itemHelpToRemove = LstItens.ToList().Find(x => !string.IsNullOrEmpty(x.MensagemHelp));
                            if (itemHelpToRemove != null)
                                LstItens.Remove(itemHelpToRemove);
                            Assunto = assunto;
                            if (hasAttachment)
                            {
                                // Each returned attachment id is paired by position with the
                                // attachment that was sent, so the i-th id is stored with the i-th
                                // local path.
                                for (int i = 0; i < serviceEnvio.Content.items[0].IdMsgPessoalAnexo.Length; i++)
                                {
                                    var anexo = new MsgPessoalAttachment
                                    {
                                        IdMsgPessoalAnexo = serviceEnvio.Content.items[0].IdMsgPessoalAnexo[i],
                                        LocalPath = AttachmentConversa[i].LocalPath,
                                        NomeArquivo = AttachmentConversa[i].NomeArquivo,
                                        TamanhoArquivo = $"{AttachmentConversa[i].Arquivo.Length} KB"
                                    };
                                    SalvarAnexoLocal(anexo);
                                }
                            }
                            await CarregaListaOnline(true);
                        }
                        else if (!string.IsNullOrEmpty(CodUsrConversa))
                        {
                            // Fetches up to 15 of the current day's messages so the sent one and
                            // any newer replies show up; AddItemToList skips those already listed.
                            var serviceUltimaMsg = await GetConversasInternal(usuarioDTO, 1, 15, true);
                            if (serviceUltimaMsg.Success)
                            {
                                if (serviceUltimaMsg.Content != null && serviceUltimaMsg.Content.items != null)
                                {
                                    if (hasAttachment)
                                    {
                                        int idMsgEnviada = serviceEnvio.Content.items[0].IdMsgPessoal;
                                        var msgEnviadaRetornada = serviceUltimaMsg.Content.items.FirstOrDefault(f => f.IdMsgPessoal == idMsgEnviada);
                                        if (msgEnviadaRetornada != null)
                                        {
                                            foreach (var item in AttachmentConversa)
                                            {
                                                // Matched by name suffix, so a server name carrying
                                                // a prefix before the cleaned local name still maps
                                                // to the local copy.
                                                var anexo = msgEnviadaRetornada.Arquivos.FirstOrDefault(a => a.NomeArquivo.EndsWith(item.NomeArquivo));
                                                if (anexo != null)
                                                {
                                                    SalvarAnexoLocal(new MsgPessoalAttachment
                                                    {
                                                        IdMsgPessoalAnexo = anexo.IdMsgPessoalAnexo,
                                                        NomeArquivo = anexo.NomeArquivo,
                                                        TamanhoArquivo = anexo.TamanhoArquivo,
                                                        LocalPath = item.LocalPath
                                                    });
                                                }
                                            }
                                        }
                                    }

                                    string codUsrLogado = usuarioDTO.CodUsuario;
                                    for (int i = serviceUltimaMsg.Content.items.Count - 1; i >= 0; i--)
                                    {
                                        var item = serviceUltimaMsg.Content.items[i];
                                        await AddItemToList(item, codUsrLogado);
                                    }

                                    PositionToList();
                                }
                            }
                        }
                        NovaMensagem = string.Empty;
                        AttachmentConversa = null;
                        IsNovoComunicado = false;
                        HeaderBarVisible = false;
                        AssuntoParaNovoComunicado = string.Empty;
                        IsNovoComunicadoMesmoAssunto = false;

                        // Same title rule as BeforeBinding, but now with no subject check, since
                        // after a broadcast send the recipients decide it.
                        if (LstDestinatarios != null && LstDestinatarios.Count > 1)
                        {
                            Title = Translator["SEduLabelComunicadoEnviado"];
                            HeaderBarVisible = true;
                        }
                        else
                        {
                            Title = NomeUsrConversa;
                        }

                        RefreshComponents();
                        await UpdatePainelViewModel();
                        IsBusy = false;
                    }
                    else
                    {
                        IsBusy = false;
                        await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], serviceEnvio, Translator["SEduCaptionOk"]);
                    }
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    var retorno = new SOLRITRAWebServiceBaseReturn
                    {
                        StatusCode = HttpStatusCode.ExpectationFailed,
                        Message = ex.Message
                    };

                    await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], retorno, Translator["SEduCaptionOk"]);
                }
                finally
                {
                    // Pending attachments are cleared even after a failure, so a later text-only
                    // send does not carry them again.
                    IsBusy = false;
                    AttachmentConversa = null;
                }
            }

        }
        /// <summary>
        /// Loads one page of older messages into the top of the list. It does nothing without a
        /// logged user. Room mode delegates to GetMensagensSalaAtendimento in prepend mode. Errors
        /// and failed responses end in an alert, and LoadMoreExecuting is cleared on every path.
        /// </summary>
        private async Task LoadMoreMessageOld()
        {
            LoadMoreExecuting = true;
            var usuario = GetUsuario();
            if (usuario == null || string.IsNullOrWhiteSpace(usuario.CodUsuario))
            {
                LoadMoreExecuting = false;
                return;
            }
            try
            {
                if (_conversaSalaAtendimento)
                {
                    await GetMensagensSalaAtendimento(true);
                }
                else
                {
                    // _page already points past the pages loaded so far, because
                    // CarregaListaOnline and earlier refreshes advance it whenever the server
                    // reports more.
                    var serviceReturn = await GetConversasInternal(usuario, _page, _pageSize);
                    if (serviceReturn.Success)
                    {
                        if (serviceReturn.Content != null && serviceReturn.Content.items != null)
                        {
                            string codUsrLogado = usuario.CodUsuario;
                            var idxToInsert = 0;
                            foreach (var item in serviceReturn.Content.items)
                            {
                                // The index stays 0, so each message goes to the top. With the
                                // server's newest-first order, the oldest message ends up first.
                                // Example: M20..M11 inserted one by one leaves M11 at the top.
                                await AddItemToList(item, codUsrLogado, idxToInsert);
                            }
                        }
                        // The page advances only while more pages exist. After the last page, a
                        // further refresh fetches that same page again and duplicates are dropped.
                        if (serviceReturn.Content.hasNext)
                        {
                            _page++;
                        }
                    }
                    else
                    {
                        LoadMoreExecuting = false;
                        await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], serviceReturn, Translator["SEduCaptionOk"]);
                    }
                }
                LoadMoreExecuting = false;
            }
            catch (Exception ex)
            {
                LoadMoreExecuting = false;
                var retorno = new SOLRITRAWebServiceBaseReturn
                {
                    StatusCode = HttpStatusCode.ExpectationFailed,
                    Message = ex.Message
                };

                await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], retorno, Translator["SEduCaptionOk"]);
            }
        }
        /// <summary>
        /// Queues a reload of the messages panel on the main thread and returns without waiting for
        /// it to finish.
        /// </summary>
        private async Task UpdatePainelViewModel()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var painelVM = DependencyService.SOLRITRADependencyResolver.Container.GetService<IMsgPessoalPainelViewModel>();
                if (painelVM != null)
                {
                    await painelVM.CarregaListaOnline(true);
                }
            });
        }
        /// <summary>
        /// Sending is denied on a sent broadcast, on top of the base class rules; new text there
        /// goes through a new broadcast with the same subject instead.
        /// </summary>
        protected override bool EnviarMensagemAccess()
        {
            return base.EnviarMensagemAccess() && !IsComunicadoEnviado;
        }
        /// <summary>
        /// Recomputes the bar state from the selection and mode. Example: with a selection, delete
        /// and copy show and sending hides. A sent broadcast with no selection, opened by a
        /// professor who has access and with PermiteComunicadoMesmoAssunto set, shows only the
        /// same-subject option. The bottom bar shows when any of the three applies.
        /// </summary>
        protected virtual void RefreshComponents()
        {
            Excluding = IsItemSelected;
            IsCopiarConversa = IsItemSelected;
            IsEnviarMensagem = !Excluding && EnviarMensagemAccess();
            IsNovoComunicadoMesmoAssunto = IsComunicadoEnviado && !Excluding && !IsEnviarMensagem && base.EnviarMensagemAccess() && IsProfessorAndAccess && PermiteComunicadoMesmoAssunto;
            BottomBarVisible = Excluding || IsEnviarMensagem || IsNovoComunicadoMesmoAssunto;
        }
        /// <summary>
        /// Loads the newest page and appends it in time order, optionally after resetting the list
        /// and paging first. For a sent broadcast it rebuilds the recipient list from the matching
        /// item. A new broadcast with nothing to load gets a help item. Errors are shown as service
        /// alerts, and LoadMoreExecuting is always cleared.
        /// </summary>
        protected virtual async Task CarregaListaOnline(bool inicializaLista = false)
        {
            try
            {
                // The refresh indicator shows only when the list already has items, so the first
                // load relies on IsLoadingMsgPessoal instead.
                LoadMoreExecuting = LstItens.Count > 0;
                if (inicializaLista)
                    InitLista();
                var usuario = GetUsuario();
                if (usuario == null || string.IsNullOrWhiteSpace(usuario.CodUsuario))
                {
                    return;
                }
                if (_conversaSalaAtendimento)
                {
                    await GetMensagensSalaAtendimento();
                }
                else
                {
                    var serviceReturn = await GetConversasInternal(usuario, _page, _pageSize);
                    if (serviceReturn.Success)
                    {
                        if (serviceReturn.Content != null && serviceReturn.Content.items != null)
                        {
                            string codUsrLogado = usuario.CodUsuario;
                            // Walked backwards for the same reason as in
                            // InsertConversaViaNotificationAsync: the server returns newest first
                            // and the list must read oldest to newest.
                            for (int i = serviceReturn.Content.items.Count - 1; i >= 0; i--)
                            {
                                var item = serviceReturn.Content.items[i];
                                await AddItemToList(item, codUsrLogado, -1);
                            }

                            // For a sent broadcast, the recipients are replaced with those of the
                            // loaded message whose subject matches. They are left unchanged when
                            // that message has none.
                            if (IsComunicadoEnviado)
                            {
                                var itemCheckAssunto = LstItens.ToList().Find(x => x.Assunto == Assunto);
                                if (itemCheckAssunto != null)
                                {
                                    Assunto = itemCheckAssunto.Assunto;
                                    if (itemCheckAssunto.Destinatarios != null && itemCheckAssunto.Destinatarios.Length > 0)
                                    {
                                        LstDestinatarios.Clear();
                                        foreach (var destinatarioItem in itemCheckAssunto.Destinatarios)
                                        {
                                            LstDestinatarios.Add(new MsgPessoalDestinatarioItem
                                            {
                                                CodUsuario = destinatarioItem.CodUsuario,
                                                Nome = destinatarioItem.Nome,
                                                Imagem = destinatarioItem.Imagem,
                                                MensagemLida = destinatarioItem.MensagemLida
                                            });
                                        }
                                    }
                                }
                            }

                            if (serviceReturn.Content.hasNext)
                            {
                                _page++;
                            }
                            PositionToList();
                        }
                        else if (IsNovoComunicado)
                        {
                            var itemHelp = new MsgPessoalConversaItem
                            {
                                Assunto = null,
                                Mensagem = null,
                                MensagemHelp = Translator["SEduCaptionMensagemHelpComunicado"],
                                DataEnvio = DateTime.Now,
                                TotalDestinatario = LstDestinatarios.Count,
                                ViewModelConversa = this
                            };
                            LstItens.Add(itemHelp);
                        }
                    }
                    else
                    {
                        LoadMoreExecuting = false;
                        await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], serviceReturn, Translator["SEduCaptionOk"]);
                    }
                }
            }
            catch (Exception ex)
            {
                var retorno = new SOLRITRAWebServiceBaseReturn
                {
                    StatusCode = HttpStatusCode.ExpectationFailed,
                    Message = ex.Message
                };

                await DisplayServiceAlert(Translator["SEduCaptionMensagensPessoais"], retorno, Translator["SEduCaptionOk"]);
            }
            finally
            {
                LoadMoreExecuting = false;
            }
        }
        #endregion


        #region MsgPessoalConversaViewModel Members

        /// <summary>
        /// Downloads one attachment as raw bytes. The file name is taken from Content-Disposition,
        /// split on '_' into at most three parts, keeping the third. Example:
        /// "12_34_relatorio_final.pdf" gives "relatorio_final.pdf"; a name with fewer underscores
        /// is kept whole. A non-success status returns Success false with no message; exceptions
        /// become ExpectationFailed.
        /// </summary>
        private async Task<SOLRITRAWebServiceReturn<EduApiReturnType<AttachmentDTO>>> GetAttachment(SocialLoginDTO usuario, int idMsgPessoal, int idMsgPessoalAnexo)
        {
            var retorno = new SOLRITRAWebServiceReturn<EduApiReturnType<AttachmentDTO>>() { Success = false, Content = null };
            try
            {
                var request = await GetAttachments(usuario, "Mensagens/MensagemAnexo", $"idMsgPessoal={idMsgPessoal}&idMsgPessoalAnexo={idMsgPessoalAnexo}");
                if (request != null && request.IsSuccessStatusCode)
                {
                    byte[] memoryStream = null;
                    using (Stream ms = await request.Content.ReadAsStreamAsync())
                    {
                        using (MemoryStream mss = new MemoryStream())
                        {
                            await ms.CopyToAsync(mss);
                            memoryStream = mss.ToArray();
                        }
                    }
                    var contentDisposition = request.Content.Headers.ContentDisposition.FileName;
                    string[] list = contentDisposition?.Split(new char[] { '_' }, 3);
                    var fileName = contentDisposition;
                    if (list.Length == 3)
                    {
                        fileName = list[2];
                    }
                    retorno.Content = new EduApiReturnType<AttachmentDTO>();
                    retorno.Content.items = new List<AttachmentDTO>();
                    retorno.Success = true;
                    retorno.Content.items.Add(new AttachmentDTO { Arquivo = memoryStream, NomeArquivo = fileName });

                }


            }
            catch (Exception ex)
            {
                retorno.StatusCode = HttpStatusCode.ExpectationFailed;
                retorno.Exception = ex;
                retorno.Message = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Calls the conversation endpoint and copies its status fields and paging data. Each
        /// message is mapped to a conversation item with the logged user's code and the partner
        /// picture when the partner sent it. Exceptions are caught and returned as an
        /// ExpectationFailed result, never thrown.
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalConversaItem>>> GetConversaUsuario(SocialLoginDTO usuario, string queryString)
        {

                var retorno = new SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalConversaItem>>
                {
                    Success = false,
                    Content = null
                };

                try
                {

                    var retornoMsgConversa = await GetMsgPessoal<MsgPessoalConversa>(usuario, $"Mensagens/MensagemConversa", queryString);

                    if (retornoMsgConversa != null)
                    {
                        retorno.ErrorCode = retornoMsgConversa.ErrorCode;
                        retorno.Exception = retornoMsgConversa.Exception;
                        retorno.Message = retornoMsgConversa.Message;
                        retorno.StatusCode = retornoMsgConversa.StatusCode;
                        retorno.Success = retornoMsgConversa.Success;

                        if (retornoMsgConversa.Success && retornoMsgConversa.Content != null)
                        {
                            var content = retornoMsgConversa.Content;
                            retorno.Content = new EduApiReturnType<MsgPessoalConversaItem>();
                            retorno.Content.code = content.code;
                            retorno.Content.detailedMessage = content.detailedMessage;
                            retorno.Content.hasNext = content.hasNext;
                            retorno.Content.message = content.message;
                            retorno.Content.items = new List<MsgPessoalConversaItem>();

                            if (content.items != null && content.items.Count > 0)
                            {
                                foreach (var item in content.items)
                                {
                                    retorno.Content.items.Add(new MsgPessoalConversaItem
                                    {
                                        Arquivos = item.Arquivos?.ToList<IMsgPessoalAttachment>(),
                                        Assunto = item.Assunto,
                                        CodUsrEnvio = item.CodUsrEnvio,
                                        CodUsrLogado = usuario.CodUsuario,
                                        DataEnvio = item.DataEnvio,
                                        IdMsgPessoal = item.IdMsgPessoal,
                                        ImagemUsrEnvio = GetImagemUsrConversa(item.CodUsrEnvio),
                                        Mensagem = item.Mensagem,
                                        MensagemLida = item.MensagemLida,
                                        ViewModelConversa = this
                                    });
                                }

                            }
                        }
                    }


                }
                catch (Exception ex)
                {
                    retorno.StatusCode = HttpStatusCode.ExpectationFailed;
                    retorno.Exception = ex;
                    retorno.Message = ex.Message;
                }

                return retorno;
        }
        /// <summary>
        /// Same mapping as GetConversaUsuario for the broadcast endpoint. It keeps the recipient
        /// count, the timestamp and the recipient details that CarregaListaOnline uses to rebuild
        /// LstDestinatarios.
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalConversaItem>>> GetComunicadoUsuario(SocialLoginDTO usuario, string queryString)
        {
            var retorno = new SOLRITRAWebServiceReturn<EduApiReturnType<MsgPessoalConversaItem>>
            {
                Success = false,
                Content = null
            };

            try
            {

                var retornoMsgComunicados = await GetMsgPessoal<MsgPessoalComunicado>(usuario, $"Mensagens/Comunicados", queryString);

                if (retornoMsgComunicados != null)
                {
                    retorno.ErrorCode = retornoMsgComunicados.ErrorCode;
                    retorno.Exception = retornoMsgComunicados.Exception;
                    retorno.Message = retornoMsgComunicados.Message;
                    retorno.StatusCode = retornoMsgComunicados.StatusCode;
                    retorno.Success = retornoMsgComunicados.Success;

                    if (retornoMsgComunicados.Success && retornoMsgComunicados.Content != null)
                    {
                        var content = retornoMsgComunicados.Content;
                        retorno.Content = new EduApiReturnType<MsgPessoalConversaItem>();
                        retorno.Content.code = content.code;
                        retorno.Content.detailedMessage = content.detailedMessage;
                        retorno.Content.hasNext = content.hasNext;
                        retorno.Content.message = content.message;
                        retorno.Content.items = new List<MsgPessoalConversaItem>();

                        if (content.items != null && content.items.Count > 0)
                        {
                            foreach (var item in content.items)
                            {
                                retorno.Content.items.Add(new MsgPessoalConversaItem
                                {
                                    IdMsgPessoal = item.IdMsgPessoal,
                                    Assunto = item.Assunto,
                                    TotalDestinatario = item.TotalDestinatario,
                                    DataHora = item.DataHora,
                                    Mensagem = item.Mensagem,
                                    Destinatarios = item.Destinatarios,
                                    Arquivos = item.Arquivos?.ToList<IMsgPessoalAttachment>(),
                                    ViewModelConversa = this
                                });
                            }

                        }
                    }
                }


            }
            catch (Exception ex)
            {
                retorno.StatusCode = HttpStatusCode.ExpectationFailed;
                retorno.Exception = ex;
                retorno.Message = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Posts the message together with the file list to the save endpoint. The returned items
        /// are copied with their message id, attachment ids and recipients, and errors are folded
        /// into the result.
        /// </summary>
        private async Task<SOLRITRAWebServiceReturn<EduApiReturnType<MsgRetornoEnvio>>> EnviarMensagemUsuarioAnexo(SocialLoginDTO usuario, JObject objeto, List<EduMsgAnexoDTO> attachmentConversa)
        {
            var retorno = new SOLRITRAWebServiceReturn<EduApiReturnType<MsgRetornoEnvio>>
            {
                Success = false,
                Content = null
            };

            try
            {
                var retornoMsgRetornoEnvio = await PostMsgPessoalAnexo<MsgRetornoEnvio>(usuario, "Mensagens/SalvaMsg", objeto, attachmentConversa, true);

                if (retornoMsgRetornoEnvio != null)
                {
                    retorno.ErrorCode = retornoMsgRetornoEnvio.ErrorCode;
                    retorno.Exception = retornoMsgRetornoEnvio.Exception;
                    retorno.Message = retornoMsgRetornoEnvio.Message;
                    retorno.StatusCode = retornoMsgRetornoEnvio.StatusCode;
                    retorno.Success = retornoMsgRetornoEnvio.Success;

                    if (retornoMsgRetornoEnvio.Success && retornoMsgRetornoEnvio.Content != null)
                    {
                        var content = retornoMsgRetornoEnvio.Content;
                        retorno.Content = new EduApiReturnType<MsgRetornoEnvio>();
                        retorno.Content.code = content.code;
                        retorno.Content.detailedMessage = content.detailedMessage;
                        retorno.Content.hasNext = content.hasNext;
                        retorno.Content.message = content.message;
                        retorno.Content.items = new List<MsgRetornoEnvio>();

                        if (content.items != null && content.items.Count > 0)
                        {
                            foreach (var item in content.items)
                            {
                                retorno.Content.items.Add(new MsgRetornoEnvio
                                {
                                    IdMsgPessoal = item.IdMsgPessoal,
                                    IdMsgPessoalAnexo = item.IdMsgPessoalAnexo,
                                    CodUsrDestino = item.CodUsrDestino
                                });
                            }

                        }
                    }
                }


            }
            catch (Exception ex)
            {
                retorno.StatusCode = HttpStatusCode.ExpectationFailed;
                retorno.Exception = ex;
                retorno.Message = ex.Message;
            }

            return retorno;
        }
        /// <summary>
        /// JSON-only variant of the send call. The result shape is the same as
        /// EnviarMensagemUsuarioAnexo, so EnviarMensagem handles both the same way.
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<MsgRetornoEnvio>>> EnviarMensagemUsuario(SocialLoginDTO usuario, string queryString, object objeto)
        {
            var retorno = new SOLRITRAWebServiceReturn<EduApiReturnType<MsgRetornoEnvio>>
            {
                Success = false,
                Content = null
            };

            try
            {
                var retornoMsgRetornoEnvio = await PostMsgPessoal<MsgRetornoEnvio>(usuario, "Mensagens/SalvaMsg", queryString, objeto, true);

                if (retornoMsgRetornoEnvio != null)
                {
                    retorno.ErrorCode = retornoMsgRetornoEnvio.ErrorCode;
                    retorno.Exception = retornoMsgRetornoEnvio.Exception;
                    retorno.Message = retornoMsgRetornoEnvio.Message;
                    retorno.StatusCode = retornoMsgRetornoEnvio.StatusCode;
                    retorno.Success = retornoMsgRetornoEnvio.Success;

                    if (retornoMsgRetornoEnvio.Success && retornoMsgRetornoEnvio.Content != null)
                    {
                        var content = retornoMsgRetornoEnvio.Content;
                        retorno.Content = new EduApiReturnType<MsgRetornoEnvio>();
                        retorno.Content.code = content.code;
                        retorno.Content.detailedMessage = content.detailedMessage;
                        retorno.Content.hasNext = content.hasNext;
                        retorno.Content.message = content.message;
                        retorno.Content.items = new List<MsgRetornoEnvio>();

                        if (content.items != null && content.items.Count > 0)
                        {
                            foreach (var item in content.items)
                            {
                                retorno.Content.items.Add(new MsgRetornoEnvio
                                {
                                    IdMsgPessoal = item.IdMsgPessoal,
                                    IdMsgPessoalAnexo = item.IdMsgPessoalAnexo,
                                    CodUsrDestino = item.CodUsrDestino
                                });
                            }

                        }
                    }
                }


            }
            catch (Exception ex)
            {
                retorno.StatusCode = HttpStatusCode.ExpectationFailed;
                retorno.Exception = ex;
                retorno.Message = ex.Message;
            }

            return retorno;
        }
        /// <summary>
        /// Marks a message read; the result type reports the affected records, and AddItemToList
        /// uses only Success.
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<EduMsgRegistrosAfetados>>> UpdateMensagemLidaUsuario(SocialLoginDTO usuario, string queryString, object objeto)
        {
            return await PostMsgPessoal<EduMsgRegistrosAfetados>(usuario, "Mensagens/UpdateMensagem", queryString, objeto, false);
        }
        #endregion

        #region MensagemPessoal Salas Atendimento

        private IMensagensPessoaisAtendimentoService _atendimentoService;
        private IMensagensPessoaisHubAtendimentoService _hubAtendimentoService;
        /// <summary>
        /// Next page to request. InitLista sets it to 1, and each load advances it while the server
        /// reports more pages.
        /// </summary>
        private int _page;
        private int _pageSize;
        /// <summary>
        /// Connection alias supplied by the hub when it connects; it is needed to join the room,
        /// send and confirm reads.
        /// </summary>
        private string _alias;
        /// <summary>
        /// Set to false once the room service reports no next page, which makes later room fetches
        /// no-ops until InitLista runs.
        /// </summary>
        private bool _buscarMensagemSalaAtendimento = true;

        /// <summary>
        /// Initializes the hub with the service URL and the user, subscribes the handlers, then
        /// connects. The handlers are attached before Connect so the connected event, which
        /// supplies the alias and joins the room, is not missed. Any failure shows an alert and
        /// leaves the hub unconnected.
        /// </summary>
        private async Task ConnectHubAtendimento()
        {
            try
            {
                var usuarioDTO = GetUsuario();
                _alias = string.Empty;
                await HubAtendimentoService.Init(Settings?.Parametros?.UrlEducaMobile, usuarioDTO);

                // The alias is stored before joining, so later sends and confirmations use it.
                HubAtendimentoService.AddMessageOnConnected += async (alias) =>
                {
                    _alias = alias;
                    try
                    {
                        await HubAtendimentoService.JoinRoom(usuarioDTO, _alias, ParametrosAtendimento.SalaAtendimento.Id);

                    }
                    catch (Exception ex)
                    {
                        SOLRITRADialogUtils.ShowAlert(ex.Message);
                    }
                };

                HubAtendimentoService.AddMessage += async mensagem =>
                {
                    try
                    {
                        if (mensagem != null)
                        {
                            // Accepted only if it has a positive id, was sent by the room (the
                            // user's own sends are added by EnviarMensagemSalaAtendimento),
                            // belongs to this room, and is not already listed.
                            if ((mensagem.MessageId ?? 0) > 0 && mensagem.SenderByRoom && LstItens != null
                                && mensagem.RoomInternalId == ParametrosAtendimento.SalaAtendimento.Id
                                && !LstItens.Any(conversa => conversa.IdMsgPessoal == (mensagem.MessageId ?? 0)))
                            {

                                var conversaItem = new MsgPessoalConversaItem
                                {
                                    IdMsgPessoal = (mensagem.MessageId ?? 0),
                                    UserMessageId = mensagem.UserMessageId,
                                    Mensagem = mensagem.Message,
                                    CodUsrEnvio = mensagem.UserSender,
                                    CodUsrLogado = usuarioDTO.CodUsuario,
                                    DataEnvio = mensagem.MessageDate
                                };

                                if (mensagem.Attachments != null && mensagem.Attachments.Any())
                                {
                                    // Incoming attachments are converted and stored locally right
                                    // away, so later lookups find them in room mode.
                                    conversaItem.Arquivos = ConverterAnexoHubSalaAtendimentoDTOParaItem(mensagem.Attachments);
                                    foreach (var arquivo in conversaItem.Arquivos)
                                    {
                                        SalvarAnexoLocal(arquivo);
                                    }
                                }

                                LstItens.Add(conversaItem);
                                // The new message is confirmed as received through the hub and
                                // then shown as read.
                                await ConfirmarLeituraMensagemHubSalaAtendimento(new List<IMsgPessoalConversaItem> { conversaItem });
                                conversaItem.MensagemLida = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SOLRITRADialogUtils.ShowAlert(ex.Message);
                    };
                };

                // Read receipts from the other side mark the matching listed messages as read.
                HubAtendimentoService.ConfirmMessageReceivedToUser += (roomInternalId, userCode, mensagens) =>
                {
                    if (mensagens != null)
                    {
                        foreach (var mensagem in mensagens)
                        {
                            var itemLido = LstItens?.ToList().Find(a => a.IdMsgPessoal == mensagem.MessageId);
                            if (itemLido != null)
                                itemLido.MensagemLida = true;
                        }
                    }
                };

                HubAtendimentoService.AddMessageError += (mensagemError) =>
                {
                    SOLRITRADialogUtils.ShowAlert(mensagemError);
                };

                await HubAtendimentoService.Connect();
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }

        }

        /// <summary>
        /// Fetches the current page of room messages unless a previous fetch found no next page.
        /// When loading more, items are inserted at the top newest first, so the oldest ends up
        /// first. Example: 10:05 then 10:00 at index 0 gives 10:00, 10:05. A first load replaces
        /// the collection sorted by date. Unread incoming messages in the whole list are then
        /// confirmed.
        /// </summary>
        private async Task GetMensagensSalaAtendimento(bool buscarMaisMensagemSalaAtendimento = false)
        {
            if (_buscarMensagemSalaAtendimento)
            {
                var respondMensagens = await AtendimentoService.GetMensagensSalaAtendimento(ParametrosAtendimento, _page, _pageSize);
                List<IMsgPessoalConversaItem> bufferLstItens = new List<IMsgPessoalConversaItem>();
                if (respondMensagens?.items != null)
                {
                    foreach (var mensagemSalaAtendimento in respondMensagens.items)
                    {
                        var conversaItem = ConverterMensagemSalaAtendimentoDTOParaItem(mensagemSalaAtendimento);
                        bufferLstItens.Add(conversaItem);
                    }
                }
                if (buscarMaisMensagemSalaAtendimento)
                {
                    foreach (var a in bufferLstItens.OrderByDescending(a => a.DataEnvio))
                    {
                        LstItens.Insert(0, a);
                    }
                }
                else
                {
                    LstItens = new ObservableCollection<IMsgPessoalConversaItem>(bufferLstItens.OrderBy(a => a.DataEnvio));
                }
                if (respondMensagens.hasNext)
                {
                    _page++;
                }
                _buscarMensagemSalaAtendimento = respondMensagens.hasNext;
                ConfirmarLeituraMensagensSalaAtendimento(LstItens);
            }

        }

        /// <summary>
        /// Maps a room message to a list item. A message sent by the user gets the user's code and
        /// picture; otherwise the sender is the room code and there is no picture. Missing ids
        /// become 0, missing dates become the default value, and missing read state becomes unread.
        /// </summary>
        private MsgPessoalConversaItem ConverterMensagemSalaAtendimentoDTOParaItem(MsgPessoalMensagemSalaAtendimentoDTO mensagemSalaAtendimentoDTO)
        {
            var usuarioDTO = GetUsuario();

            var conversa = new MsgPessoalConversaItem
            {
                IdMsgPessoal = mensagemSalaAtendimentoDTO.MessageId ?? 0,
                UserMessageId = mensagemSalaAtendimentoDTO.UserMessageId ?? 0,
                CodUsrEnvio = mensagemSalaAtendimentoDTO.SentByUser ?? false ? usuarioDTO.CodUsuario : ParametrosAtendimento.SalaAtendimento.CodSala,
                CodUsrLogado = usuarioDTO.CodUsuario,
                DataEnvio = mensagemSalaAtendimentoDTO.MessageDate ?? default,
                ImagemUsrEnvio = mensagemSalaAtendimentoDTO.SentByUser ?? false ? GetImagemUsrConversa(usuarioDTO.CodUsuario) : null,
                Mensagem = mensagemSalaAtendimentoDTO.Message,
                MensagemLida = mensagemSalaAtendimentoDTO.IsRead ?? false,
                DataHora = mensagemSalaAtendimentoDTO.MessageDate ?? default,
                ViewModelConversa = this
            };

            if (mensagemSalaAtendimentoDTO.Attachments != null && mensagemSalaAtendimentoDTO.Attachments.Any())
            {
                var anexos = new List<IMsgPessoalAttachment>();
                foreach (var anexoSalaAtendimentoDTO in mensagemSalaAtendimentoDTO.Attachments)
                {
                    var anexo = ConverterAnexoSalaAtendimentoDTOParaItem(anexoSalaAtendimentoDTO.FileId, anexoSalaAtendimentoDTO);
                    anexos.Add(anexo);
                }
                conversa.Arquivos = anexos;
            }
            return conversa;
        }

        /// <summary>
        /// The local path comes from an earlier saved copy with the given id, and stays null
        /// otherwise. The size text appends "KB" to the size reported by the service.
        /// </summary>
        private IMsgPessoalAttachment ConverterAnexoSalaAtendimentoDTOParaItem(int idMsgPessoalAnexo, MsgPessoalAnexoSalaAtendimentoDTO anexoSalaAtendimentoDTO)
        {
            var anexoLocal = GetAnexoLocal(idMsgPessoalAnexo);

            return new MsgPessoalAttachment
            {
                IdMsgPessoalAnexo = anexoSalaAtendimentoDTO.FileId,
                NomeArquivo = anexoSalaAtendimentoDTO.FilePath,
                LocalPath = anexoLocal?.LocalPath,
                TamanhoArquivo = $"{anexoSalaAtendimentoDTO.FileSize} KB"
            };
        }
        /// <summary>
        /// An attachment whose name ends with a pending local attachment's name takes that local
        /// path, name and size. Otherwise the stored local copy, if any, supplies the path and the
        /// server path is used as the name.
        /// </summary>
        private List<IMsgPessoalAttachment> ConverterAnexoHubSalaAtendimentoDTOParaItem(List<MsgPessoalAnexoHubAtendimentoDTO> anexosSalaAtendimentoDTO)
        {
            var anexos = new List<IMsgPessoalAttachment>();
            foreach (var anexoSalaAtendimentoDTO in anexosSalaAtendimentoDTO)
            {
                var anexoAtualizado = AttachmentConversa?.Find(a => anexoSalaAtendimentoDTO.FilePath.EndsWith(a.NomeArquivo));
                var newMsgAnexo = new MsgPessoalAttachment();
                if (anexoAtualizado != null)
                {
                    newMsgAnexo.IdMsgPessoalAnexo = anexoSalaAtendimentoDTO.FileId;
                    newMsgAnexo.LocalPath = anexoAtualizado.LocalPath;
                    newMsgAnexo.NomeArquivo = anexoAtualizado.NomeArquivo;
                    newMsgAnexo.TamanhoArquivo = $"{anexoSalaAtendimentoDTO.FileSize} KB";
                }
                else
                {
                    var anexoLocal = GetAnexoLocal(anexoSalaAtendimentoDTO.FileId);
                    newMsgAnexo.IdMsgPessoalAnexo = anexoSalaAtendimentoDTO.FileId;
                    newMsgAnexo.NomeArquivo = anexoSalaAtendimentoDTO.FilePath;
                    newMsgAnexo.LocalPath = anexoLocal?.LocalPath;
                }
                anexos.Add(newMsgAnexo);
            }
            return anexos;
        }

        /// <summary>
        /// Sends text, files or both to the room service; it does nothing when both are empty. On a
        /// response, the message is added locally with the current time, its attachments are
        /// stored, and it is forwarded through the hub when connected so other participants get it
        /// live. The compose state is then cleared. A null response leaves the typed text in place,
        /// and IsBusy is cleared in every case.
        /// </summary>
        private async Task EnviarMensagemSalaAtendimento()
        {
            try
            {
                var usuarioDTO = GetUsuario();
                if (NovaMensagem != null)
                {
                    NovaMensagem = NovaMensagem.Trim();
                }
                if (!string.IsNullOrWhiteSpace(NovaMensagem) || AttachmentConversa != null)
                {
                    _desconectarHubSalaAtendimento = false;
                    IsBusy = true;
                    BusyMessage = Translator["SEduMessageEnviandoMensagem"];

                    List<MsgPessoalAnexoSalaAtendimentoDTO> anexos = null;
                    if (AttachmentConversa != null)
                    {
                        anexos = new List<MsgPessoalAnexoSalaAtendimentoDTO>();
                        foreach (var item in AttachmentConversa)
                        {
                            anexos.Add(new MsgPessoalAnexoSalaAtendimentoDTO() { File = item.Arquivo, FilePath = item.NomeArquivo });
                        }
                    }

                    var mensagemSalaAtendimentoDTO = new MsgPessoalMensagemEnvioSalaAtendimentoDTO()
                    {
                        Message = NovaMensagem,
                        Attachments = anexos
                    };

                    var respondEnvioMsg = await AtendimentoService.EnviarMensagemSalaAtendimento(ParametrosAtendimento, mensagemSalaAtendimentoDTO);
                    if (respondEnvioMsg != null)
                    {
                        var conversaItem = new MsgPessoalConversaItem
                        {
                            IdMsgPessoal = respondEnvioMsg.MessageId,
                            UserMessageId = respondEnvioMsg.UserMessageId,
                            Mensagem = respondEnvioMsg.Message,
                            CodUsrEnvio = usuarioDTO.CodUsuario,
                            CodUsrLogado = usuarioDTO.CodUsuario,
                            DataEnvio = DateTime.Now
                        };

                        if (respondEnvioMsg.Attachments != null && respondEnvioMsg.Attachments.Any())
                        {
                            var anexosItem = new List<IMsgPessoalAttachment>();
                            foreach (var anexoSalaAtendimentoDTO in respondEnvioMsg.Attachments)
                            {
                                var anexoItem = ConverterAnexoSalaAtendimentoDTOParaItem(anexoSalaAtendimentoDTO.FileId, anexoSalaAtendimentoDTO);
                                anexosItem.Add(anexoItem);
                            }
                            conversaItem.Arquivos = anexosItem;
                            foreach (var arquivo in conversaItem.Arquivos)
                            {
                                SalvarAnexoLocal(arquivo);
                            }
                        }
                        LstItens.Add(conversaItem);
                        if (HubAtendimentoService.Connected)
                        {
                            await EnviarMensagemHubAtendimento(respondEnvioMsg);
                        }

                        NovaMensagem = string.Empty;
                        AttachmentConversa = null;
                        RefreshComponents();
                    }
                }
            }
            catch (Exception ae)
            {
                await this.PageContext.DisplayAlert(SOLRITRATranslator.Instance["SEduLabelMensagem"], ae.Message, "Ok");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Repackages the service's send response as a hub message marked as sent by the user,
        /// including the room identity and attachment metadata, and broadcasts it to the room group
        /// under the current alias. Failures only show an alert.
        /// </summary>
        private async Task EnviarMensagemHubAtendimento(MsgPessoalMensagemEnvioSalaAtendimentoDTO mensagemSalaAtendimentoDTO)
        {
            try
            {
                var usuarioDTO = GetUsuario();
                var mensagem = new MsgPessoalMensagemHubAtendimentoDTO
                {
                    MessageId = mensagemSalaAtendimentoDTO.MessageId,
                    UserMessageId = mensagemSalaAtendimentoDTO.UserMessageId,
                    RoomMessageId = mensagemSalaAtendimentoDTO.RoomMessageId,
                    Message = mensagemSalaAtendimentoDTO.Message,
                    MessageDate = DateTime.Now,
                    Room = ParametrosAtendimento.SalaAtendimento.Nome,
                    RoomCode = ParametrosAtendimento.SalaAtendimento.CodSala,
                    RoomInternalId = ParametrosAtendimento.SalaAtendimento.Id,
                    User = usuarioDTO.NomeUsuario,
                    UserCode = usuarioDTO.CodUsuario,
                    UserSender = usuarioDTO.CodUsuario,
                    SenderByUser = true
                };

                if (mensagemSalaAtendimentoDTO.Attachments != null)
                {
                    var anexos = new List<MsgPessoalAnexoHubAtendimentoDTO>();
                    foreach (var item in mensagemSalaAtendimentoDTO.Attachments)
                    {
                        anexos.Add(new MsgPessoalAnexoHubAtendimentoDTO
                        {
                            FileId = item.FileId,
                            FilePath = item.FilePath,
                            FileSize = item.FileSize ?? 0
                        });
                    }
                    mensagem.Attachments = anexos;
                }
                await HubAtendimentoService.SendGroup(usuarioDTO, _alias, ParametrosAtendimento.SalaAtendimento.Id, usuarioDTO.NomeUsuario, mensagem);
            }
            catch (Exception ae)
            {
                SOLRITRADialogUtils.ShowAlert(ae.Message);
            }
        }

        /// <summary>
        /// Confirms unread incoming messages. With the hub connected, the confirmation goes through
        /// the hub and every filtered message is marked read. Otherwise a REST batch with SetRead
        /// is sent, and only the ids the service returns are marked read. Being async void, it is
        /// started without waiting by GetMensagensSalaAtendimento, so errors surface only as
        /// alerts.
        /// </summary>
        public async void ConfirmarLeituraMensagensSalaAtendimento(ObservableCollection<IMsgPessoalConversaItem> conversasItem)
        {
            try
            {
                if (conversasItem != null && conversasItem.Any())
                {
                    var conversasItemNaoLido = conversasItem.Where(a => !a.MensagemLida && a.IsMensagemDeEntrada);

                    if (conversasItemNaoLido != null && conversasItemNaoLido.Any())
                    {
                        if (HubAtendimentoService.Connected)
                        {
                            await ConfirmarLeituraMensagemHubSalaAtendimento(conversasItemNaoLido);
                            foreach (var a in conversasItemNaoLido)
                            {
                                a.MensagemLida = true;
                            }
                        }
                        else
                        {

                            var bacthMessageUpdate = new List<MsgPessoalMensagemUsuarioSalaAtendimentoDTO>();
                            foreach (var a in conversasItemNaoLido)
                            {
                                bacthMessageUpdate.Add(new MsgPessoalMensagemUsuarioSalaAtendimentoDTO
                                {
                                    MessageId = a.IdMsgPessoal,
                                    UserMessageId = a.UserMessageId
                                });
                            }
                            var parametrosAtualizacao = new MsgPessoalStatusMensagemSalaAtendimentoDTO()
                            {
                                BatchMessageUpdate = bacthMessageUpdate,
                                SetRead = true
                            };
                            var bacthUpdateResposta = await AtendimentoService.AtualizarStatusMensagemSalaAtendimento(ParametrosAtendimento, parametrosAtualizacao);
                            foreach (var mensagemExcluidaSalaAtendimento in bacthUpdateResposta.BatchMessageUpdate)
                            {
                                var itemToLeitura = LstItens?.ToList().Find(x => x.IdMsgPessoal == mensagemExcluidaSalaAtendimento.MessageId);
                                if (itemToLeitura != null)
                                {
                                    itemToLeitura.MensagemLida = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        /// <summary>
        /// Builds the id pairs for the hub confirmation; the room id is passed for both room
        /// arguments as the call is written.
        /// </summary>
        private async Task ConfirmarLeituraMensagemHubSalaAtendimento(IEnumerable<IMsgPessoalConversaItem> conversasItem)
        {
            var bacthMessageUpdate = new List<MsgPessoalMensagemUsuarioSalaAtendimentoDTO>();
            var usuarioDTO = GetUsuario();
            foreach (var a in conversasItem)
            {
                bacthMessageUpdate.Add(new MsgPessoalMensagemUsuarioSalaAtendimentoDTO
                {
                    MessageId = a.IdMsgPessoal,
                    UserMessageId = a.UserMessageId
                });
            }
            await HubAtendimentoService.ConfirmMessageReceived(usuarioDTO, _alias, ParametrosAtendimento.SalaAtendimento.Id, ParametrosAtendimento.SalaAtendimento.Id, usuarioDTO.CodUsuario, bacthMessageUpdate);
        }

        /// <summary>
        /// Deletes the selected room messages that carry both server ids, after a confirmation that
        /// shows their count. The service marks them deleted in one batch, and only the ids it
        /// returns are removed from the list. The page closes when nothing is left. Errors show an
        /// alert, and IsBusy is cleared in finally.
        /// </summary>
        private async Task ExcluirMensagemSalaAtendimento()
        {
            try
            {
                if (LstItens != null)
                {

                    var conversasItemExcluir = LstItens.Where(item => item.IsSelected && item.IdMsgPessoal > 0 && item.UserMessageId > 0);
                    if (conversasItemExcluir.Any())
                    {
                        var response = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(Translator["SEduCaptionExcluir"],
                                                                                                         string.Format(Translator["SEduExcluirMsgPessoalPainel"],
                                                                                                         conversasItemExcluir.Count()),
                                                                                                         Translator["SEduCaptionSim"],
                                                                                                         Translator["SEduCaptionNao"]);
                        if (response)
                        {
                            _desconectarHubSalaAtendimento = false;

                            BusyMessage = Translator["SEduCaptionExcluindo"];
                            var bacthMessageUpdate = new List<MsgPessoalMensagemUsuarioSalaAtendimentoDTO>();
                            foreach (var a in conversasItemExcluir)
                            {
                                bacthMessageUpdate.Add(new MsgPessoalMensagemUsuarioSalaAtendimentoDTO
                                {
                                    MessageId = a.IdMsgPessoal,
                                    UserMessageId = a.UserMessageId
                                });
                            }
                            var parametrosAtualizacao = new MsgPessoalStatusMensagemSalaAtendimentoDTO()
                            {
                                BatchMessageUpdate = bacthMessageUpdate,
                                SetDeleted = true
                            };
                            var bacthUpdateResposta = await AtendimentoService.AtualizarStatusMensagemSalaAtendimento(ParametrosAtendimento, parametrosAtualizacao);
                            foreach (var mensagemExcluidaSalaAtendimento in bacthUpdateResposta.BatchMessageUpdate)
                            {
                                var itemToRemove = LstItens?.ToList().Find(x => x.IdMsgPessoal == mensagemExcluidaSalaAtendimento.MessageId);
                                if (itemToRemove != null)
                                    LstItens.Remove(itemToRemove);
                            }
                            RefreshComponents();
                            await UpdatePainelViewModel();
                            if (LstItens.Count == 0)
                            {
                                await this.PageContext.PopAsync();
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        /// <summary>
        /// Copies the stream to a byte array in 16 KB chunks until Read returns 0. The input stream
        /// is not closed here, so the caller keeps ownership of it.
        /// </summary>
        public byte[] ConvertStreamToByte(Stream stream)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }
}

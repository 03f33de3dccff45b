/*
 * Holds the images queued to send in a conversation, or one already downloaded image that is only
 * viewed, plus the text typed with them. Items arrive through ImagesSource or AddItemsToSource,
 * and SelectedImage moves to the item just added, or to the first item after a replace or a
 * removal. Sending closes the page, then passes a copy of the list and the text to the
 * conversation view model resolved from the container and runs its send command there.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Prévia das imagens escolhidas para enviar numa conversa (com o texto da mensagem), ou de uma imagem baixada.
    /// </summary>
    public class AttachmentImagePreviewViewModel : BaseViewModel, IAttachmentImagePreviewViewModel
    {
        private ObservableCollection<EduMsgAnexoDTO> _imagesSource = new ObservableCollection<EduMsgAnexoDTO>();
        private EduMsgAnexoDTO _selectedImage;
        private string _novaMensagemPreview;
        private bool _fromPreviewDownloaded;

        public ObservableCollection<EduMsgAnexoDTO> ImagesSource
        {
            get => _imagesSource;
            set
            {
                _imagesSource = value;
                // Replacing the collection selects its first item, or null when the new collection
                // is null or empty, so the selection doesn't stay on an item of the old
                // collection.
                SelectedImage = value?.FirstOrDefault();
                RaisePropertyChanged(nameof(ImagesSource));
            }
        }

        public EduMsgAnexoDTO SelectedImage
        {
            get => _selectedImage;
            set { _selectedImage = value; RaisePropertyChanged(nameof(SelectedImage)); }
        }

        public string NovaMensagemPreview
        {
            get => _novaMensagemPreview;
            set { _novaMensagemPreview = value; RaisePropertyChanged(nameof(NovaMensagemPreview)); }
        }

        /// <summary>Prévia de uma imagem já baixada (só visualização, sem envio).</summary>
        public bool FromPreviewDownloaded
        {
            get => _fromPreviewDownloaded;
            set
            {
                _fromPreviewDownloaded = value;
                RaisePropertyChanged(nameof(FromPreviewDownloaded));
                // PodeEnviar is derived from this flag, so its change is raised here too; a
                // downloaded preview hides sending.
                RaisePropertyChanged(nameof(PodeEnviar));
            }
        }

        public bool PodeEnviar => !FromPreviewDownloaded;

        public void AddItemsToSource(EduMsgAnexoDTO anexo)
        {
            if (anexo == null)
                return;

            // Goes through the property setter so the new collection is announced to the view
            // before the item is added.
            if (ImagesSource == null)
                ImagesSource = new ObservableCollection<EduMsgAnexoDTO>();

            ImagesSource.Add(anexo);
            SelectedImage = anexo;
        }

        /// <summary>Tira da prévia a imagem mostrada; sem imagens, volta à conversa.</summary>
        public ICommand RemoverCommand => new Command(async () =>
        {
            // Each read of RemoverCommand builds a new Command. It removes the shown image and
            // then shows the first remaining one; when none remain, the preview page is closed.
            if (SelectedImage != null)
                ImagesSource.Remove(SelectedImage);

            SelectedImage = ImagesSource.FirstOrDefault();
            if (SelectedImage == null)
                await PageContext.PopAsync();
        });

        /// <summary>Volta à conversa e envia as imagens com o texto.</summary>
        public ICommand EnviarCommand => new Command(async () =>
        {
            // Downloaded previews and empty lists do nothing, so the page stays open.
            if (FromPreviewDownloaded || ImagesSource == null || ImagesSource.Count == 0)
                return;

            // Resolved before the page is popped; if the container's instance isn't a
            // MsgPessoalConversaViewModel, the page still closes but nothing is sent.
            var conversa = SOLRITRADependencyResolver.Container.GetService<IMsgPessoalConversaViewModel>() as MsgPessoalConversaViewModel;
            await PageContext.PopAsync();

            if (conversa != null)
            {
                // ToList takes a snapshot, so later changes to the preview collection don't reach
                // the message being sent.
                conversa.AttachmentConversa = ImagesSource.ToList();
                conversa.NovaMensagem = NovaMensagemPreview;
                conversa.EnviarMensagemCommand.Execute(null);
            }
        });
    }
}

using System.Threading.Tasks;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Abre a galeria de imagens; as imagens escolhidas chegam pela mensagem "SelectedPreviewImages"
    /// do MessagingCenter como List&lt;SOLRITRAFilePath&gt;.
    /// </summary>
    public interface IRMSFilePickerService
    {
        Task OpenImageGalleryAsync();
    }
}

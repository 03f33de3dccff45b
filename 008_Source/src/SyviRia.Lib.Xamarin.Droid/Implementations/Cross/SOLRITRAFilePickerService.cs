/*
 * Lets the user pick one file through Xamarin.Essentials, reads it fully into memory and
 * broadcasts it as a one-item list of SOLRITRAFilePath under "SelectedPreviewImages". If the pick
 * is cancelled, nothing is sent.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Models;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace SyviRia.Lib.Xamarin.Droid
{
    /// <summary>
    /// Galeria de imagens do Android: a imagem escolhida vai para quem assina "SelectedPreviewImages" no MessagingCenter.
    /// </summary>
    public class SOLRITRAFilePickerService : IRMSFilePickerService
    {
        public async Task OpenImageGalleryAsync()
        {
            var arquivo = await FilePicker.PickAsync();
            if (arquivo == null)
                return;

            using (var origem = await arquivo.OpenReadAsync())
            using (var memoria = new MemoryStream())
            {
                // The bytes are copied out with ToArray before the using blocks dispose both
                // streams, so subscribers get data that outlives them.
                await origem.CopyToAsync(memoria);
                // Extension drops the leading dot: "foto.jpg" gives "jpg", and a name without an
                // extension gives "".
                var imagens = new List<SOLRITRAFilePath>
                {
                    new SOLRITRAFilePath { FilePath = arquivo.FullPath, Extension = Path.GetExtension(arquivo.FileName).TrimStart('.'), ImageStream = memoria.ToArray() }
                };
                // The list itself is the sender, so a subscriber only receives the message if it
                // subscribes with sender type List<SOLRITRAFilePath>.
                global::Xamarin.Forms.MessagingCenter.Send(imagens, "SelectedPreviewImages");
            }
        }
    }
}

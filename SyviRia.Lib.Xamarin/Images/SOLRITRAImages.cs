/*
 * Reads images embedded in this assembly as manifest resources named with the
 * SyviRia.Lib.Xamarin.Images. prefix. Each property access reads the resource again. LogoVALRELIN
 * builds a new Image on every access.
 */
using System.IO;
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Images
{
    /// <summary>
    /// Imagens padrão da biblioteca (recursos embutidos).
    /// </summary>
    public class SOLRITRAImages
    {
        /// <summary>Foto padrão de usuário.</summary>
        public byte[] MsgUsuarioByteArray => Read("MsgUsuario.png");

        /// <summary>Imagem padrão de comunicado.</summary>
        public byte[] MsgComunicadoByteArray => Read("MsgComunicado.png");

        /// <summary>
        /// The stream factory reads the resource again each time the image source asks for a
        /// stream.
        /// </summary>
        public static Image LogoVALRELIN => new Image { Source = ImageSource.FromStream(() => new MemoryStream(Read("LogoVALRELIN.png"))) };

        private static byte[] Read(string name)
        {
            using (Stream stream = typeof(SOLRITRAImages).Assembly.GetManifestResourceStream("SyviRia.Lib.Xamarin.Images." + name))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}

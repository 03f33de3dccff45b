using System;
using System.Reflection;

namespace SyviRia.Dalberio.Images
{
    /// <summary>
    /// Imagens embutidas do aplicativo.
    /// </summary>
    public class EduImages : IDisposable
    {
        /// <summary>Icone de PDF.</summary>
        private byte[] _iconPDF;
        /// <summary>Icone de documento existente.</summary>
        private byte[] _iconDocument;
        /// <summary>Icone de PPT.</summary>
        private byte[] _iconPPT;
        /// <summary>Icone de Planilha.</summary>
        private byte[] _iconSHEET;
        /// <summary>Icone de TXT.</summary>
        private byte[] _iconTXT;
        /// <summary>Icone de Video.</summary>
        private byte[] _iconVIDEO;  
        /// <summary>Icone de WORD.</summary>
        private byte[] _iconWORD;  
        /// <summary>Icone Sem documento.</summary>
        private byte[] _iconNoDocument;
        /// <summary>Icone google.</summary>
        private byte[] _iconGoogle;
        /// <summary>Icone do facebook.</summary>
        private byte[] _iconFacebook;
        /// <summary>Icone do google store.</summary>
        private byte[] _iconGooglePlay;
        /// <summary>Icone do applestore.</summary>
        private byte[] _iconAppleStore;


        /// <summary>
        /// Inicializa a classe
        /// </summary>
        public EduImages()
        {
        }

        /// <summary>
        /// Finaliza a instância de <see cref="EduImages"/>.
        /// </summary>
        public void Dispose()
        {
            // Clears only the cached bytes. The instance stays usable, and later calls reload the
            // icons from the embedded resources.
            _iconDocument = null;
            _iconPDF = null;
            _iconSHEET = null;
            _iconTXT = null;
            _iconVIDEO = null;
            _iconWORD = null;
            _iconNoDocument = null;

           _iconGoogle = null;
           _iconFacebook = null;
    
        _iconGooglePlay = null;
        _iconAppleStore = null;

    }

        /// <summary>
        /// Converte imagem do recurso em array de bytes.
        /// </summary>
        /// <param name="r">Nome do recurso</param>
        /// <returns>Vetor com os bytes da imagem.</returns>
        private byte[] ImageDataFromResource(string r)
        {
            // Stays null when no embedded resource has this name, so the caller receives null.
            byte[] data = null;

            // Names resolve in the assembly of the runtime type, so a subclass in another assembly
            // would search its own resources. Names must match the embedded logical name exactly,
            // for example "SyviRia.Dalberio.Images.icons-pdf.png".
            using (System.IO.Stream s = this.GetType().GetTypeInfo().Assembly.GetManifestResourceStream(r))
                if (s != null)
                {
                    // The whole image is read into one array sized from the stream length.
                    long n = s.Length;
                    data = new byte[n];
                    s.Read(data, 0, (int)n);
                }

            return data;
        }

        /// <summary>
        /// Imagem: icons-pdf.png
        /// </summary>
        /// <returns>Icone PDF.</returns>
        public byte[] IconPDF()
        {
            // Loaded on the first call and cached. A missing resource leaves the field null, so
            // each later call tries the lookup again.
            if (this._iconPDF == null)
                this._iconPDF = ImageDataFromResource("SyviRia.Dalberio.Images.icons-pdf.png");

            return this._iconPDF;
        }

        /// <summary>
        /// Imagem: icons-documento.png
        /// </summary>
        /// <returns>Icone documento.</returns>
        public byte[] IconDocument()
        {
            if (this._iconDocument == null)
                this._iconDocument = ImageDataFromResource("SyviRia.Dalberio.Images.icons-documento.png");

            return this._iconDocument;
        }

        /// <summary>
        /// Imagem: icons-ppt.png
        /// </summary>
        /// <returns>Icone PPT.</returns>
        public byte[] IconPPT()
        {
            if (this._iconPPT == null)
                this._iconPPT = ImageDataFromResource("SyviRia.Dalberio.Images.icons-ppt.png");

            return this._iconPPT;
        }

        /// <summary>
        /// Imagem: icons-sheet.png
        /// </summary>
        /// <returns>Icone planilha.</returns>
        public byte[] IconSHEET()
        {
            if (this._iconSHEET == null)
                this._iconSHEET = ImageDataFromResource("SyviRia.Dalberio.Images.icons-sheet.png");

            return this._iconSHEET;
        }

        /// <summary>
        /// Imagem: icons-txt.png
        /// </summary>
        /// <returns>Icone TXT.</returns>
        public byte[] IconTXT()
        {
            if (this._iconTXT == null)
                this._iconTXT = ImageDataFromResource("SyviRia.Dalberio.Images.icons-txt.png");

            return this._iconTXT;
        }

        /// <summary>
        /// Imagem: icons-video.png
        /// </summary>
        /// <returns>Icone video.</returns>
        public byte[] IconVIDEO()
        {
            if (this._iconVIDEO == null)
                this._iconVIDEO = ImageDataFromResource("SyviRia.Dalberio.Images.icons-video.png");

            return this._iconVIDEO;
        }

        /// <summary>
        /// Imagem: icons-word.png
        /// </summary>
        /// <returns>Icone WORD.</returns>
        public byte[] IconWORD()
        {
            if (this._iconWORD == null)
                this._iconWORD = ImageDataFromResource("SyviRia.Dalberio.Images.icons-word.png");

            return this._iconWORD;
        }

        /// <summary>
        /// Imagem: icons-no_document.png
        /// </summary>
        /// <returns>Icone sem documento.</returns>
        public byte[] IconNoDocument()
        {
            // The resource name uses an underscore, which must match the embedded file name
            // exactly.
            if (this._iconNoDocument == null)
                this._iconNoDocument = ImageDataFromResource("SyviRia.Dalberio.Images.icons-no_document.png");

            return this._iconNoDocument;
        }

        /// <summary>
        /// Imagem: icon-google.png
        /// </summary>
        /// <returns>Icone google.</returns>
        public byte[] IconGoogle()
        {
            // The prefix here is singular "icon-", unlike the "icons-" document images.
            if (this._iconGoogle == null)
                this._iconGoogle = ImageDataFromResource("SyviRia.Dalberio.Images.icon-google.png");

            return this._iconGoogle;
        }

        /// <summary>
        /// Imagem: icon-facebook.png
        /// </summary>
        /// <returns>Icone facebook.</returns>
        public byte[] IconFacebook()
        {
            if (this._iconFacebook == null)
                this._iconFacebook = ImageDataFromResource("SyviRia.Dalberio.Images.icon-facebook.png");

            return this._iconFacebook;
        }

        /// <summary>
        /// Imagem: googleplay.png
        /// </summary>
        /// <returns>Icone google play.</returns>
        public byte[] IconGooglePlay()
        {
            // The store images have no "icon" prefix in their resource names.
            if (this._iconGooglePlay == null)
                this._iconGooglePlay = ImageDataFromResource("SyviRia.Dalberio.Images.googleplay.png");

            return this._iconGooglePlay;
        }

        /// <summary>
        /// Imagem: applestore.png
        /// </summary>
        /// <returns>Icone apple store.</returns>
        public byte[] IconAppleStore()
        {
            if (this._iconAppleStore == null)
                this._iconAppleStore = ImageDataFromResource("SyviRia.Dalberio.Images.applestore.png");

            return this._iconAppleStore;
        }



    }
}

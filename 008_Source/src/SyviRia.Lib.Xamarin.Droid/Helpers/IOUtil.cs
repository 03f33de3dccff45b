using Android.Webkit;

namespace SyviRia.Lib.Xamarin.Droid.Helpers
{
    public static class IOUtil
    {
        /// <summary>
        /// Tipo MIME pela extensão do arquivo da url (null quando desconhecida).
        /// </summary>
        public static string GetMimeType(string url)
        {
            string extension = MimeTypeMap.GetFileExtensionFromUrl(url);

            return string.IsNullOrEmpty(extension) ? null : MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
        }
    }
}

namespace SyviRia.Lib.Xamarin.Forms.Models
{
    /// <summary>
    /// Arquivo escolhido pelo usuário (ex.: imagem da galeria).
    /// </summary>
    public class SOLRITRAFilePath
    {
        public string FilePath { get; set; }
        public string Extension { get; set; }
        public byte[] ImageStream { get; set; }
    }
}

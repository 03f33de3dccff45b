namespace SyviRia.Lib.Xamarin.Forms.Utils
{
    /// <summary>
    /// Fontes da aplicação (arquivos de fonte dos recursos da plataforma).
    /// </summary>
    public static class SOLRITRAFont
    {
        public static readonly string DefaultFontFamily = "NunitoSans-Regular.ttf";
        public static readonly string DefaultIconFontFamily = "SOLRITRAIcons.ttf";
    }
}

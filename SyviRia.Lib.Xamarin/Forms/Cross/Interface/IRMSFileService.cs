namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Serviço de arquivos da plataforma (registro de DI).
    /// </summary>
    public interface IRMSFileService
    {
    }
}

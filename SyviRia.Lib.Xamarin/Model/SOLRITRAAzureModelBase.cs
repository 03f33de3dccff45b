namespace SyviRia.Lib.Xamarin.Model
{
    /// <summary>
    /// Base dos modelos sincronizados pelo serviço Azure da aplicação.
    /// </summary>
    public class SOLRITRAAzureModelBase
    {
    }
}

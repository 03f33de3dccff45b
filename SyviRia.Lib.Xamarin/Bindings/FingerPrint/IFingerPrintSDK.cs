namespace SyviRia.Lib.Xamarin.Bindings.FingerPrint
{
    /// <summary>
    /// Impressão digital do aparelho para o antifraude dos pagamentos (implementado por plataforma).
    /// </summary>
    public interface IFingerPrintSDK
    {
        string GetDeviceFingerPrintID(bool ambienteProducao);
    }
}

namespace SyviRia.Dalberio.Helpers
{
    /// <summary>
    /// Autorização de rastreamento da plataforma (registro de DI).
    /// </summary>
    public interface IEduTrackingAthorization
    {
    }
}

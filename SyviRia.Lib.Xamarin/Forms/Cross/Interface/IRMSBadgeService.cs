namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Contador (badge) de notificações do ícone da aplicação.
    /// </summary>
    public interface IRMSBadgeService
    {
        /// <summary>
        /// Clears the whole count; this interface has no way to lower it by one.
        /// </summary>
        void ClearBadge();
    }
}

using Acr.UserDialogs;
using System;
using System.Threading.Tasks;

namespace SyviRia.Lib.Xamarin.Helpers
{
    /// <summary>
    /// Alertas, confirmações, avisos rápidos e indicador de carregamento (Acr.UserDialogs).
    /// </summary>
    public static class SOLRITRADialogUtils
    {
        public static void ShowAlert(string message)
        {
            UserDialogs.Instance.Alert(message);
        }

        /// <summary>Mostra o carregamento até o objeto devolvido ser descartado.</summary>
        public static IDisposable ShowLoading(string message)
        {
            return UserDialogs.Instance.Loading(message);
        }

        public static void ShowToast(string message, int seconds = 3)
        {
            UserDialogs.Instance.Toast(message, TimeSpan.FromSeconds(seconds));
        }

        public static Task<bool> ConfirmAsync(string message, string title = null)
        {
            return UserDialogs.Instance.ConfirmAsync(message, title);
        }
    }
}

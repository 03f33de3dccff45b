/*
 * Extends IRMSPage with RedesignBottomBar, which takes three string arguments.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.Views.Page.Interface
{
    public interface IMessagePage : IRMSPage
    {
        void RedesignBottomBar(string tipoNotificacao, string linkAcao, string textoMensagem);
    }
}

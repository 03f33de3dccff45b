/*
 * Declares an empty page interface that adds nothing beyond IRMSPage.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.Views.Page.Interface
{
    public interface IPublicacaoBibliotecaPage : IRMSPage
    {
    }
}

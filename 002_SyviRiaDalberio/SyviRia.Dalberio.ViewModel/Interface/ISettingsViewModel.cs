/*
 * Extends IRMSViewModelBaseMenu with an ISettingsListData menu, an IDalbeRioListItem selection,
 * two string fields and two image byte arrays. It also offers a synchronous SetImagemOAuth next to
 * the IsImagemOAuthConnected flag.
 */
using SyviRia.Dalberio.Views.ListData.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface ISettingsViewModel : IRMSViewModelBaseMenu
    {
        ISettingsListData MenuList { get; set; }
        IDalbeRioListItem SelectedMenu { get; set; }
        byte[] ImagemUsuario { get; set; }
        string NomeUsuario { get; set; }
        string CodUsuario { get; set; }
        bool IsImagemOAuthConnected { get; set; }
        byte[] ImagemOAuthConnected { get; set; }
        void SetImagemOAuth();
    }
}

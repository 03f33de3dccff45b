/*
 * Shows the logged-in user's image, name, code and login-provider icon, and opens the option
 * picked from the settings menu. The user fields are copied from Settings into bindable properties
 * at BeforeBinding and again on every OnAppearing. Choosing a non-null SelectedMenu starts
 * Navigate without awaiting it. Navigate clears the selection, may ask for confirmation, and then
 * pushes the item's target page as a modal or a normal page.
 */
using System;
using System.Threading.Tasks;
using SyviRia.Dalberio.Images;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.ListData.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Aba de configurações: dados do usuário logado e a lista de opções (trocar senha, privacidade, sobre, sair).
    /// </summary>
    public class SettingsViewModel : BaseTabItemViewModel<IRootTabViewModel>, ISettingsViewModel
    {
        private ISettingsListData _menuList;
        private IDalbeRioListItem _selectedMenu;
        private byte[] _imagemUsuario;
        private string _nomeUsuario;
        private string _codUsuario;
        private bool _isImagemOAuthConnected;
        private byte[] _imagemOAuthConnected;

        public override Type VMType => typeof(ISettingsViewModel);

        public ISettingsListData MenuList
        {
            get => _menuList;
            set { _menuList = value; RaisePropertyChanged(nameof(MenuList)); }
        }

        public IDalbeRioListItem SelectedMenu
        {
            get => _selectedMenu;
            set
            {
                _selectedMenu = value;
                RaisePropertyChanged(nameof(SelectedMenu));
                // The null check matters because Navigate sets SelectedMenu back to null, which
                // re-enters this setter and must not start a second navigation.
                if (value != null)
                    _ = Navigate(value);
            }
        }

        public byte[] ImagemUsuario
        {
            get => _imagemUsuario;
            set { _imagemUsuario = value; RaisePropertyChanged(nameof(ImagemUsuario)); }
        }

        public string NomeUsuario
        {
            get => _nomeUsuario;
            set { _nomeUsuario = value; RaisePropertyChanged(nameof(NomeUsuario)); }
        }

        public string CodUsuario
        {
            get => _codUsuario;
            set { _codUsuario = value; RaisePropertyChanged(nameof(CodUsuario)); }
        }

        public bool IsImagemOAuthConnected
        {
            get => _isImagemOAuthConnected;
            set { _isImagemOAuthConnected = value; RaisePropertyChanged(nameof(IsImagemOAuthConnected)); }
        }

        public byte[] ImagemOAuthConnected
        {
            get => _imagemOAuthConnected;
            set { _imagemOAuthConnected = value; RaisePropertyChanged(nameof(ImagemOAuthConnected)); }
        }

        public override void BeforeBinding()
        {
            base.BeforeBinding();
            // The menu list is resolved from the dependency container and replaced on each
            // BeforeBinding.
            MenuList = SOLRITRADependencyResolver.Container.GetService<ISettingsListData>();
            CarregaUsuario();
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            // Reloading here keeps the shown user data in step with Settings each time the tab
            // appears, not only at first binding.
            CarregaUsuario();
        }

        private void CarregaUsuario()
        {
            var usuario = Settings?.Usuario;
            ImagemUsuario = usuario?.ImagemUsuario;
            NomeUsuario = usuario?.NomeUsuario;
            // A blank informed code falls back to the stored one. For example, CodUsuarioInformado
            // "  " gives CodUsuario. With no user, IsNullOrWhiteSpace(null) is true, so the
            // null-conditional branch runs and usuario is never dereferenced.
            CodUsuario = string.IsNullOrWhiteSpace(usuario?.CodUsuarioInformado) ? usuario?.CodUsuario : usuario.CodUsuarioInformado;
            SetImagemOAuth();
        }

        /// <summary>Mostra o ícone do provedor (Google/Facebook) quando o login foi feito por ele.</summary>
        public void SetImagemOAuth()
        {
            var settings = Settings;
            // The image provider is disposed after the icon bytes are read; only the returned
            // arrays are kept.
            using (var imagens = new EduImages())
            {
                // Google is checked first, so if both login flags are set the Google icon is
                // shown.
                if (settings.LogadoNoGoogle)
                    ImagemOAuthConnected = imagens.IconGoogle();
                else if (settings.LogadoNoFacebook)
                    ImagemOAuthConnected = imagens.IconFacebook();
                else
                    ImagemOAuthConnected = null;
            }

            // The visibility flag follows the icon, so it is false when neither provider was used.
            IsImagemOAuthConnected = ImagemOAuthConnected != null;
        }

        /// <summary>
        /// Abre a opção escolhida (confirmando antes, se a opção pede; "Sair" abre o login em modo de logout).
        /// </summary>
        public virtual async Task Navigate(IDalbeRioListItem item)
        {
            // Clearing the selection first lets the same option be chosen again later.
            SelectedMenu = null;

            // Items with no confirmation text skip the prompt; answering the negative button
            // returns without navigating.
            if (!string.IsNullOrWhiteSpace(item.TextConfirmation)
                && !await PageContext.DisplayAlert(item.Title, item.TextConfirmation, Translator["SEduCaptionSim"], Translator["SEduCaptionNao"]))
                return;

            if (item.IsModalPopup)
                await PageContext.PushModalAsync(item.TargetType, item.TargetVMType);
            else
                await PageContext.PushAsync(item.TargetType, item.TargetVMType);
        }
    }
}

/*
 * Changes the user's password by reusing the login page's flow: the current password comes from
 * the inherited UsuarioLogin, and the Login override performs the change instead of signing in.
 * After checking the fields it loads the server parameters if they are missing and calls the
 * authentication service. On success it either goes back to the previous page when the user is
 * logged in, or closes the modal and signs in again through the login view model with the new
 * password.
 */
using System;
using System.Threading.Tasks;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Troca de senha (pelas configurações, ou quando o login informa senha expirada).
    /// </summary>
    public class ChangePasswordViewModel : LoginViewModel, IChangePasswordViewModel
    {
        private string _novaSenha;
        private string _novaSenhaConfirmacao;

        public ChangePasswordViewModel() : base()
        {
            Title = Translator["SEduCaptionSenhaTrocarSenha"];
        }

        public string NovaSenha
        {
            get => _novaSenha;
            set { _novaSenha = value; RaisePropertyChanged(nameof(NovaSenha)); }
        }

        public string NovaSenhaConfirmacao
        {
            get => _novaSenhaConfirmacao;
            set { _novaSenhaConfirmacao = value; RaisePropertyChanged(nameof(NovaSenhaConfirmacao)); }
        }

        public override void BeforeBinding()
        {
            var usuario = Settings?.Usuario;
            // Fills UsuarioLogin only when none is set, preferring the user code as typed at login
            // over the stored code.
            if (UsuarioLogin == null && usuario != null)
                UsuarioLogin = new SocialLoginDTO { CodUsuario = string.IsNullOrWhiteSpace(usuario.CodUsuarioInformado) ? usuario.CodUsuario : usuario.CodUsuarioInformado };

            // The new-password fields are cleared on every binding so a previous attempt's values
            // don't reappear.
            NovaSenha = null;
            NovaSenhaConfirmacao = null;
            base.BeforeBinding();
        }

        /// <summary>
        /// Troca a senha atual (campo de senha) pela nova. Logado, volta às configurações; com a senha expirada,
        /// entra com a nova senha.
        /// </summary>
        public override async Task Login()
        {
            string senhaAtual = UsuarioLogin?.Senha;
            // The current password is read from the inherited login fields; both it and the new
            // password must be non-empty.
            if (string.IsNullOrEmpty(senhaAtual) || string.IsNullOrEmpty(NovaSenha))
            {
                await PageContext.DisplayAlert(Title, Translator["SEduValidUsuarioSenha"], Translator["SEduCaptionOk"]);
                return;
            }

            // Plain string comparison: the new password and its confirmation must match exactly,
            // including case.
            if (NovaSenha != NovaSenhaConfirmacao)
            {
                await PageContext.DisplayAlert(Title, Translator["SEduValidSenhaConfirmacao"], Translator["SEduCaptionOk"]);
                return;
            }

            try
            {
                IsBusy = true;
                var troca = new TrocaSenhaDTO
                {
                    CodUsuario = UsuarioLogin.CodUsuario,
                    Senha = senhaAtual,
                    CodInstituicao = GUID,
                    NovaSenha = NovaSenha,
                    ConfirmacaoSenha = NovaSenhaConfirmacao
                };

                // Without a base address the parameters are fetched first, because the
                // authentication service below is initialised with it.
                if (string.IsNullOrWhiteSpace(Settings.Parametros?.UrlEducaMobile))
                {
                    var parametroService = SOLRITRADependencyResolver.Container.GetService<IParametroService>();
                    parametroService.InitService(Config.APIAdrres);
                    Settings.Parametros = await parametroService.GetParametro(troca, GUID);
                }

                var authService = SOLRITRADependencyResolver.Container.GetService<IAuthenticationService>();
                authService.InitService(Settings.Parametros?.UrlEducaMobile);
                var retorno = await authService.ChangePassword(troca);
                // Cleared before any alert so the busy indicator doesn't sit under the dialog.
                IsBusy = false;

                if (!retorno.Success)
                {
                    await PageContext.DisplayAlert(Title, retorno.Message, Translator["SEduCaptionOk"]);
                    return;
                }

                // Kept in a local before the fields are cleared, because it is still needed to
                // update the stored user or to sign in again.
                string novaSenha = NovaSenha;
                NovaSenha = null;
                NovaSenhaConfirmacao = null;
                await PageContext.DisplayAlert(Title, Translator["SEduMsgSenhaAlterada"], Translator["SEduCaptionOk"]);

                if (Settings.UsuarioLogado)
                {
                    var usuario = Settings.Usuario;
                    // The updated user is assigned back through the Settings.Usuario setter.
                    usuario.Senha = novaSenha;
                    Settings.Usuario = usuario;
                    await PageContext.PopAsync();
                }
                else
                {
                    // When no user is logged in, the page is closed as a modal, and the login view
                    // model then signs in with the same user code and the new password.
                    await PageContext.PopModalAsync();
                    var login = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
                    login.UsuarioLogin = new SocialLoginDTO { CodUsuario = troca.CodUsuario, Senha = novaSenha };
                    login.LoginCommand.Execute(null);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the parameters, the service or navigation ends as an alert,
                // with IsBusy cleared.
                IsBusy = false;
                await PageContext.DisplayAlert(Title, ex.Message, Translator["SEduCaptionOk"]);
            }
        }
    }
}

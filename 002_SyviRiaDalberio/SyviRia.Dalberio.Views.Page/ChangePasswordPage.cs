/*
 * Turns the login page into a password-change form by overriding its build steps. The user field
 * is disabled and greyed out. New-password and confirmation entries are appended to ContentMaster
 * right after the base password stack, and the login button gets a change-password caption. The
 * logo, welcome message and Facebook/Google login sections are overridden to add nothing.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public class ChangePasswordPage : LoginPage, IChangePasswordPage, IRMSPage
    {
        /// <summary>
        /// campo de senha nova
        /// </summary>
        public static SOLRITRAEntry TxtNovaSenha { get; set; }

        /// <summary>
        /// campo de  confirmação de senha nova
        /// </summary>
        public SOLRITRAEntry TxtConfirmaNovaSenha { get; set; }

        public ChangePasswordPage()
        {
        }

        public virtual void AddStackNovaSenha()
        {
            StackLayout stack;
            SOLRITRAEntry textSenha;
            // The helper returns the whole label-and-entry stack and hands back the entry itself
            // through the out parameter, so the page can keep a reference to the field.
            stack = DesingPage.CreateStackEntryLabel(Translator["SEduCaptionSenhaNova"], SOLRITRALabelIcons.PasswordLogin, "NovaSenha", true, out textSenha);
            // Vertical orientation lays the stack's children out top to bottom instead of side by
            // side.
            stack.Orientation = StackOrientation.Vertical;
            TxtNovaSenha = textSenha;
            ContentMaster.Children.Add(stack);
        }

        public virtual void AddStackConfirmacaoNovaSenha()
        {
            StackLayout stack;
            SOLRITRAEntry textSenha;
            stack = DesingPage.CreateStackEntryLabel(Translator["SEduCaptionSenhaNovaConfirm"], SOLRITRALabelIcons.PasswordLogin, "NovaSenhaConfirmacao", true, out textSenha);
            stack.Orientation = StackOrientation.Vertical;
            TxtConfirmaNovaSenha = textSenha;
            ContentMaster.Children.Add(stack);
        }

        public override void AddLoginEntries()
        {
            base.AddLoginEntries();
            // The user name is shown but cannot be edited on this page.
            TxtUser.IsEnabled = false;
            TxtUser.TextColor = Color.FromHex(SOLRITRAConstants.SOLRITRAColorCinza);
        }

        public override void AddStackSenha()
        {
            // The base stack is added first, so the new and confirmation fields appear below the
            // current-password field in that order.
            base.AddStackSenha();
            this.AddStackNovaSenha();
            this.AddStackConfirmacaoNovaSenha();
        }

        public override void AddStackLogin()
        {
            base.AddStackLogin();
            // Runs after the base call, so this caption replaces whatever text the base gives the
            // button.
            btnLogin.Text = Translator["SEduCaptionSenhaTrocarSenha"];
        }

        public override void AddStackLogoTop()
        {
            // no logo top
        }

        public override void AddWelcomeMessage()
        {
            // no welcome message
        }

        public override void AddStackLogoBottom()
        {
            // no logo bottom
        }

        /// <summary>
        /// Empty overrides leave out the social login sections.
        /// </summary>
        public override void AddStackLoginOnFacebook()
        {
        }

        public override void AddStackLoginOnGoogle()
        {
        }
    }
}

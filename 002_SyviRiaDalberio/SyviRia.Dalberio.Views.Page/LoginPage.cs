/*
 * Builds the login screen in code and binds every dynamic part to properties and commands of the
 * page's binding context, which it looks up by name strings. Init lays out ContentMaster from top
 * to bottom by calling the Add methods in a fixed order: logo, user and password entries, connect
 * button, Facebook and Google rows, then the welcome frame. It fills ContentBottom with the bottom
 * logo and a round button. Several pieces bind IsVisible or Padding to the GUID string through
 * converters, so that one value decides which of the entry form and the welcome frame are shown.
 * The OAuth helpers build an icon, a button and a one-row grid, and stack them in the same cell so
 * the icon sits over the button.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Images;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Images;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    /// <summary>
    /// Classe de login page
    /// </summary>    
    public class LoginPage : BaseContentPage, ILoginPage, IRMSPage
    {
        #region Propriedades

        /// <summary>
        /// Campo usado para login
        /// </summary>
        public SOLRITRAEntry TxtUser { get; set; }

        /// <summary>
        /// Campo que o usuario digita a senha
        /// </summary>
        public SOLRITRAEntry TxtSenha { get; set; }

        /// <summary>
        /// Controle de StackLayout da parte de login via Facebook.
        /// </summary>
        public StackLayout StackLoginFacebook;

        /// <summary>
        /// Controle de StackLayout da parte de login via Google.
        /// </summary>
        public StackLayout StackLoginGoogle;

        /// <summary>
        /// Botão de Login
        /// </summary>
        public SOLRITRAButton btnLogin{ get; set; }

        #endregion

        /// <summary>
        /// The constructor only sets the background binding. The controls are built later in Init,
        /// so TxtUser, TxtSenha, btnLogin and the two OAuth stacks stay null until Init runs.
        /// </summary>
        public LoginPage()
        {
            // TwoWay lets the page write its BackgroundColor back to PageBackgroundColor as well
            // as read it.
            SetBinding(BackgroundColorProperty, "PageBackgroundColor", BindingMode.TwoWay);
        }

        /// <summary>
        /// Método de inicialização da classe
        /// </summary>
        public override void Init()
        {
            // The base setup runs first. The padding and options that follow apply to
            // ContentMaster and ContentBottom, which come from BaseContentPage.
            base.Init();

            ContentBottom.Padding = new Thickness(0, 0, 0, 10);
            // Every child of ContentMaster gets 30 units of side padding, and CenterAndExpand
            // centres the whole stack vertically in its space.
            ContentMaster.Padding = new Thickness(30, 0, 30, 0);
            ContentMaster.VerticalOptions = LayoutOptions.CenterAndExpand;

            // The call order is the vertical order on screen. Each Add method appends to
            // ContentMaster, so the welcome frame ends up below the OAuth rows. AddStackLogoBottom
            // writes to ContentBottom instead.
            AddStackLogoTop();
            AddLoginEntries();
            AddWelcomeMessage();
            AddStackLogoBottom();
        }

        /// <summary>
        /// Método que adiciona as entradas de login.
        /// </summary>
        public virtual void AddLoginEntries()
        {
            // AddStackUser must run before AddStackLogin. AddStackLogin copies TxtUser.FontSize
            // onto the connect button and falls back to EduFontSizeStyle.Medium while TxtUser is
            // still null.
            AddStackUser();
            AddStackSenha();
            AddStackLogin();

            // The Facebook and Google rows follow the connect button. A subclass that overrides
            // this virtual method decides which entries appear and in what order.
            AddStackLoginOnFacebook();
            AddStackLoginOnGoogle();
        }

        /// <summary>
        /// Método responsável por adicionar a mensagem de boas vindas.
        /// </summary>
        public virtual void AddWelcomeMessage()
        {
            // A single tap on the welcome label runs QRCodeCommand, the same command that the
            // bottom QR area triggers.
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer()
            {
                NumberOfTapsRequired = 1
            };
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "QRCodeCommand");

            EduLabel eduLabelBemVindo = SOLRITRABaseControl<EduLabel>.Control;
            eduLabelBemVindo.GestureRecognizers.Add(tapGestureRecognizer);
            eduLabelBemVindo.FontSize = EduFontSizeStyle.Medium;
            // string.Format inserts the QR code icon glyph into the translated text at its {0}
            // placeholder.
            eduLabelBemVindo.Text = string.Format(Translator["SEduLabelLoginBemVindo"], SOLRITRALabelIcons.QRCode);
            eduLabelBemVindo.AutomationId = "QrCode";
            eduLabelBemVindo.SetBinding(Label.TextColorProperty, "MenuTextColor");
            // Line spacing is set per platform: 5 on iOS, 1.2 on Android and 0 on any other
            // RuntimePlatform value.
            switch (Device.RuntimePlatform)
            {
                case "iOS":
                    eduLabelBemVindo.LineSpacing = 5;
                    break;
                case "Android":
                    eduLabelBemVindo.LineSpacing = 1.2;
                    break;
                default:
                    eduLabelBemVindo.LineSpacing = 0;
                    break;
            }

            Frame frameBemvindo = DesingPage.CreateFrame();
            frameBemvindo.BorderColor = Color.Black;
            frameBemvindo.SetBinding(BackgroundColorProperty, "MenuBackGroundColor");
            frameBemvindo.Content = eduLabelBemVindo;
            frameBemvindo.CornerRadius = 10;
            // Visibility depends on whether GUID is null or empty. This converter is built with
            // true, unlike the ones on the entries and the connect button, so the frame and the
            // login form react to the same value through differently configured converters.
            frameBemvindo.SetBinding(IsVisibleProperty, "GUID", BindingMode.OneWay, new ConverterStringIsNullOrEmptyToBool(true));

            ContentMaster.Children.Add(frameBemvindo);
        }

        /// <summary>
        /// Método responsável por adicionar a parte de logo acima.
        /// </summary>
        public virtual void AddStackLogoTop()
        {
            // The top logo needs two taps to fire ConfigCommand, so a single tap on it does
            // nothing.
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer()
            {
                NumberOfTapsRequired = 2
            };

            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "ConfigCommand");

            StackLayout stackLayoutLogoTop = new StackLayout();
            stackLayoutLogoTop.VerticalOptions = LayoutOptions.EndAndExpand;
            // ConverterStringToPadding picks one of two paddings from the GUID string. Both keep
            // 15 units at the sides and differ only in the space below, 20 or 40.
            stackLayoutLogoTop.SetBinding(Layout.PaddingProperty, "GUID", BindingMode.OneWay, new ConverterStringToPadding(new Thickness(15, 0, 15, 20), 
                new Thickness(15,0,15,40)));

            Image imageLogoTop = new Image
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // LogoMarca passes through ConverterNullLogoImage before reaching Source. AspectFit
            // keeps the logo within 200 by 100 units without distortion.
            imageLogoTop.SetBinding(Image.SourceProperty, "LogoMarca", BindingMode.OneWay, new ConverterNullLogoImage());
            imageLogoTop.Aspect = Aspect.AspectFit;
            imageLogoTop.HeightRequest = 100;
            imageLogoTop.WidthRequest = 200;
            imageLogoTop.AutomationId = "GUIDTOTVS";

            // The double-tap recognizer goes on the image, not on the stack, so only taps on the
            // logo itself count.
            imageLogoTop.GestureRecognizers.Add(tapGestureRecognizer);
            stackLayoutLogoTop.Children.Add(imageLogoTop);
            ContentMaster.Children.Add(stackLayoutLogoTop);
        }

        /// <summary>
        /// Método responsável por adicionar a entrada de usuário.
        /// </summary>
        public virtual void AddStackUser()
        {
            // This is a dotted path into the binding context: the entry text binds to CodUsuario
            // of the UsuarioLogin object.
            string bindingTextUser = "UsuarioLogin.CodUsuario";

            // CreateStackEntryLabel returns the row with its caption and icon and hands back the
            // created entry through the out parameter. The flag passed here is false, against true
            // in AddStackSenha.
            var stackUser = DesingPage.CreateStackEntryLabel(Translator["SEduCaptionUsuario"], SOLRITRALabelIcons.UserLogin,
                bindingTextUser, false, out SOLRITRAEntry txtUser);
            stackUser.Orientation = StackOrientation.Horizontal;
            TxtUser = txtUser;
            txtUser.AutomationId = "LoginCodUsuario";
            // The row shows or hides from GUID with the same converter setup as the password row
            // and the connect button.
            stackUser.SetBinding(IsVisibleProperty, "GUID", BindingMode.OneWay, new ConverterStringIsNullOrEmptyToBool());

            ContentMaster.Children.Add(stackUser);
        }

        /// <summary>
        /// Método responsável por criar a parte de senha
        /// </summary>
        public virtual void AddStackSenha()
        {
            string bindingTextSenha = "UsuarioLogin.Senha";

            // This uses the same builder as the user row, but passes true as the flag and binds to
            // the Senha path of UsuarioLogin.
            var stackSenha = DesingPage.CreateStackEntryLabel(Translator["SEduCaptionSenha"], SOLRITRALabelIcons.PasswordLogin,
                bindingTextSenha, true, out SOLRITRAEntry txtSenha);
            stackSenha.Orientation = StackOrientation.Horizontal;
            TxtSenha = txtSenha;
            txtSenha.AutomationId = "Senha";
            stackSenha.SetBinding(IsVisibleProperty, "GUID", BindingMode.OneWay, new ConverterStringIsNullOrEmptyToBool());

            ContentMaster.Children.Add(stackSenha);
        }

        /// <summary>
        /// Método responsável por criar a parte de login
        /// </summary>
        public virtual void AddStackLogin()
        {
            // The 30-unit top padding separates the connect button from the password row.
            StackLayout stackLogin = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                Padding = new Thickness(0, 30, 0, 0)
            };
            stackLogin.SetBinding(IsVisibleProperty, "GUID", BindingMode.OneWay, new ConverterStringIsNullOrEmptyToBool());

            btnLogin = SOLRITRABaseControl<SOLRITRAButton>.Control;
            btnLogin.Text = Translator["SEduCaptionConectar"];
            btnLogin.BorderWidth = 1;
            btnLogin.CornerRadius = 10;
            // The button matches the entry font when AddStackUser has already run; otherwise it
            // uses Medium.
            btnLogin.FontSize = TxtUser != null ? TxtUser.FontSize : EduFontSizeStyle.Medium;
            btnLogin.SetBinding(Button.CommandProperty, "LoginCommand");
            btnLogin.AutomationId = "Conectar";

            stackLogin.Children.Add(btnLogin);

            // The button takes the menu colours: background from MenuBackGroundColor, and border
            // and text from MenuTextColor, all TwoWay.
            btnLogin.SetBinding(BackgroundColorProperty, "MenuBackGroundColor", BindingMode.TwoWay);
            btnLogin.SetBinding(Button.BorderColorProperty, "MenuTextColor", BindingMode.TwoWay);
            btnLogin.SetBinding(Button.TextColorProperty, "MenuTextColor", BindingMode.TwoWay);

            ContentMaster.Children.Add(stackLogin);
        }

        /// <summary>
        /// Método responsável por adicionar o stuff de baixo
        /// </summary>
        public virtual void AddStackLogoBottom()
        {
            // EndAndExpand pushes this stack toward the end of the available space, with 20 units
            // below it.
            StackLayout stackLayoutLogoBottom = new StackLayout();
            stackLayoutLogoBottom.VerticalOptions = LayoutOptions.EndAndExpand;
            stackLayoutLogoBottom.Padding = new Thickness(0, 0, 0, 20);

            Image imageLogoValrelinBottom = SOLRITRAImages.LogoVALRELIN;
            imageLogoValrelinBottom.HeightRequest = imageLogoValrelinBottom.WidthRequest = 15;
            imageLogoValrelinBottom.Aspect = Aspect.AspectFit;

            EduLabel qrCodeText = new EduLabel() { IconText = SOLRITRALabelIcons.QRCode, HorizontalOptions = LayoutOptions.CenterAndExpand };
            qrCodeText.SetBinding(Label.TextColorProperty, "TextColorPrimary");

            stackLayoutLogoBottom.Children.Add(qrCodeText);
            stackLayoutLogoBottom.Children.Add(imageLogoValrelinBottom);

            // The recognizer is attached to the whole stack, so a tap on either the QR icon or the
            // logo runs QRCodeCommand.
            var tapGestureLogQRCode = new TapGestureRecognizer();
            tapGestureLogQRCode.NumberOfTapsRequired = 1;
            tapGestureLogQRCode.SetBinding(TapGestureRecognizer.CommandProperty, "QRCodeCommand");

            stackLayoutLogoBottom.GestureRecognizers.Add(tapGestureLogQRCode);

            // This round icon button sits on the right. It runs MeusGuidsCommand and follows
            // ShowBotaoMeusGuids for its visibility.
            SOLRITRAButton btnPagamentoAutomatico = SOLRITRABaseControl<SOLRITRAButton>.Control;
            btnPagamentoAutomatico.FontFamily = SOLRITRAFont.DefaultIconFontFamily;
            btnPagamentoAutomatico.Text = SOLRITRALabelIcons.PagamentoAutomatico;
            btnPagamentoAutomatico.TextColor = Color.FromHex("#C0C0C0");
            btnPagamentoAutomatico.BackgroundColor = Color.FromHex("#32578D");
            btnPagamentoAutomatico.HorizontalOptions = LayoutOptions.End;
            btnPagamentoAutomatico.VerticalOptions = LayoutOptions.StartAndExpand;
            btnPagamentoAutomatico.SetBinding(Button.CommandProperty,"MeusGuidsCommand");
            btnPagamentoAutomatico.SetBinding(IsVisibleProperty, "ShowBotaoMeusGuids");
            btnPagamentoAutomatico.AutomationId = "btnMeusGuids";

            // Phones get a 44-unit button with radius 22, and other idioms a 60-unit button with
            // radius 30. In both cases the radius is half the size, so the button is a circle. The
            // -20 top margin outside phones lifts the button by 20 units.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                btnPagamentoAutomatico.FontSize = 18;
                btnPagamentoAutomatico.CornerRadius = 22;
                btnPagamentoAutomatico.HeightRequest = 44;
                btnPagamentoAutomatico.WidthRequest = 44;
                btnPagamentoAutomatico.Margin = new Thickness(0, 0, 10, 5);
            }
            else
            {
                btnPagamentoAutomatico.FontSize = 30;
                btnPagamentoAutomatico.CornerRadius = 30;
                btnPagamentoAutomatico.HeightRequest = 60;
                btnPagamentoAutomatico.WidthRequest = 60;
                btnPagamentoAutomatico.Margin = new Thickness(0, -20, 15, 5);
            }

            // The grid has one auto-height row and no spacing. Both children go into cell 0,0, so
            // the button overlays the logo stack. The button is added later, so it is drawn on
            // top, and HorizontalOptions End keeps it on the right.
            Grid grid = new Grid { Margin = 0, Padding = 0, RowSpacing = 0, ColumnSpacing = 0 };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.Children.Add(stackLayoutLogoBottom, 0, 0);
            grid.Children.Add(btnPagamentoAutomatico, 0, 0);

            ContentBottom.Children.Add(grid);
        }

        /// <summary>
        /// This returns false without calling the base implementation, so the page reports the back
        /// press as not handled.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }

        /// <summary>
        /// Método que retorna o controle de imagem do OAuth
        /// </summary>
        /// <param name="imgByte">Vetor de bytes da imagem</param>
        /// <param name="visibleName">Nome da visibilidade</param>
        /// <returns></returns>
        Image GetImageOAuth(byte[] imgByte, string visibleName)
        {
            // The image source is a factory: each load opens a new MemoryStream over imgByte, so
            // the same bytes can be read again.
            Image iconOAuth = null;
            using (var eduImages = new EduImages())
            {
                iconOAuth = new Image
                {
                    Source = ImageSource.FromStream(() => new System.IO.MemoryStream(imgByte)),
                    HeightRequest = 15,
                    WidthRequest = 15,
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(20, 0, 0, 0)
                };
            }
            iconOAuth.SetBinding(VisualElement.IsVisibleProperty, visibleName);

            return iconOAuth;
        }

        /// <summary>
        /// Método que retorna o controle de botão do OAuth.
        /// </summary>
        /// <param name="text">Texto do botão</param>
        /// <param name="commandName">Nome do comando do binding</param>
        /// <param name="visibleName">Nome da visibilidade</param>
        /// <returns></returns>
        SOLRITRAButton GetButtonOAuth(string text, string commandName, string visibleName)
        {
            // Both OAuth buttons share this look: border 1, radius 10, filling the width. The
            // caller sets the colours.
            SOLRITRAButton btnLoginOAuth = SOLRITRABaseControl<SOLRITRAButton>.Control;
            btnLoginOAuth.BorderWidth = 1;
            btnLoginOAuth.CornerRadius = 10;
            btnLoginOAuth.Text = text;
            btnLoginOAuth.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnLoginOAuth.SetBinding(Button.CommandProperty, commandName);
            // Unlike the icon and the grid, the button's visibility goes through
            // ConverterStringIsNullOrEmptyToBool, because both callers pass GUID here rather than
            // a visibility flag.
            btnLoginOAuth.SetBinding(VisualElement.IsVisibleProperty, visibleName, BindingMode.OneWay, new ConverterStringIsNullOrEmptyToBool());

            return btnLoginOAuth;
        }

        /// <summary>
        /// Método que retorna um grid para definir a imagem sobre o botão de login.
        /// </summary>
        /// <param name="visibleName">Nome da visibilidade</param>
        /// <returns></returns>
        Grid GetGridOAuth(string visibleName)
        {
            // The grid has a single auto row with no spacing or margin, so children placed at 0,0
            // overlap exactly.
            Grid gridButtonLoginOAuth = new Grid { RowSpacing = 0, ColumnSpacing = 0, Margin = 0, RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Auto } } };
            gridButtonLoginOAuth.SetBinding(VisualElement.IsVisibleProperty, visibleName);

            return gridButtonLoginOAuth;
        }

        /// <summary>
        /// Método responsável por adicionar a parte de login com o Facebook.
        /// </summary>
        public virtual void AddStackLoginOnFacebook()
        {
            // The stack is stored in the public StackLoginFacebook field, which stays null until
            // this method runs.
            StackLoginFacebook = new StackLayout { VerticalOptions = LayoutOptions.StartAndExpand };

            Image iconFacebook = null;
            using (var eduImages = new EduImages())
                iconFacebook = GetImageOAuth(eduImages.IconFacebook(), "LoginOnFacebookButtonVisible");

            iconFacebook.SetBinding(IsVisibleProperty, "LoginOnFacebookButtonVisible");

            // The button shows or hides from GUID, while its stack and grid follow
            // LoginOnFacebookButtonVisible. A hidden parent hides its children, so the button
            // appears only when both allow it.
            SOLRITRAButton btnLoginFacebook = GetButtonOAuth(Translator["SEduCaptionLoginFacebook"], "LoginOnFacebookCommand", "GUID");
            btnLoginFacebook.BackgroundColor = Color.White;

            btnLoginFacebook.BorderColor = btnLoginFacebook.TextColor = Color.FromHex("#3F51B5");

            StackLoginFacebook.Children.Add(btnLoginFacebook);
            StackLoginFacebook.SetBinding(IsVisibleProperty, "LoginOnFacebookButtonVisible");

            // The stack is added before the icon, so the 15-unit icon is drawn over the left part
            // of the button, 20 units in.
            Grid gridButtonLoginFacebook = GetGridOAuth("LoginOnFacebookButtonVisible");
            gridButtonLoginFacebook.Children.Add(StackLoginFacebook, 0, 0);
            gridButtonLoginFacebook.Children.Add(iconFacebook, 0, 0);

            ContentMaster.Children.Add(gridButtonLoginFacebook);
        }

        /// <summary>
        /// Método responsável por adicionar a parte de login com o Google.
        /// </summary>
        public virtual void AddStackLoginOnGoogle()
        {
            // This repeats the Facebook structure with the Google icon, caption, command and
            // LoginOnGoogleButtonVisible, and stores the stack in StackLoginGoogle.
            StackLoginGoogle = new StackLayout { VerticalOptions = LayoutOptions.StartAndExpand };

            Image iconGoogle = null;
            using (var eduImages = new EduImages())
                iconGoogle = GetImageOAuth(eduImages.IconGoogle(), "LoginOnGoogleButtonVisible");

            iconGoogle.SetBinding(IsVisibleProperty, "LoginOnGoogleButtonVisible");

            SOLRITRAButton btnLoginGoogle = GetButtonOAuth(Translator["SEduCaptionBtnLoginGoogle"], "LoginOnGoogleCommand", "GUID");
            btnLoginGoogle.BackgroundColor = Color.White;

            // The border and text share the SOLRITRAColorCinza colour on a white background.
            btnLoginGoogle.BorderColor = btnLoginGoogle.TextColor = Color.FromHex(SOLRITRAConstants.SOLRITRAColorCinza);

            StackLoginGoogle.Children.Add(btnLoginGoogle);
            StackLoginGoogle.SetBinding(IsVisibleProperty, "LoginOnGoogleButtonVisible");

            Grid gridButtonLoginGoogle = GetGridOAuth("LoginOnGoogleButtonVisible");
            gridButtonLoginGoogle.Children.Add(StackLoginGoogle, 0, 0);
            gridButtonLoginGoogle.Children.Add(iconGoogle, 0, 0);

            // This row is the last of the login entries; Init then appends the welcome frame below
            // it through AddWelcomeMessage.
            ContentMaster.Children.Add(gridButtonLoginGoogle);
        }
    }
}

/*
 * Builds a chat-style conversation screen whose controls are bound to
 * IMsgPessoalConversaViewModel: a subject header, a loading indicator, a message list, and a
 * bottom bar that switches between a message composer and a row of action buttons. Init creates
 * three stacked content areas and fills them in order: header, indicator, list, bottom bar. The
 * bottom bar's controls are created once in AddBottomBar and then arranged by a platform-specific
 * method. On iOS the composer sits in a RelativeLayout whose height the page recalculates as text
 * changes; other platforms use a Grid. The page subscribes to the view model's PositionLstItens
 * event while building the list and unsubscribes in OnDisappearing.
 */
using System;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using SOLRITRAButton = SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton;
using SOLRITRAEntry = SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAEntry;

namespace SyviRia.Dalberio.Views.Page
{
    public class MsgPessoalConversaPage : BaseContentPage, IMsgPessoalConversaPage
    {
        #region Properties

        /// <summary>
        /// Kept as a field so PositionToList can scroll it when the view model raises
        /// PositionLstItens.
        /// </summary>
        EduListView _eduListView;
        SOLRITRAButton btnEnviarMsg;
        SOLRITRAButton imgLabelAttachment;
        SOLRITRAButton imgLabelCamera;
        /// <summary>
        /// One editor instance shared by both bottom-bar layouts. AddBottomBar configures it, then
        /// the Android or iOS method places it.
        /// </summary>
        private SOLRITRAEditor novaMsgEditor = SOLRITRAEditor.Control;
        /// <summary>
        /// Height requested for the iOS composer container when the text is empty, is the
        /// placeholder, or fits on one line.
        /// </summary>
        readonly double DefaultLineHeight = 52;
        /// <summary>
        /// Created only by AddBottomBar_IOS. The editor's TextChanged handler resizes it, so it
        /// stays null on other platforms.
        /// </summary>
        RelativeLayout relativeLayout;
        /// <summary>
        /// Bottom-bar grid shared by AddBottomBar and the platform methods. Its column layout
        /// depends on the attachment permission.
        /// </summary>
        Grid grid;
        /// <summary>
        /// Expression-bodied, so every read asks the dependency container again instead of using a
        /// cached value.
        /// </summary>
        protected virtual IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
        /// <summary>
        /// Resolved from the container on every access, like Theme. The bindings below refer to its
        /// property names through nameof.
        /// </summary>
        protected virtual IMsgPessoalConversaViewModel ViewModel => SOLRITRADependencyResolver.Container.GetService<IMsgPessoalConversaViewModel>();
        /// <summary>
        /// Row of action buttons shown in place of the composer. Both platform layouts place it
        /// across every grid column.
        /// </summary>
        StackLayout stack = null;
        #endregion

        #region Constructor

        public MsgPessoalConversaPage()
        {
        }

        protected override void OnDisappearing()
        {
            // Calls the base implementation first, then detaches the scroll handler so the view
            // model no longer calls into this page.
            base.OnDisappearing();
            if (ViewModel != null)
            {
                ViewModel.PositionLstItens -= PositionToList;
            }
        }
        #endregion

        #region Overriden Methods
        /// <summary>
        /// Init this instance.
        /// </summary>
        public override void Init()
        {

            // The three sections are recreated here, so Init must run before any Add* method uses
            // them.
            ContentHeader = new StackLayout();
            ContentMaster = new StackLayout();
            ContentBottom = new StackLayout();

            // Only the middle section expands, so the list takes the space that the header and
            // bottom bar leave.
            ContentMaster.VerticalOptions = LayoutOptions.FillAndExpand;

            Content = new StackLayout
            {
                Spacing = 0,
                Children = {new StackLayout
  {
      VerticalOptions = LayoutOptions.FillAndExpand,
      Children = {ContentHeader,
      ContentMaster, ContentBottom}
  }},
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // Header and bottom bar can each be hidden through the view model without rebuilding
            // the page.
            ContentHeader.SetBinding(IsVisibleProperty, nameof(ViewModel.HeaderBarVisible), BindingMode.OneWay);
            ContentBottom.SetBinding(IsVisibleProperty, nameof(ViewModel.BottomBarVisible), BindingMode.OneWay);

            ContentBottom.Margin = new Thickness(10, 0, 10, 5);

            // The order matters: the indicator is added to ContentMaster before the list, so it
            // renders above it.
            AddHeader();
            AddIndicator();
            AddListView();
            AddBottomBar();
        }

        /// <summary>
        /// Builds the subject area. A read-only label and an editable entry both bind to Assunto,
        /// and IsNovoComunicado decides which one is shown. When it is true, the entry and the
        /// recipients icon appear and the label is hidden.
        /// </summary>
        public virtual void AddHeader()
        {
            SOLRITRALabel lblAssuntoHeader = SOLRITRALabel.Control;
            lblAssuntoHeader.FontSize = EduFontSizeStyle.Medium;
            lblAssuntoHeader.FontAttributes = FontAttributes.Bold;
            lblAssuntoHeader.HorizontalOptions = LayoutOptions.StartAndExpand;
            lblAssuntoHeader.HorizontalTextAlignment = TextAlignment.Start;
            lblAssuntoHeader.SetBinding(Label.TextProperty, nameof(IMsgPessoalConversaViewModel.Assunto));
            lblAssuntoHeader.Margin = new Thickness(10, 0, 0, 0);
            lblAssuntoHeader.TextColor = Color.FromHex(Theme.TextColorPrimary);
            // The inverse converter hides the label exactly when the entry below becomes visible.
            lblAssuntoHeader.SetBinding(IsVisibleProperty, nameof(IMsgPessoalConversaViewModel.IsNovoComunicado), BindingMode.OneWay, new InverseBooleanConverter());

            SOLRITRAEntry txtAssunto = SOLRITRAEntry.Control;
            txtAssunto.IsPassword = false;
            txtAssunto.Keyboard = Keyboard.Text;
            // Limits a subject to 100 characters.
            txtAssunto.MaxLength = 100;
            txtAssunto.Placeholder = Translator["SEduConversaPlaceHolderDigiteAssunto"];
            txtAssunto.HorizontalOptions = LayoutOptions.FillAndExpand;
            txtAssunto.VerticalOptions = LayoutOptions.CenterAndExpand;
            txtAssunto.SetBinding(Entry.TextProperty, nameof(IMsgPessoalConversaViewModel.Assunto));
            txtAssunto.SetBinding(Entry.TextColorProperty, nameof(IMsgPessoalConversaViewModel.TextColorPrimary));
            txtAssunto.SetBinding(Entry.PlaceholderColorProperty, nameof(IMsgPessoalConversaViewModel.DividerBottomColor));
            txtAssunto.SetBinding(IsVisibleProperty, nameof(IMsgPessoalConversaViewModel.IsNovoComunicado), BindingMode.OneWay);
            // The entry background follows the page background colour. The converter turns the
            // bound value into a Color.
            txtAssunto.SetBinding(BackgroundColorProperty, nameof(IMsgPessoalConversaViewModel.PageBackgroundColor), BindingMode.OneWay, new ConverterBackgroundStringColor());
            txtAssunto.FontSize = EduFontSizeStyle.Medium;
            txtAssunto.Margin = new Thickness(5, 0, 0, 0);

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Children = { lblAssuntoHeader, txtAssunto }
            };


            SOLRITRALabelIcon lblNumPessoas = SOLRITRALabelIcon.Control;
            lblNumPessoas.FontSize = EduFontSizeStyle.Large;
            lblNumPessoas.HorizontalOptions = LayoutOptions.EndAndExpand;
            lblNumPessoas.VerticalOptions = LayoutOptions.CenterAndExpand;
            lblNumPessoas.HorizontalTextAlignment = TextAlignment.End;
            lblNumPessoas.SetBinding(Entry.TextColorProperty, nameof(ViewModel.MenuBackGroundColor));
            // Icon-font glyph rendered as text. Tapping it runs DestinatarioCommand.
            lblNumPessoas.Text = SOLRITRALabelIcons.Users;
            lblNumPessoas.Margin = new Thickness(0, 0, 5, 0);
            TapGestureRecognizer gestureRecognizerDestinatario = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            gestureRecognizerDestinatario.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ViewModel.DestinatarioCommand));
            lblNumPessoas.GestureRecognizers.Add(gestureRecognizerDestinatario);
            lblNumPessoas.SetBinding(IsVisibleProperty, nameof(ViewModel.IsNovoComunicado));

            // Two columns: the subject stack takes the flexible 2* width and the icon gets a fixed
            // 40 units. For example, on a 360-unit-wide header the subject gets 320.
            Grid gridHeader = DesingPage.NewGrid(
                heightRows: new GridLength[] { GridLength.Auto },
                widthColumns: new GridLength[] { new GridLength(2, GridUnitType.Star), new GridLength(40) });

            DesingPage.SetViewInGrid(gridHeader, layout, 0, 0);
            DesingPage.SetViewInGrid(gridHeader, lblNumPessoas, 0, 1);

            ContentHeader.Orientation = StackOrientation.Vertical;
            ContentHeader.HorizontalOptions = LayoutOptions.FillAndExpand;
            ContentHeader.Margin = new Thickness(10, 5, 5, 5);
            ContentHeader.Children.Add(gridHeader);
        }

        /// <summary>
        /// Spinner that is always running. It is shown only while IsLoadingMsgPessoal is true.
        /// </summary>
        public virtual void AddIndicator()
        {
            ActivityIndicator indicator = new ActivityIndicator
            {
                IsRunning = true
            };
            indicator.SetBinding(IsVisibleProperty, nameof(ViewModel.IsLoadingMsgPessoal));



            ContentMaster.Children.Add(indicator);
        }

        /// <summary>
        /// Creates the message list. A template selector picks each row's look, and pull-to-refresh
        /// calls RefreshCommand.
        /// </summary>
        public virtual void AddListView()
        {
            DataTemplateSelector dataTemplate = new MsgPessoalConversaDataTemplateSelector();
            _eduListView = new EduListView(dataTemplate, true)
            {
                IsPullToRefreshEnabled = true,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            _eduListView.SetBinding(EduListView.ItemsSourceProperty, nameof(ViewModel.LstItens), mode: BindingMode.OneWay);
            _eduListView.SetBinding(ListView.RefreshCommandProperty, nameof(ViewModel.RefreshCommand), mode: BindingMode.OneWay);
            var lblLoadingMore = new ActivityIndicator
            {
                IsRunning = true,
                IsVisible = true,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            lblLoadingMore.SetBinding(ActivityIndicator.ColorProperty, nameof(ViewModel.TextColorPrimary));
            lblLoadingMore.SetBinding(IsVisibleProperty, nameof(ViewModel.LoadMoreExecuting));
            // The footer spinner shows at the end of the list while LoadMoreExecuting is true.
            _eduListView.Footer = (lblLoadingMore);


            // On Android only, a tap is forwarded to LongClickedItem while the view model reports
            // IsItemSelected. Then the selection is cleared on every platform.
            _eduListView.ItemSelected += (o, e) => {
                if (Device.RuntimePlatform == "Android")
                {
                    var item = e?.SelectedItem as IMsgPessoalConversaItem;
                    // Clearing SelectedItem below raises ItemSelected again with a null item. This
                    // check makes that second call do nothing.
                    if (e?.SelectedItem != null)
                    {
                        if (ViewModel.IsItemSelected)
                        {
                            ViewModel.LongClickedItem(item);
                        }
                    }
                }
                // Clears the selection so that tapping the same row again raises the event again.
                _eduListView.SelectedItem = null;
            };

            // LongClicked carries plain EventArgs. Only ItemTappedEventArgs whose item is an
            // IMsgPessoalConversaItem reach the view model. Anything else is ignored.
            _eduListView.LongClicked += (object sender, EventArgs e) => {
                var itemTappedEventArgs = e as ItemTappedEventArgs;
                if (itemTappedEventArgs != null)
                {
                    var item = itemTappedEventArgs.Item as IMsgPessoalConversaItem;
                    if (item != null)
                    {
                        ViewModel.LongClickedItem(item);
                    }
                }
            };


            // The event is paired with the unsubscription in OnDisappearing.
            if (ViewModel != null)
                ViewModel.PositionLstItens += PositionToList;

            _eduListView.AutomationId = "Conversas";
            ContentMaster.Children.Add(_eduListView);
        }

        /// <summary>
        /// The view model passes the item to show as the event sender. The list scrolls so that
        /// item sits at the bottom, with no animation. Any other sender is ignored.
        /// </summary>
        private void PositionToList(object sender, EventArgs e)
        {
            var item = sender as IMsgPessoalConversaItem;

            if (item != null)
                _eduListView.ScrollTo(item, ScrollToPosition.End, false);
        }

        /// <summary>
        /// Creates every bottom-bar control and the grid columns. It then hands placement to the
        /// platform method, which receives the permission flag so both methods agree on the column
        /// count.
        /// </summary>
        public virtual void AddBottomBar()
        {
            grid = new Grid
            {
                ColumnSpacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            // A missing view model counts as no permission, which gives the two-column layout.
            var isPermissionMsgPessoalAttachment = ViewModel != null ? ViewModel.IsPermissionMsgPessoalAttachment() : false;
            // With permission the stars add up to 10: 7.4 for the editor and 1.3 each for
            // attachment and send. With ColumnSpacing 0 on a 400-unit grid, that is 296, 52 and
            // 52.
            if (isPermissionMsgPessoalAttachment)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(7.4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.3, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.3, GridUnitType.Star) });
            }
            else
            {
                // Without permission the editor gets 8.7 of 10 stars and send gets 1.3. On a
                // 400-unit grid that is 348 and 52.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8.7, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.3, GridUnitType.Star)});
            }


            novaMsgEditor.Keyboard = Keyboard.Text;
            // A message can have at most 3000 characters.
            novaMsgEditor.MaxLength = 3000;
            novaMsgEditor.Placeholder = Translator["SEduConversaPlaceHolderDigiteSuaMensagem"];
            novaMsgEditor.HorizontalOptions = LayoutOptions.FillAndExpand;
            novaMsgEditor.VerticalOptions = LayoutOptions.FillAndExpand;
            // TwoWay, so typed text flows into NovaMensagem and the view model can also set or
            // clear the editor.
            novaMsgEditor.SetBinding(Editor.TextProperty, nameof(ViewModel.NovaMensagem), BindingMode.TwoWay);
            novaMsgEditor.SetBinding(Editor.TextColorProperty, nameof(ViewModel.TextColorPrimary));
            novaMsgEditor.SetBinding(SOLRITRAEditor.PlaceholderColorProperty, nameof(IMsgPessoalConversaViewModel.DividerBottomColor));
            // The editor, send button and iOS container all follow IsEnviarMensagem. The action
            // row uses the inverse, so they take turns in the same space.
            novaMsgEditor.SetBinding(IsVisibleProperty, nameof(ViewModel.IsEnviarMensagem), BindingMode.OneWay);


            novaMsgEditor.FontSize = EduFontSizeStyle.Medium;

            novaMsgEditor.AutomationId = "MsgEditor";

            btnEnviarMsg = new SOLRITRAButton(SOLRITRAFont.DefaultIconFontFamily)
            {
                BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor),
                BorderColor = Color.FromHex(Theme.MenuTextColor),
                TextColor = Color.FromHex(Theme.MenuTextColor),
                Text = SOLRITRALabelIcons.SendMessage,
                BorderWidth = 1,
                FontSize = EduFontSizeStyle.Large,
                CornerRadius = 10,

            };
            btnEnviarMsg.SetBinding(Button.CommandProperty, nameof(ViewModel.EnviarMensagemCommand));
            btnEnviarMsg.SetBinding(IsVisibleProperty, nameof(ViewModel.IsEnviarMensagem), BindingMode.OneWay);
            btnEnviarMsg.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnEnviarMsg.VerticalOptions = LayoutOptions.EndAndExpand;
            btnEnviarMsg.AutomationId = "EnviarMsg";
            // The send button requests 80 units on Android and 50 elsewhere. The iOS layout below
            // places it 50 units from the right edge.
            btnEnviarMsg.WidthRequest = Device.RuntimePlatform is "Android" ? 80 : 50;



            imgLabelAttachment = new SOLRITRAButton(SOLRITRAFont.DefaultIconFontFamily)
            {
                BorderWidth = 0,
                Text = SOLRITRALabelIcons.Attachment,
            };

            // The attachment icon colour is bound to the view model, unlike the camera icon, which
            // is fixed from the theme.
            imgLabelAttachment.SetBinding(Button.TextColorProperty, nameof(ViewModel.MenuBackGroundColorCheck), BindingMode.OneWay);
            imgLabelAttachment.HorizontalOptions = LayoutOptions.FillAndExpand;
            imgLabelAttachment.VerticalOptions = LayoutOptions.EndAndExpand;
            imgLabelAttachment.BackgroundColor = Color.Transparent;
            imgLabelAttachment.FontSize = EduFontSizeStyle.Large;

            imgLabelAttachment.SetBinding(Button.CommandProperty, nameof(ViewModel.AttachmentConversaCommand), BindingMode.OneWay);

            imgLabelCamera = new SOLRITRAButton(SOLRITRAFont.DefaultIconFontFamily)
            {
                BorderWidth = 0,
                Text = SOLRITRALabelIcons.Camera,

            };

            imgLabelCamera.TextColor = Color.FromHex(Theme.MenuTextColor);
            imgLabelCamera.HorizontalOptions = LayoutOptions.CenterAndExpand;
            imgLabelCamera.VerticalOptions = LayoutOptions.CenterAndExpand;
            imgLabelCamera.BackgroundColor = Color.Transparent;
            imgLabelCamera.FontSize = EduFontSizeStyle.Large;
            imgLabelCamera.SetBinding(Button.CommandProperty, nameof(ViewModel.CameraConversaCommand), BindingMode.OneWay);




            // Cancel and Delete are both visible only while Excluding is true. They run
            // CancelarCommand and ExcluirCommand.
            SOLRITRAButton btn_CancelarExclusao = SOLRITRAButton.Control;
            btn_CancelarExclusao.BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor);
            btn_CancelarExclusao.BorderColor = Color.FromHex(Theme.MenuTextColor);
            btn_CancelarExclusao.TextColor = Color.FromHex(Theme.MenuTextColor);
            btn_CancelarExclusao.Text = Translator["SEduCaptionCancelar"];
            btn_CancelarExclusao.BorderWidth = 1;
            btn_CancelarExclusao.FontSize = EduFontSizeStyle.Medium;
            btn_CancelarExclusao.CornerRadius = 10;
            btn_CancelarExclusao.HorizontalOptions = LayoutOptions.FillAndExpand;
            btn_CancelarExclusao.VerticalOptions = LayoutOptions.Center;
            btn_CancelarExclusao.SetBinding(Button.CommandProperty, nameof(ViewModel.CancelarCommand));
            btn_CancelarExclusao.SetBinding(IsVisibleProperty, nameof(ViewModel.Excluding), BindingMode.OneWay);

            SOLRITRAButton btn_Excluir = SOLRITRAButton.Control;
            btn_Excluir.BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor);
            btn_Excluir.BorderColor = Color.FromHex(Theme.MenuTextColor);
            btn_Excluir.TextColor = Color.FromHex(Theme.MenuTextColor);
            btn_Excluir.Text = Translator["SEduCaptionExcluir"];
            btn_Excluir.BorderWidth = 1;
            btn_Excluir.FontSize = EduFontSizeStyle.Medium;
            btn_Excluir.CornerRadius = 10;
            btn_Excluir.HorizontalOptions = LayoutOptions.FillAndExpand;
            btn_Excluir.VerticalOptions = LayoutOptions.Center;
            btn_Excluir.SetBinding(Button.CommandProperty, nameof(ViewModel.ExcluirCommand));
            btn_Excluir.SetBinding(IsVisibleProperty, nameof(ViewModel.Excluding), BindingMode.OneWay);

            // Shown only when IsNovoComunicadoMesmoAssunto is true. It runs NovoComunicadoCommand.
            SOLRITRAButton btn_NovoComunicado = SOLRITRAButton.Control;
            btn_NovoComunicado.BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor);
            btn_NovoComunicado.BorderColor = Color.FromHex(Theme.MenuTextColor);
            btn_NovoComunicado.TextColor = Color.FromHex(Theme.MenuTextColor);
            btn_NovoComunicado.Text = Translator["SEduLabelNovoComunicado"];
            btn_NovoComunicado.BorderWidth = 1;
            btn_NovoComunicado.FontSize = EduFontSizeStyle.Medium;
            btn_NovoComunicado.CornerRadius = 10;
            btn_NovoComunicado.HorizontalOptions = LayoutOptions.FillAndExpand;
            btn_NovoComunicado.VerticalOptions = LayoutOptions.Center;
            btn_NovoComunicado.SetBinding(Button.CommandProperty, nameof(ViewModel.NovoComunicadoCommand));
            btn_NovoComunicado.SetBinding(IsVisibleProperty, nameof(ViewModel.IsNovoComunicadoMesmoAssunto), BindingMode.OneWay);

            // Shown only when IsCopiarConversa is true. It runs CopiarConversaCommand.
            SOLRITRAButton btn_Copiar = SOLRITRAButton.Control;
            btn_Copiar.BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor);
            btn_Copiar.BorderColor = Color.FromHex(Theme.MenuTextColor);
            btn_Copiar.TextColor = Color.FromHex(Theme.MenuTextColor);
            btn_Copiar.Text = Translator["SEduCaptionCopiar"];
            btn_Copiar.BorderWidth = 1;
            btn_Copiar.FontSize = EduFontSizeStyle.Medium;
            btn_Copiar.CornerRadius = 10;
            btn_Copiar.HorizontalOptions = LayoutOptions.FillAndExpand;
            btn_Copiar.VerticalOptions = LayoutOptions.Center;
            btn_Copiar.SetBinding(Button.CommandProperty, nameof(ViewModel.CopiarConversaCommand));
            btn_Copiar.SetBinding(IsVisibleProperty, nameof(ViewModel.IsCopiarConversa), BindingMode.OneWay);

            // Buttons are laid out left to right in this order: Cancel, Copy, New message, Delete.
            // Hidden buttons take no space in the StackLayout.
            stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { btn_CancelarExclusao, btn_Copiar, btn_NovoComunicado, btn_Excluir },
                Spacing = 8,
                Margin = 0
            };


            stack.SetBinding(IsVisibleProperty, nameof(ViewModel.IsEnviarMensagem), BindingMode.OneWay, new InverseBooleanConverter());

            // iOS gets the RelativeLayout composer. Android and every other platform value use the
            // grid version.
            switch (Device.RuntimePlatform)
            {
                case "iOS":
                    AddBottomBar_IOS(isPermissionMsgPessoalAttachment);
                    break;
                case "Android":
                    AddBottomBar_Android(isPermissionMsgPessoalAttachment);
                    break;
                default:
                    AddBottomBar_Android(isPermissionMsgPessoalAttachment);
                    break;
            }
        }

        /// <summary>
        /// Puts the editor and buttons in row 0 of the grid and overlays the action row across all
        /// columns of that same cell. Visibility bindings decide which of them is seen.
        /// </summary>
        private void AddBottomBar_Android(bool isPermissionMsgPessoalAttachment)
        {
            // Lets the editor grow with its text on this path. iOS sizes its container by hand
            // instead.
            novaMsgEditor.AutoSize = EditorAutoSizeOption.TextChanges;
            if (isPermissionMsgPessoalAttachment)
            {
                grid.Children.Add(novaMsgEditor, 0, 0);
                grid.Children.Add(imgLabelAttachment, 1, 0);
                grid.Children.Add(btnEnviarMsg, 2, 0);
                // Left 0, right 3 spans columns 0 to 2 of row 0, covering the full width.
                grid.Children.Add(stack, 0, 3, 0, 1);

            }
            else
            {
                grid.Children.Add(novaMsgEditor, 0, 0);
                grid.Children.Add(btnEnviarMsg, 1, 0);
                // Left 0, right 2 spans both columns of the two-column layout.
                grid.Children.Add(stack, 0, 2, 0, 1);
            }

            ContentBottom.Children.Add(grid);
        }

        /// <summary>
        /// Here the grid holds only the action row. The editor and buttons go into a separate
        /// RelativeLayout below it, and its height follows the number of text lines.
        /// </summary>
        private void AddBottomBar_IOS(bool isPermissionMsgPessoalAttachment)
        {
            // Height is line height times line count plus 10, capped at one sixth of the main page
            // height. For example, a line height of 20 and 3 lines give 70, below a 600/6 = 100
            // cap. Eight lines give 170, which is capped to 100.
            novaMsgEditor.TextChanged += (s, e) =>
            {
                var newTextValue = e.NewTextValue;
                // An empty value, the placeholder text, or a single line resets the container to
                // DefaultLineHeight.
                if (string.IsNullOrWhiteSpace(newTextValue) || newTextValue == Translator["SEduConversaPlaceHolderDigiteSuaMensagem"] || novaMsgEditor.NumberOfLines <= 1)
                {
                    relativeLayout.HeightRequest = DefaultLineHeight;
                    return;
                }

                var lineHeight = novaMsgEditor.LineHeight * novaMsgEditor.NumberOfLines + 10;
                var heightMainPage = Application.Current.MainPage.Height / 6;
                relativeLayout.HeightRequest = lineHeight > heightMainPage ? heightMainPage : lineHeight;
            };

            if (isPermissionMsgPessoalAttachment)
            {

                grid.Children.Add(stack, 0, 3, 0, 1);

            }
            else
            {

                grid.Children.Add(stack, 0, 2, 0, 1);
            }

            // The width is taken from the main page once, while the page is being built. Children
            // then position themselves relative to the container's actual width.
            relativeLayout = new RelativeLayout
            {
                HeightRequest = DefaultLineHeight,
                WidthRequest = Application.Current.MainPage.Width
            };
            relativeLayout.SetBinding(IsVisibleProperty, nameof(ViewModel.IsEnviarMensagem), BindingMode.OneWay);

            if (isPermissionMsgPessoalAttachment)
            {
                // The editor starts at x = 0, and its width is the parent width minus 85. For
                // example, at 375 wide the editor is 290, the attachment starts at 285 and send at
                // 325. Every child takes the full container height.
                relativeLayout.Children.Add(
                novaMsgEditor,
                null,
                Constraint.Constant(novaMsgEditor.HeightRequest / 2),
                Constraint.RelativeToParent(parent => (parent.Width - 85)),
                Constraint.RelativeToParent(parent => parent.Height)
                );

                relativeLayout.Children.Add(imgLabelAttachment, Constraint.RelativeToParent(parent => (parent.Width - 90)),
                    null,
                    null,
                    Constraint.RelativeToParent(parent => parent.Height));

                relativeLayout.Children.Add(btnEnviarMsg, Constraint.RelativeToParent(parent => (parent.Width - 50)),
                    null,
                    null,
                    Constraint.RelativeToParent(parent => parent.Height));
            }
            else
            {
                // Without the attachment button the editor width is the parent width minus 65. For
                // example, 310 at 375 wide, with send starting at 325.
                relativeLayout.Children.Add(
              novaMsgEditor,
              null,
              Constraint.Constant(novaMsgEditor.HeightRequest / 2),
              Constraint.RelativeToParent(parent => (parent.Width - 65)),
              Constraint.RelativeToParent(parent => parent.Height)
              );

                relativeLayout.Children.Add(btnEnviarMsg, Constraint.RelativeToParent(parent => (parent.Width - 50)),
                    null,
                    null,
                    Constraint.RelativeToParent(parent => parent.Height));
            }


            // The action row is added before the composer container, so it sits above it in
            // ContentBottom.
            ContentBottom.Children.Add(grid);
            ContentBottom.Children.Add(relativeLayout);
        }


        #endregion

    }
}

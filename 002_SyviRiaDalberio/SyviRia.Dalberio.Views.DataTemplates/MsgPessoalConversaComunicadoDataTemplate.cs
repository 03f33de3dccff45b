/*
 * Builds the chat bubble for an announcement message by overriding layout hooks of the
 * incoming-message template it derives from. StackColumContentMessage stacks three parts
 * vertically. The first is an optional help banner bound to MensagemHelp. The second is a framed
 * body holding the attachments, a divider, and a header row with a tappable recipients icon and
 * the send time. The last is a 20-unit spacer. StackColumns wraps that column in a right-aligned
 * horizontal stack, and ViewConversa re-pads the stack returned by the base view.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MsgPessoalConversaComunicadoDataTemplate : MsgPessoalConversaEntradaDataTemplate
    {
        public override StackLayout StackColumContentMessage()
        {
            #region Comunicado Help

            var stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Padding = new Thickness(0, 0, 0, 0),
            };

            // The help text uses MenuTextColor on a MenuBackGroundColor frame, the reverse of the
            // message body frame further down.
            var labelHelp = LabelMensagem(Color.FromHex(Theme.MenuTextColor));
            labelHelp.SetBinding(SOLRITRALabel.TextProperty, "MensagemHelp");

            var frameHelp = FrameMensagem(Color.FromHex(Theme.MenuBackGroundColor));
            frameHelp.Content = labelHelp;

            // The banner's visibility is driven by the same MensagemHelp property through
            // ConvertNullToInvisible, so it appears or disappears with that value and needs no
            // separate flag.
            stack.SetBinding(SOLRITRALabel.IsVisibleProperty, "MensagemHelp", BindingMode.OneWay, new ConvertNullToInvisible());
            stack.Children.Add(frameHelp);

            #endregion Comunicado Help

            var stackContentMessage = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            // Attachment labels use MenuBackGroundColor because they sit inside the MenuTextColor
            // frame built below.
            var labelFiles = LabelMensagem(Color.FromHex(Theme.MenuBackGroundColor));

            BoxView lineTask = new BoxView()
            {
                HeightRequest = 1,
                WidthRequest = 50,
                Color = Color.FromHex(Theme.DividerBottomColor)
            };

            // The attachment area comes from the inherited GenerateStackFiles. It receives the
            // label and the 1-high, 50-wide line above, and its third argument is left null.
            var stackFiles = GenerateStackFiles(labelFiles, lineTask, null);

            // A thin full-width rule with 10-unit side margins separates the attachments from the
            // header row.
            BoxView boxViewLine = new BoxView
            {
                HeightRequest = 0.6,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Color = Color.FromHex(Theme.MenuBackGroundColor),
                BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor),
                Margin = new Thickness(10, 5, 10, 5)
            };

            // Unlike the other controls, this icon gets its color from a binding to the item's
            // MenuBackGroundColor property rather than from Theme directly.
            var labelWhoSend = SOLRITRABaseControl<SOLRITRALabelIcon>.Control;
            labelWhoSend.FontSize = EduFontSizeStyle.Large;
            labelWhoSend.HorizontalOptions = LayoutOptions.StartAndExpand;
            labelWhoSend.HorizontalTextAlignment = TextAlignment.Start;
            labelWhoSend.VerticalOptions = LayoutOptions.CenterAndExpand;
            labelWhoSend.SetBinding(Label.TextColorProperty, "MenuBackGroundColor");
            labelWhoSend.Text = SOLRITRALabelIcons.Users;
            labelWhoSend.Margin = new Thickness(0, 0, 0, 0);

            // A single tap on the recipients icon runs the bound item's DestinatarioCommand.
            var tapGestureRegonizerWhoSend = new TapGestureRecognizer();
            tapGestureRegonizerWhoSend.NumberOfTapsRequired = 1;
            tapGestureRegonizerWhoSend.SetBinding(TapGestureRecognizer.CommandProperty, "DestinatarioCommand");
            labelWhoSend.GestureRecognizers.Add(tapGestureRegonizerWhoSend);

            var labelDataHoraEnvio = LabelDataHoraEnvio(Color.FromHex(Theme.MenuBackGroundColor));
            labelDataHoraEnvio.FontSize = EduFontSizeStyle.Small;
            labelDataHoraEnvio.HorizontalOptions = LayoutOptions.EndAndExpand;
            labelDataHoraEnvio.HorizontalTextAlignment = TextAlignment.End;
            labelDataHoraEnvio.VerticalOptions = LayoutOptions.CenterAndExpand;
            // The grid has one auto-height row and two columns. The icon goes in the fixed 40-unit
            // column 0, and the send time takes the remaining star column 1.
            var gridHeadMessage = Helpers.DesingPage.NewGrid(new[] {
                GridLength.Auto
            }, new[]{
                new GridLength(40),
                new GridLength(1,GridUnitType.Star)
            });

            gridHeadMessage.Margin = new Thickness(10, 5, 10, 5);
            Helpers.DesingPage.SetViewInGrid(gridHeadMessage, labelWhoSend, 0, 0);
            Helpers.DesingPage.SetViewInGrid(gridHeadMessage, labelDataHoraEnvio, 0, 1);

            var frameText = FrameMensagem(Color.FromHex(Theme.MenuTextColor));

            frameText.Content = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Padding = 0,
                Children = { stackFiles, boxViewLine, gridHeadMessage },
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            stackContentMessage.Children.Add(frameText);
            // The whole body frame hides when HasAttachmentOrMessage is false. The banner's
            // visibility is independent, so an item can show only the help banner.
            stackContentMessage.SetBinding(SOLRITRALabel.IsVisibleProperty, "HasAttachmentOrMessage");

            #region Montando View

            // This transparent 20-high stack only adds a gap below the bubble.
            StackLayout stackViewMesage = new StackLayout() { BackgroundColor = Color.Transparent, HeightRequest = 20 };

            // HorizontalOptions End pins the bubble column to the right side of the row.
            var stackViewROOT = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Margin = 0,
                Children = { stack, stackContentMessage, stackViewMesage }
            };

            return stackViewROOT;

            #endregion Montando View
        }

        public override StackLayout StackColumns()
        {
            StackLayout stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            stack.Children.Add(StackColumContentMessage());
            return stack;
        }

        public override StackLayout ViewConversa()
        {
            StackLayout stack = base.ViewConversa();
            // The 80-unit left padding, against 5 on the other sides, keeps the announcement
            // bubble away from the left edge.
            stack.Padding = new Thickness(80, 5, 5, 5);
            return stack;
        }
    }
}

/*
 * Derives from the first template and overrides three of its builders to build an avatar-less
 * bubble pushed to the right. The date and a read-check icon sit side by side in its bubble, and
 * it swaps the base's theme colours: menu background colour for text, menu text colour for the
 * frame. Because the base constructor calls ViewConversa virtually, these overrides shape the
 * whole cell. The base ViewConversa, and with it the iOS tap handling and background binding, is
 * still reused.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.Utils;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MsgPessoalConversaSaidaDataTemplate : MsgPessoalConversaEntradaDataTemplate
    {
        public override StackLayout StackColumContentMessage()
        {
            /* Row 1*/
            var StackRow = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Padding = new Thickness(0, 0, 0, 0),
            };
            // Colours are the reverse of the base: text uses the menu background colour.
            var lblMensagem = base.LabelMensagem(Color.FromHex(Theme.MenuBackGroundColor));
            var MensagemBoxView = new BoxView
            {
                HeightRequest = 1,
                WidthRequest = 50,
                Color = Color.FromHex(Theme.DividerBottomColor)
            };
            /* Row 2 */
            var labelDataHora = base.LabelDataHoraEnvio(Color.FromHex(Theme.MenuBackGroundColor));
            var MensagemLida = base.LabelIconMensagemLida(Color.FromHex(Theme.MenuBackGroundColor));

            // Date and read icon share one right-aligned row. It goes in as GenerateStackFiles's
            // trailing view, so it appears below the message text.
            var StackHora = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Spacing = 0,
                Padding = 0,
                Children =
                {
                   labelDataHora,
                   MensagemLida
                },
            };

            // Kept in a local, so the base class's private frameMensagem field is not assigned on
            // this path.
            var frameMensagem = base.FrameMensagem(Color.FromHex(Theme.MenuTextColor));
            var stackFiles = GenerateStackFiles(lblMensagem, MensagemBoxView, StackHora);
            frameMensagem.Content = stackFiles;

            StackRow.Children.Add(frameMensagem);

            var emptyStack = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                HeightRequest = 20
            };

            var StackColum = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Margin = 0,
                Children = {
                    StackRow,
                    emptyStack
                }
            };
            return StackColum;
        }

        /// <summary>
        /// Contains only the content column with no avatar, and EndAndExpand pushes it to the right
        /// edge.
        /// </summary>
        public override StackLayout StackColumns()
        {
            var rowSources = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Children =
                {
                    StackColumContentMessage()
                }
            };
            return rowSources;
        }

        public override StackLayout ViewConversa()
        {
            // Reuses the base layout, background binding and iOS tap recognizer, then overrides
            // only the padding.
            StackLayout stackLayoutConversa = base.ViewConversa();
            // 80 on the left instead of 50 on the right mirrors the base bubble's inset to the
            // opposite side.
            stackLayoutConversa.Padding = new Thickness(80, 5, 5, 5);

            return stackLayoutConversa;
        }
    }
}

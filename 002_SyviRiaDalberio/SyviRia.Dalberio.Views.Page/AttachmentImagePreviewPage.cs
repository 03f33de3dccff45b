/*
 * Builds the preview page shown before images are sent in a conversation. A large image shows the
 * file of the selected image, and a horizontal thumbnail strip lists ImagesSource and shares the
 * selection with the view model. The message editor and the remove and send buttons sit below. All
 * of them are bound by name to AttachmentImagePreviewViewModel.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    /// <summary>
    /// Prévia das imagens a enviar numa conversa: a imagem, o texto da mensagem e os botões remover e enviar.
    /// </summary>
    public class AttachmentImagePreviewPage : BaseContentPage, IAttachmentImagePreviewPage, IRMSPage
    {
        public override void Init()
        {
            base.Init();

            var imagem = new Image { Aspect = Aspect.AspectFit, HeightRequest = 400, VerticalOptions = LayoutOptions.FillAndExpand };
            // Both the large image and each thumbnail bind to an item's Arquivo through
            // ConverterByteArraytoImage.
            imagem.SetBinding(Image.SourceProperty, nameof(AttachmentImagePreviewViewModel.SelectedImage) + ".Arquivo", BindingMode.OneWay, new ConverterByteArraytoImage());
            ContentMaster.Children.Add(imagem);

            var miniaturas = new CollectionView { ItemsLayout = LinearItemsLayout.Horizontal, HeightRequest = 70, SelectionMode = SelectionMode.Single };
            miniaturas.ItemTemplate = new DataTemplate(() =>
            {
                var miniatura = new Image { Aspect = Aspect.AspectFill, HeightRequest = 60, WidthRequest = 60 };
                miniatura.SetBinding(Image.SourceProperty, "Arquivo", BindingMode.OneWay, new ConverterByteArraytoImage());
                return miniatura;
            });
            miniaturas.SetBinding(ItemsView.ItemsSourceProperty, nameof(AttachmentImagePreviewViewModel.ImagesSource));
            // Selection is two-way: tapping a thumbnail sets SelectedImage and so changes the
            // large image, and a SelectedImage set by the view model highlights its thumbnail.
            miniaturas.SetBinding(SelectableItemsView.SelectedItemProperty, nameof(AttachmentImagePreviewViewModel.SelectedImage), BindingMode.TwoWay);
            ContentMaster.Children.Add(miniaturas);

            // The editor grows with its text because AutoSize follows text changes.
            var mensagem = new Editor { Placeholder = Translator["SEduConversaPlaceHolderDigiteSuaMensagem"], AutoSize = EditorAutoSizeOption.TextChanges };
            mensagem.SetBinding(Editor.TextProperty, nameof(AttachmentImagePreviewViewModel.NovaMensagemPreview), BindingMode.TwoWay);
            // The editor and both buttons are shown only while PodeEnviar is true.
            mensagem.SetBinding(IsVisibleProperty, nameof(AttachmentImagePreviewViewModel.PodeEnviar));
            ContentMaster.Children.Add(mensagem);

            var remover = new Button { Text = Translator["SEduCaptionExcluir"] };
            remover.SetBinding(Button.CommandProperty, nameof(AttachmentImagePreviewViewModel.RemoverCommand));
            remover.SetBinding(IsVisibleProperty, nameof(AttachmentImagePreviewViewModel.PodeEnviar));

            var enviar = new Button { Text = Translator["SEduCaptionEnviar"] };
            enviar.SetBinding(Button.CommandProperty, nameof(AttachmentImagePreviewViewModel.EnviarCommand));
            enviar.SetBinding(IsVisibleProperty, nameof(AttachmentImagePreviewViewModel.PodeEnviar));

            // The bottom area is laid out horizontally so remove and send sit side by side.
            ContentBottom.Orientation = StackOrientation.Horizontal;
            ContentBottom.Children.Add(remover);
            ContentBottom.Children.Add(enviar);
        }
    }
}

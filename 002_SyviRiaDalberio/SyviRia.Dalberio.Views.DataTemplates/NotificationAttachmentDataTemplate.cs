/*
 * Builds the list cell for one notification attachment. The cell has a square thumbnail slot and,
 * beside it, status frames and the file name. Its state comes from bindings on the bound item.
 * While IsDownloading is true, a spinner sits over the thumbnail and a frame shows a spinner and
 * the size. Otherwise a frame shows either a download icon with the size (not saved) or a check
 * with a localized label (saved). A divider above the row is hidden for the first item. On iOS,
 * tapping the cell passes the attachment to the parent's GalleryCellCommand.
 */
using Xamarin.Forms;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Views.Style;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class NotificationAttachmentDataTemplate : ViewCell
    {

        /// <summary>
        /// Shared factory for the status icons, with a left margin of 10. The caller supplies the
        /// glyph and the visibility binding, so the download and check icons look the same.
        /// </summary>
        private EduLabel GetIcon(string icon, Color colorPadrao)
        {
            return new EduLabel
            {
                IconText = icon,
                TextColor = colorPadrao,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                FontSize = EduFontSizeStyle.Medium,
                Margin = new Thickness(10, 0, 0, 0)
            };
        }

        /// <summary>
        /// Takes a label from SOLRITRABaseControl and applies the shared truncation, small font,
        /// side margins and color. Callers then set text or bindings and may override these
        /// defaults, as the name label does.
        /// </summary>
        private Label GetLabel(Color colorPadrao)
        {
            var label = SOLRITRABaseControl<SOLRITRALabel>.Control;
            label.LineBreakMode = LineBreakMode.TailTruncation;
            label.VerticalOptions = LayoutOptions.Start;
            label.HorizontalOptions = LayoutOptions.Center;
            label.FontSize = EduFontSizeStyle.Micro;
            label.Margin = new Thickness(10, 0, 10, 0);
            label.TextColor = colorPadrao;
            return label;
        }

        /// <summary>
        /// Visibility and running state both follow IsDownloading, so the indicator appears and
        /// spins only during a download.
        /// </summary>
        private ActivityIndicator GetActivityIndicator(Color colorPadrao)
        {
            var activity = new ActivityIndicator
            {
                InputTransparent = true,
                HeightRequest = 20,
                WidthRequest = 20,
                Margin = new Thickness(10, 0, 10, 0),
                Color = colorPadrao
            };

            activity.SetBinding(VisualElement.IsVisibleProperty, nameof(INotificationAttachment.IsDownloading), BindingMode.TwoWay);
            activity.SetBinding(ActivityIndicator.IsRunningProperty, nameof(INotificationAttachment.IsDownloading), BindingMode.TwoWay);

            return activity;
        }

        /// <summary>
        /// Rounded, bordered container used for both status frames, so swapping between them keeps
        /// the same outline.
        /// </summary>
        private Frame GetFrame(Color colorBackground, Color colorPadrao)
        {
            return new Frame
            {
                Margin = 2,
                HasShadow = true,
                IsClippedToBounds = true,
                BackgroundColor = colorBackground,
                Padding = 5,
                BorderColor = colorPadrao,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                CornerRadius = 15
            };
        }
        /// <summary>
        /// The whole view tree is built once here; everything that varies per item comes from
        /// bindings against the cell's BindingContext.
        /// </summary>
        public NotificationAttachmentDataTemplate()
        {
            var colorPadrao = Color.FromHex(SOLRITRAConstants.SOLRITRAColorCinza);
            var colorWhite = Color.FromHex("#FFFFFF");
            var colorDivider = Color.FromHex("#DADEDF");

            var gridContent = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = new Thickness(10, 0, 0, 0)
            };

            // One value sets both the row height and the first column's width, so the thumbnail
            // slot is square: 72x72 on Android or on devices EduFontSizeStyle reports as smaller,
            // 90x90 otherwise.
            var height = 0;

            if (Device.RuntimePlatform == Device.Android || EduFontSizeStyle.DeviceDeMenorTamanho())
            {
                height = 72;
            }
            else
            {
                height = 90;
            }

            gridContent.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(height)
            });

            gridContent.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(height)
            });

            // The info column takes all width left after the fixed thumbnail column.
            gridContent.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Star)
            });



            var size = height;

            // AspectFit keeps the whole image visible inside the square slot, letterboxing it
            // rather than cropping when its ratio differs.
            var preview = new Image
            {
                WidthRequest = size,

                HeightRequest = height,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            // The item's Preview is turned into an image source by ConverterByteArraytoImage;
            // OneWay because the image never writes back.
            preview.SetBinding(
                               Image.SourceProperty,
                               nameof(INotificationAttachment.Preview),
                               BindingMode.OneWay,
                               new ConverterByteArraytoImage());

            var myIcon = GetIcon(SOLRITRALabelIcons.DownloadCloud, colorPadrao);
            // The cloud icon uses the inverted IsSaved and the check uses IsSaved directly, so
            // exactly one of the two shows at a time.
            myIcon.SetBinding(VisualElement.IsVisibleProperty, nameof(INotificationAttachment.IsSaved), BindingMode.Default, new InverseBooleanConverter());

            var myCheck = GetIcon(SOLRITRALabelIcons.Check, colorPadrao);
            myCheck.SetBinding(VisualElement.IsVisibleProperty, nameof(INotificationAttachment.IsSaved), BindingMode.Default);

            var labelTamanho = GetLabel(colorPadrao);
            labelTamanho.SetBinding(
                                    Label.TextProperty,
                                    nameof(INotificationAttachment.Tamanho),
                                    BindingMode.Default);


            // Same pairing for the text: IsSaved false shows the cloud icon plus the size, while
            // IsSaved true shows the check plus the localized label.
            labelTamanho.SetBinding(VisualElement.IsVisibleProperty, nameof(INotificationAttachment.IsSaved), BindingMode.Default, new InverseBooleanConverter());

            var labelTapToVisualizar = GetLabel(colorPadrao);
            labelTapToVisualizar.Text = SOLRITRATranslator.Instance["SEduLabelVisualizar"];

            labelTapToVisualizar.SetBinding(VisualElement.IsVisibleProperty, nameof(INotificationAttachment.IsSaved), BindingMode.Default);


            // This second indicator has its margin cleared and is centered so that, placed in
            // column 0, it overlays the thumbnail during a download.
            var myActivityCheck = GetActivityIndicator(labelTapToVisualizar.TextColor);
            myActivityCheck.Margin = 0;
            myActivityCheck.HorizontalOptions = LayoutOptions.Center;
            myActivityCheck.VerticalOptions = LayoutOptions.Center;


            var myActivity = GetActivityIndicator(labelTapToVisualizar.TextColor);
            var viewSalvarArquivoEhTamanho = GetFrame(colorWhite, colorDivider);
            viewSalvarArquivoEhTamanho.Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Children =
                {
                    myIcon,
                    labelTamanho,
                    myCheck,
                    labelTapToVisualizar
                }
            };

            // The inverted IsDownloading binding here and the plain one on viewIsDownloading let
            // the two frames share one grid cell while only one is visible.
            viewSalvarArquivoEhTamanho.SetBinding(
                     VisualElement.IsVisibleProperty,
                     nameof(INotificationAttachment.IsDownloading),
                     BindingMode.Default,
                     new InverseBooleanConverter());

            // The size is repeated inside the downloading frame so it stays readable while the
            // spinner runs.
            var labelBaixandoTamanho = GetLabel(colorPadrao);
            labelBaixandoTamanho.SetBinding(
                                    Label.TextProperty,
                                    nameof(INotificationAttachment.Tamanho),
                                    BindingMode.Default);

            var viewIsDownloading = GetFrame(colorWhite, colorDivider);
            viewIsDownloading.Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Children =
                {
                    myActivity,
                    labelBaixandoTamanho
                }
            };
            viewIsDownloading.SetBinding(
                                                VisualElement.IsVisibleProperty,
                                                nameof(INotificationAttachment.IsDownloading),
                                                BindingMode.Default);

            // The name label shares the status frames' cell. End alignment pins it to the
            // bottom-right while the frames stay centered, and the left margin of 60 keeps it
            // clear of the cell's left side.
            var labelNomeAttachemnt = GetLabel(colorPadrao);

            labelNomeAttachemnt.LineBreakMode = LineBreakMode.TailTruncation;
            labelNomeAttachemnt.VerticalOptions = LayoutOptions.End;
            labelNomeAttachemnt.HorizontalOptions = LayoutOptions.End;
            labelNomeAttachemnt.FontSize = EduFontSizeStyle.Micro;
            labelNomeAttachemnt.Margin = new Thickness(60, 0, 10, 2);

            labelNomeAttachemnt.SetBinding(Label.TextProperty, nameof(INotificationAttachment.Nome), BindingMode.Default);

            // Within a grid cell, later children are drawn on top, so the spinner is added after
            // the preview to sit above it.
            gridContent.Children.Add(preview, 0, 0);
            gridContent.Children.Add(myActivityCheck, 0, 0);

            gridContent.Children.Add(viewSalvarArquivoEhTamanho, 1, 0);
            gridContent.Children.Add(viewIsDownloading, 1, 0);
            gridContent.Children.Add(labelNomeAttachemnt, 1, 0);


            // Hidden for the item flagged IsFirstItem, so lines appear only between rows and not
            // above the first.
            var divider = new BoxView
            {
                HeightRequest = 0.4,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Color = colorDivider,
                Margin = new Thickness(12, 2, 12, 2)
            };

            divider.SetBinding(
                                VisualElement.IsVisibleProperty,
                                nameof(INotificationAttachment.IsFirstItem),
                                BindingMode.OneWay,
                                new InverseBooleanConverter());

            // The divider comes before the grid so it sits above the row it separates.
            var viewAll = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Margin = 0,
                Children =
                {
                    divider,
                    gridContent
                }
            };

            // The tap command is wired only on iOS; on other platforms this cell adds no gesture
            // recognizer.
            if (Device.RuntimePlatform == Device.iOS)
            {
                var tapGestureRecognizer = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1,
                    Command = new Command(() =>
                    {
                        IMessageViewModel viewModelMessage;
                        // The view model is read from the parent's BindingContext. If that context
                        // is not an IMessageViewModel, the tap does nothing.
                        viewModelMessage = this.Parent.BindingContext as IMessageViewModel;
                        if (viewModelMessage != null)
                        {
                            // The cell's own item goes to the command; it is null if the context
                            // is not an INotificationAttachment.
                            var attachment = this.BindingContext as INotificationAttachment;
                            viewModelMessage.GalleryCellCommand.Execute(attachment);
                        }
                    })
                };
                viewAll.GestureRecognizers.Add(tapGestureRecognizer);
            }

            View = viewAll;
        }
    }
}

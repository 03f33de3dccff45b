/*
 * Builds a chat-message list cell entirely in code and feeds it through data bindings to whatever
 * item the cell is bound to. The constructor calls ViewConversa, which calls StackColumns, which
 * places the avatar column from StackColumImage beside the column from StackColumContentMessage.
 * That column wraps the output of GenerateStackFiles in a rounded frame. GenerateStackFiles stacks
 * attachments, a separator, the message text and the send time. Every builder except
 * GenerateStackFiles is virtual and is reached through the constructor's virtual call, so a
 * subclass override replaces that piece while the base constructor is still running.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.Utils;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MsgPessoalConversaEntradaDataTemplate : ViewCell
    {
        /// <summary>
        /// Expression-bodied, so the settings service is resolved from the container on every read
        /// rather than cached; each builder reads several theme colour strings through it.
        /// </summary>
        protected IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
        /// <summary>
        /// Only assigned by this class's StackColumContentMessage; the derived override keeps its
        /// frame in a local instead.
        /// </summary>
        private Frame frameMensagem { get; set; }

        public virtual StackLayout StackColumImage()
        {
            var imageProfile = new SOLRITRAImageCircle
            {
                WidthRequest = 42,
                HeightRequest = 42,
                Aspect = Aspect.AspectFit,
                BorderThickness = 1,
                FillColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 5, 0)
            };
            // The avatar source is a one-way binding from the item's ImagemUsrEnvio through a
            // byte-array converter; the fixed 42x42 request keeps every avatar the same size
            // regardless of the source image.
            imageProfile.SetBinding(Image.SourceProperty, "ImagemUsrEnvio", BindingMode.OneWay, new ConverterByteArraytoImage(true));

            return new StackLayout()
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Spacing = 0,
                Padding = 0,
                Children =
                    {
                        imageProfile
                    },
            };
        }

        public virtual SOLRITRALabel LabelMensagem(Color color)
        {
            var LblMensagem = SOLRITRALabel.Control;
            LblMensagem.FontSize = EduFontSizeStyle.Medium;
            LblMensagem.VerticalOptions = LayoutOptions.FillAndExpand;
            LblMensagem.HorizontalOptions = LayoutOptions.FillAndExpand;
            LblMensagem.Margin = new Thickness(5, 0, 0, 0);
            // Binds FormattedText rather than Text so the converter can return spans built from
            // Mensagem; the visibility binding is added later by GenerateStackFiles.
            LblMensagem.SetBinding(Label.FormattedTextProperty, new Binding(path: "Mensagem", converter: new ConverterUrlTextToLink(), mode: BindingMode.OneWay));
            LblMensagem.TextColor = color;
            return LblMensagem;
        }

        /// <summary>
        /// Binds plain Text to Mensagem with no converter, unlike LabelMensagem.
        /// </summary>
        public virtual SOLRITRALabel LabelFileDownload(Color color)
        {
            var lblFile = SOLRITRALabel.Control;
            lblFile.FontSize = EduFontSizeStyle.Small;
            lblFile.VerticalOptions = LayoutOptions.CenterAndExpand;
            lblFile.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblFile.Margin = new Thickness(5, 0, 0, 0);
            lblFile.SetBinding(Label.TextProperty, "Mensagem");
            lblFile.TextColor = color;
            return lblFile;
        }
        public virtual SOLRITRALabel LabelDataHoraEnvio(Color color, string propertyName = null)
        {
            var LblMensagem = new SOLRITRALabel(SOLRITRAFont.DefaultFontFamily)
            {
                FontSize = EduFontSizeStyle.Micro,
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End
            };
            // When no property name is given, the label binds to DataEnvio.
            if (propertyName == null)
            {
                propertyName = "DataEnvio";
            }
            // The string format renders day/month/two-digit year followed by 24-hour hours and
            // minutes.
            LblMensagem.SetBinding(Label.TextProperty, propertyName, BindingMode.OneWay, null, "{0:dd/MM/yy HH:mm}");
            LblMensagem.TextColor = color;
            LblMensagem.Margin = new Thickness(0, 0, 3, 0);
            return LblMensagem;
        }
        public virtual SOLRITRALabelIcon LabelIconMensagemLida(Color color)
        {
            var lblIconMensagemLida = SOLRITRALabelIcon.Control;
            lblIconMensagemLida.FontSize = EduFontSizeStyle.Micro;
            lblIconMensagemLida.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblIconMensagemLida.HorizontalTextAlignment = TextAlignment.Start;
            lblIconMensagemLida.VerticalOptions = LayoutOptions.Center;
            lblIconMensagemLida.VerticalTextAlignment = TextAlignment.Center;
            lblIconMensagemLida.TextColor = color;
            lblIconMensagemLida.Text = SOLRITRALabelIcons.Check;
            // Only visibility follows MensagemLida, because the check glyph is fixed. With TwoWay,
            // a change to the label's IsVisible is also written back to the item.
            lblIconMensagemLida.SetBinding(VisualElement.IsVisibleProperty, "MensagemLida", BindingMode.TwoWay);
            lblIconMensagemLida.Margin = new Thickness(3, 0, 3, 0);
            return lblIconMensagemLida;
        }

        public virtual Frame FrameMensagem(Color color)
        {
            var FrameMensagem = DesingPage.CreateFrame();
            FrameMensagem.Margin = new Thickness(0);
            FrameMensagem.Padding = new Thickness(10, 10, 10, 10);
            FrameMensagem.HasShadow = false;
            FrameMensagem.CornerRadius = 20;
            var _color = color;
            // Exactly white is replaced by #C0C0C0 for the frame background; any other colour is
            // used as passed.
            if (color == Color.FromHex("#FFFFFF"))
                _color = Color.FromHex("#C0C0C0");
            FrameMensagem.BackgroundColor = _color;
            FrameMensagem.BorderColor = Color.Transparent;
            return FrameMensagem;
        }

        public virtual StackLayout StackColumContentMessage()
        {
            /* Row 1*/
            var StackRow = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Padding = new Thickness(0, 0, 0, 0),
            };
            var lblMensagem = LabelMensagem(Color.FromHex(Theme.MenuTextColor));
            var MensagemBoxView = new BoxView
            {
                HeightRequest = 1,
                WidthRequest = 50,
                Color = Color.FromHex(Theme.DividerBottomColor)
            };
            /* Row 2 */
            frameMensagem = FrameMensagem(Color.FromHex(Theme.MenuBackGroundColor));
            // Passes the date label as the trailing view and keeps the default useSeparator true,
            // so the separator is added between attachments and text.
            var stackFiles = GenerateStackFiles(lblMensagem, MensagemBoxView, LabelDataHoraEnvio(Color.FromHex(Theme.MenuTextColor)));
            frameMensagem.Content = stackFiles;

            StackRow.Children.Add(frameMensagem);

            var emptyStack = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                HeightRequest = 20
            };

            var StackColum = new StackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.End,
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
        /// Returns a vertical stack whose children are, in order: the attachment repeater, the
        /// separator if useSeparator is set, the message label, and DtHoraEnvio when it is not
        /// null. It also sets visibility bindings on the passed-in separator and label, replacing
        /// any earlier IsVisible binding they had.
        /// </summary>
        public StackLayout GenerateStackFiles(SOLRITRALabel lblMensagem, BoxView boxSeparador, View DtHoraEnvio, bool useSeparator = true)
        {
            var stackRepeaterFiles = new SOLRITRARepeaterStackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = new DataTemplate(() =>
                {
                    // One grid per attachment with columns Auto, Star, Auto holding icon, file
                    // name and spinner, so the name takes the remaining width; the children are
                    // input-transparent so taps land on the grid's handlers.
                    var fileGrid = new SOLRITRAClickableGrid 
                    {
                        ColumnSpacing = 3,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand
                    };
                    fileGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                    fileGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    fileGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                    // Every part of the attachment row copies the message label's colour, so
                    // passing a different colour to LabelMensagem recolours the attachments too.
                    var downloadIcon = new SOLRITRALabel(SOLRITRAFont.DefaultIconFontFamily)
                    {
                        FontSize = 22,
                        VerticalOptions = LayoutOptions.Center,
                        TextColor = lblMensagem.TextColor, // TextColor as per message specification (Me/You)
                        Margin = new Thickness(0, 5, 0, 5),
                        InputTransparent = true
                    };
                    // The glyph depends on LocalPath through a converter that also receives the
                    // icon label itself as its parameter.
                    downloadIcon.SetBinding(Label.TextProperty, new Binding("LocalPath", converter: new ConverterNullToFileDownloadImage(), converterParameter: downloadIcon));
                    var labelFileName = new SOLRITRALabel(SOLRITRAFont.DefaultFontFamily)
                    {
                        FontSize = 14,
                        VerticalOptions = LayoutOptions.EndAndExpand,
                        Margin = new Thickness(0, 0, 0, 5),
                        TextColor = lblMensagem.TextColor,
                        InputTransparent = true
                    };
                    labelFileName.SetBinding(Label.TextProperty, new Binding("NomeArquivo", converter: new ConvertToHumanFileName(), converterParameter: labelFileName));
                    var downloadActivityIndicator = new ActivityIndicator
                    {
                        InputTransparent = true,
                        HeightRequest = 10,
                        Color = lblMensagem.TextColor
                    };
                    // The same isDownloading value drives both visibility and spinning, so the
                    // indicator takes no space when idle.
                    downloadActivityIndicator.SetBinding(VisualElement.IsVisibleProperty, "isDownloading", BindingMode.TwoWay);
                    downloadActivityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "isDownloading", BindingMode.TwoWay);

                    fileGrid.Children.Add(downloadIcon, 0, 0);
                    fileGrid.Children.Add(labelFileName, 1, 0);
                    fileGrid.Children.Add(downloadActivityIndicator, 2, 0);
                    // The grid's binding context is the attachment, while its parent (the
                    // repeater) carries the message item. Both are sent as one tuple to
                    // FileClickedCommand on the view model resolved at tap time, and an `as` cast
                    // of the wrong type yields null in that slot.
                    fileGrid.SingleTapHandler += () =>
                    {
                        (SOLRITRADependencyResolver.Container.GetService<IMsgPessoalConversaViewModel>() as IMsgPessoalConversaViewModel).FileClickedCommand.Execute((fileGrid.BindingContext as IMsgPessoalAttachment, fileGrid.Parent.BindingContext as IMsgPessoalConversaItem));
                    };
                    // A long press on an attachment passes only the message item, the same call
                    // the iOS cell tap makes.
                    fileGrid.LongTapHandler += () =>
                    {
                        SOLRITRADependencyResolver.Container.GetService<IMsgPessoalConversaViewModel>().LongClickedItem(fileGrid.Parent.BindingContext as IMsgPessoalConversaItem);
                    };
                    return fileGrid;
                })
            };
            // The same Arquivos value is both the item source and, through ConvertNullToInvisible,
            // the repeater's visibility.
            stackRepeaterFiles.SetBinding(SOLRITRARepeaterStackLayout.ItemsSourceProperty, "Arquivos");
            stackRepeaterFiles.SetBinding(VisualElement.IsVisibleProperty, "Arquivos", converter: new ConvertNullToInvisible());

            var mainStackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            mainStackLayout.Children.Add(stackRepeaterFiles);
            if (useSeparator)
            {
                mainStackLayout.Children.Add(boxSeparador);
            }
            // This binding is set even when useSeparator is false and the box is not added to the
            // stack.
            boxSeparador.SetBinding(VisualElement.IsVisibleProperty, "HasAttachmentAndMessage");
            // The label's visibility comes from HasAttachmentAndMessageOrOnlyMessage, so the item
            // decides whether text shows beside attachments.
            lblMensagem.SetBinding(VisualElement.IsVisibleProperty, "HasAttachmentAndMessageOrOnlyMessage");
            mainStackLayout.Children.Add(lblMensagem);

            // A null trailing view simply leaves the stack ending at the message label.
            if (DtHoraEnvio != null)
            {
                mainStackLayout.Children.Add(DtHoraEnvio);
            }
            return mainStackLayout;
        }

        /// <summary>
        /// Avatar first, then content, in a horizontal row with no spacing.
        /// </summary>
        public virtual StackLayout StackColumns()
        {
            var rowSources = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    StackColumImage(),
                    StackColumContentMessage()

                }
            };
            return rowSources;
        }

        public virtual StackLayout ViewConversa()
        {
            // The 50 right padding keeps the bubble away from the right edge; the derived template
            // replaces this padding.
            StackLayout stackLayoutConversa = new StackLayout()
            {
                Children = {
                    StackColumns()
                },
                Spacing = 0,
                Margin = 0,
                Padding = new Thickness(5, 5, 50, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Background comes from a colour string on the item through a converter, one way only.
            stackLayoutConversa.SetBinding(VisualElement.BackgroundColorProperty, "BackgroundColor", BindingMode.OneWay, new ConverterBackgroundStringColor());

            // Only on iOS, a single tap on the cell calls LongClickedItem, and only while the view
            // model's IsItemSelected is true; on other platforms no tap recognizer is attached
            // here.
            if (Device.RuntimePlatform == Device.iOS)
            {
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.NumberOfTapsRequired = 1;
                tapGestureRecognizer.Command = new Command((s) =>
                {
                    IMsgPessoalConversaViewModel _msgPessoalConversaViewModel = SOLRITRADependencyResolver.Container.GetService<IMsgPessoalConversaViewModel>();
                    // The item is read from the cell's binding context at tap time rather than
                    // captured, so it is whatever the cell is bound to when tapped.
                    IMsgPessoalConversaItem item = this.BindingContext as IMsgPessoalConversaItem;
                    // A missing view model or a binding context of another type ends the tap with
                    // no effect.
                    if (_msgPessoalConversaViewModel == null || item == null)
                        return;

                    if (_msgPessoalConversaViewModel.IsItemSelected)
                    {
                        _msgPessoalConversaViewModel.LongClickedItem(item);
                    }
                });
                stackLayoutConversa.GestureRecognizers.Add(tapGestureRecognizer);
            }

            return stackLayoutConversa;
        }

        public MsgPessoalConversaEntradaDataTemplate()
        {
            // ViewConversa is virtual, so a subclass override builds the view here, before any
            // derived constructor body runs.
            View = (View)ViewConversa();
        }
    }
}

/*
 * Builds a message detail screen in code and connects every visible part to a view model through
 * bindings and commands. Init lays out a three-row grid with a header, a scrollable body and a
 * bottom bar. It places the attachments bar and the attachments gallery over the body row, then
 * calls the virtual Add methods that fill the header and body in a fixed order. WebView navigation
 * events and Android gallery selections are passed to commands on the binding context, which the
 * handlers expect to be an IMessageViewModel. RedesignBottomBar is a separate entry point that
 * rebuilds the bottom action buttons from a notification type, an action link and the message
 * text.
 */
using System;
using System.Collections.Generic;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public class MessagePage : BaseContentPage, IMessagePage, IRMSPage
    {
        /// <summary>
        /// Public field assigned by AddTextoWebView each time it runs; it holds the web view that
        /// shows HTML message bodies.
        /// </summary>
        public WebView WebView;
        /// <summary>
        /// Set by AddBannerImage to the banner image, so it stays null until Init has called that
        /// method.
        /// </summary>
        public Image img { get; set; }
        /// <summary>
        /// Gallery frame created in Init; its visibility follows IsAnexoOpen.
        /// </summary>
        public Frame _frameGallery;
        /// <summary>
        /// List inside the gallery frame; GetFrameGallery creates it, and its ItemSelected handler
        /// reads and then clears its selection.
        /// </summary>
        EduListView _galleryListView;
        /// <summary>
        /// Empty constructor; the layout is built in Init, not here.
        /// </summary>
        public MessagePage() { }

        /// <summary>
        /// Builds the tappable attachments bar, used both as the collapsed bar in the body row and
        /// as the header of the open gallery. With isTop false a thin divider is placed above the
        /// title row; with isTop true the bar holds only the title row, because it sits at the top
        /// of the gallery frame.
        /// </summary>
        private StackLayout GetMenuAnexos(string iconText,string command, bool isTop = false)
        {
            var recognizer = new TapGestureRecognizer()
            {
                NumberOfTapsRequired = 1
            };
            // The command is bound by the path passed in command, not set directly, so it resolves
            // against the binding context the stack inherits and does nothing if that context
            // lacks the property.
            recognizer.SetBinding(TapGestureRecognizer.CommandProperty, command);

            BoxView bvAnexoLineMenu = null;

            if (!isTop)
            {
                bvAnexoLineMenu = new BoxView
                {
                    ClassId = "bvAnexoLineMenu",
                    HeightRequest = 0.4,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 0, 0, 0)
                };
                bvAnexoLineMenu.SetBinding(BoxView.ColorProperty, "DividerBottomColor", BindingMode.OneWay,
                                   converter: new ConverterBackgroundStringColor());
            }

            var lblAnexoLineMenu = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblAnexoLineMenu.ClassId = "lblAnexoLineMenu";
            lblAnexoLineMenu.HorizontalOptions = LayoutOptions.Center;
            lblAnexoLineMenu.VerticalOptions = LayoutOptions.Center;
            lblAnexoLineMenu.FontSize = EduFontSizeStyle.Medium;
            lblAnexoLineMenu.LineBreakMode = LineBreakMode.TailTruncation;
            lblAnexoLineMenu.Margin = new Thickness(0, 10, 0, 10);

            lblAnexoLineMenu.SetBinding(Label.TextColorProperty, "TextColorPrimary", BindingMode.OneWay,
                                   converter: new ConverterBackgroundStringColor());
            // The title is looked up from Translator and assigned once when the bar is built, not
            // bound.
            lblAnexoLineMenu.Text = Translator["SEduCaptionANEXOS"];
            lblAnexoLineMenu.FontAttributes = FontAttributes.Bold;

            // The icon glyph comes from iconText, so the same method serves the chevron-up and
            // chevron-down variants.
            var imgAnexoIcon = new EduLabel()
            {
                ClassId = "imgAnexoIcon",
                IconText = iconText,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                FontSize = EduFontSizeStyle.Large,
                Margin = new Thickness(0, 0, 10, 0),

            };
            imgAnexoIcon.SetBinding(Label.TextColorProperty, "DividerBottomColor", BindingMode.OneWay,
                                   converter: new ConverterBackgroundStringColor());

            var gridAnexoMenu = new Grid
            {
                ClassId = "gridAnexoMenu",
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = 0,
                Padding = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                    {
                        new RowDefinition{ Height = GridLength.Auto}
                    }
            };

            // Label and icon share cell (0,0) of the single auto row. The label is centred while
            // the icon is aligned to the end with a 10-unit right margin, so the icon sits at the
            // right edge of the same row.
            gridAnexoMenu.Children.Add(lblAnexoLineMenu, 0, 0);
            gridAnexoMenu.Children.Add(imgAnexoIcon, 0, 0);

            // The initial background is copied from ContentBottom, so ContentBottom must already
            // be assigned; Init creates it before calling this. The -1 bottom margin lets the bar
            // overlap whatever is below it by one unit.
            var content = new StackLayout()
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = ContentBottom.BackgroundColor,
                Margin = new Thickness(2, 0, 2, -1),
                Spacing = 0,
                Padding = 0,
                GestureRecognizers =
                   {
                       recognizer
                   }
            };

            // The top variant adds only the title grid. Otherwise bvAnexoLineMenu is non-null
            // here, because it was created under the same isTop check.
            if (isTop)
                content.Children.Add(gridAnexoMenu);
            else
            {
                content.Children.Add(bvAnexoLineMenu);
                content.Children.Add(gridAnexoMenu);
            }


            // Once PageBackgroundColor resolves, this binding replaces the background copied from
            // ContentBottom.
            content.SetBinding(StackLayout.BackgroundColorProperty, "PageBackgroundColor", BindingMode.OneWay,
                                   converter: new ConverterBackgroundStringColor());


            return content;
        }

        /// <summary>
        /// Builds the expanded attachments panel: a bordered frame holding a two-row grid, with the
        /// chevron-down header bar on top and the attachment list in the lower row, and a loading
        /// spinner laid over the list.
        /// </summary>
        private Frame GetFrameGallery()
        {
            var frameGallery = new Frame()
            {
                CornerRadius = 2,
                Margin = new Thickness(2, 0, 2, 2),
                Padding = new Thickness(0, 0, 0, 2),
                IsClippedToBounds = true
            };

            frameGallery.SetBinding(Frame.BorderColorProperty, "DividerBottomColor", BindingMode.OneWay,
                                   converter: new ConverterBackgroundStringColor());
            frameGallery.HasShadow = false;
            DataTemplateSelector listDataTemplate = new NotificationAttachmentDataTemplateSelector();
            _galleryListView = new EduListView(listDataTemplate, true);
            _galleryListView.IsPullToRefreshEnabled = false;
            _galleryListView.HasUnevenRows = true;
            _galleryListView.SeparatorVisibility = SeparatorVisibility.None;
            _galleryListView.VerticalOptions = LayoutOptions.FillAndExpand;
            // Items come from LstAttachments; NotificationAttachmentDataTemplateSelector chooses
            // the template for each item.
            _galleryListView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "LstAttachments", BindingMode.TwoWay);
            if (Device.RuntimePlatform == "Android")
            {
                _galleryListView.Margin = new Thickness(0.5, 0, 0.5, 0);
            }
            // On Android a selection becomes a GalleryCellCommand call with the selected
            // attachment; on other platforms nothing is executed here. On every platform the
            // selection is then cleared, so the same attachment can be selected again.
            _galleryListView.ItemSelected += (o, e) =>
            {
                if (Device.RuntimePlatform == "Android")
                {
                    // If the binding context is not an IMessageViewModel, the command is skipped
                    // but the selection is still cleared.
                    var vm = this.BindingContext as IMessageViewModel;
                    if (vm != null)
                    {
                        var galleryItem = e.SelectedItem as SyviRia.Dalberio.Model.EntityModel.Interface.INotificationAttachment;
                        vm.GalleryCellCommand.Execute(galleryItem);
                    }
                }
                _galleryListView.SelectedItem = null;
            };

            var gridAnexo = new Grid()
            {
                Margin = new Thickness(0, 0, 0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0
            };

            // Star rows split the frame height by ratio. On Android, or when DeviceDeMenorTamanho
            // returns true, the header gets 0.9 of 10 parts (9%); otherwise it gets 0.8 of 10
            // (8%), and the list takes the rest.
            if (Device.RuntimePlatform == "Android" || EduFontSizeStyle.DeviceDeMenorTamanho())
            {
                gridAnexo.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.9, GridUnitType.Star) });
                gridAnexo.RowDefinitions.Add(new RowDefinition { Height = new GridLength(9.1, GridUnitType.Star) });
            }
            else
            {
                gridAnexo.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.8, GridUnitType.Star) });
                gridAnexo.RowDefinitions.Add(new RowDefinition { Height = new GridLength(9.2, GridUnitType.Star) });
            }

            // InputTransparent keeps the spinner from taking taps meant for the list beneath it in
            // the same cell.
            var activityIndicator = new ActivityIndicator()
            {
                InputTransparent = true,
                HeightRequest = 50,
                WidthRequest = 50,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            activityIndicator.SetBinding(ActivityIndicator.ColorProperty, "DividerBottomColor", BindingMode.OneWay,
                                   converter: new ConverterBackgroundStringColor());

            // Visibility and running state both follow IsLondingAttachments, so the spinner shows
            // only while that flag is true.
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLondingAttachments", BindingMode.TwoWay);

            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLondingAttachments", BindingMode.TwoWay);

            // The header bar uses the chevron-down icon and the same AnexoCommand as the collapsed
            // bar, so tapping either one runs the same command.
            gridAnexo.Children.Add(GetMenuAnexos(SOLRITRALabelIcons.ChevronDown, "AnexoCommand", true), 0, 0);
            gridAnexo.Children.Add(_galleryListView, 0, 1);
            // The spinner is added after the list in the same cell, so it is drawn above the list.
            gridAnexo.Children.Add(activityIndicator, 0, 1);
            frameGallery.Content = gridAnexo;

            return frameGallery;
        }

        /// <summary>
        /// Builds the whole page. ContentHeader, ContentMaster and ContentBottom are created first,
        /// because GetMenuAnexos reads ContentBottom and the Add methods called at the end append
        /// into the header and body. The order of those calls sets the top-to-bottom order of date,
        /// subject, banner, text and poll.
        /// </summary>
        public override void Init()
        {
            ContentHeader = new StackLayout();
            ContentMaster = new StackLayout
            {
                Padding = new Thickness(10, 0, 10, 10),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = 0,
                Spacing = 0
            };

            ContentBottom = new StackLayout
            {
                Margin = new Thickness(0, 0, 0, 0),
                Spacing = 0
            };

            var gridPrincipal = new Grid()
            {
                Margin = new Thickness(0, 0, 0, 0),
                RowSpacing = 0
            };

            // Rows are star ratios that sum to 10. For example, 0.6, 8.6 and 0.8 give the header
            // 6%, the body 86% and the bottom bar 8% of the height. Small devices and Android
            // share this split; other platforms use 5%, 88% and 7%.
            if (EduFontSizeStyle.DeviceDeMenorTamanho())
            {
                gridPrincipal.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.6, GridUnitType.Star) });
                gridPrincipal.RowDefinitions.Add(new RowDefinition { Height = new GridLength(8.6, GridUnitType.Star) });
                gridPrincipal.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.8, GridUnitType.Star) });
            }
            else
            {
                if (Device.RuntimePlatform == "Android")
                {
                    gridPrincipal.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.6, GridUnitType.Star) });
                    gridPrincipal.RowDefinitions.Add(new RowDefinition { Height = new GridLength(8.6, GridUnitType.Star) });
                    gridPrincipal.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.8, GridUnitType.Star) });
                }
                else
                {
                    gridPrincipal.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) });
                    gridPrincipal.RowDefinitions.Add(new RowDefinition { Height = new GridLength(8.8, GridUnitType.Star) });
                    gridPrincipal.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.7, GridUnitType.Star) });
                }
            }

            gridPrincipal.Children.Add(ContentHeader, 0, 0);
            // The body row scrolls, so long messages scroll while the header and bottom bar stay
            // fixed.
            gridPrincipal.Children.Add(new ScrollView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = ContentMaster
            }, 0, 1);

            // The collapsed attachments bar shows only while IsAnexo is true.
            var stackAnexo = GetMenuAnexos(SOLRITRALabelIcons.ChevronUp, "AnexoCommand");
            stackAnexo.SetBinding(StackLayout.IsVisibleProperty, "IsAnexo");

            // The bar, and after it the gallery, go into the same row as the scroll view and are
            // added after it, so they are drawn over the body. The bar's End vertical option keeps
            // it at the bottom of that row.
            gridPrincipal.Children.Add(stackAnexo, 0, 1);

            _frameGallery = GetFrameGallery();
            _frameGallery.SetBinding(Frame.IsVisibleProperty, "IsAnexoOpen");
            gridPrincipal.Children.Add(_frameGallery, 0, 1);

            // ContentBottom is empty after Init; CreateBottomLine and RedesignBottomBar fill it
            // later.
            gridPrincipal.Children.Add(ContentBottom, 0, 2);

            Content = gridPrincipal;

            AddDataNotificacao();
            AddAssunto();
            AddBannerImage();
            AddTexto();
            AddEnquete();
        }

        /// <summary>
        /// Adds the send date to the header, run through ConverterDateTimeNullToEmpty and formatted
        /// with the short date pattern "{0:d}". A divider line anchored to the bottom of the header
        /// follows it.
        /// </summary>
        public virtual void AddDataNotificacao()
        {
            var lblDataNotificacao = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblDataNotificacao.FontSize = EduFontSizeStyle.Small;
            lblDataNotificacao.SetBinding(Label.TextColorProperty, "TextColorPrimary", BindingMode.OneWay);
            // The typed binding path vm.MsgIndividual.Mensagem.DataEnvioMensagem requires the
            // binding context to be an IMessageViewModel.
            lblDataNotificacao.SetBinding(Label.TextProperty, (IMessageViewModel vm) => vm.MsgIndividual.Mensagem.DataEnvioMensagem, converter: new ConverterDateTimeNullToEmpty(), stringFormat: "{0:d}");

            var stackDate = new StackLayout { Padding = new Thickness(10, 10, 0, 0) };
            stackDate.Children.Add(lblDataNotificacao);
            ContentHeader.Children.Add(stackDate);

            var stackLine = DesingPage.CreateStackLine();
            stackLine.Margin = 0;
            stackLine.Spacing = 0;
            stackLine.VerticalOptions = LayoutOptions.End;

            ContentHeader.Children.Add(stackLine);
            ContentHeader.Spacing = 0;
            ContentHeader.Margin = 0;

        }
        /// <summary>
        /// Adds the subject as the first body item, in bold and at the message text font size.
        /// </summary>
        public virtual void AddAssunto()
        {
            var lblAssunto = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblAssunto.FontSize = EduFontSizeStyle.MediumTextoMensagem;
            lblAssunto.FontAttributes = FontAttributes.Bold;
            lblAssunto.SetBinding(Label.TextColorProperty, "TextColorPrimary", BindingMode.OneWay);
            lblAssunto.SetBinding(Label.TextProperty, (IMessageViewModel vm) => vm.MsgIndividual.Mensagem.Assunto);
            ContentMaster.Children.Add(lblAssunto);
        }

        /// <summary>
        /// Adds the banner: a spinner shown while LoadingImage is true, with the image built from
        /// vm.Imagem.Imagem below it.
        /// </summary>
        public virtual void AddBannerImage()
        {
            var activityIndicator = new ActivityIndicator
            {
                IsRunning = true,
                IsVisible = true,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            activityIndicator.SetBinding(ActivityIndicator.ColorProperty, "TextColorPrimary");
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "LoadingImage");

            img = new Image
            {
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // ConverterByteArraytoImage builds the image source from the byte array.
            img.SetBinding(Image.SourceProperty, (IMessageViewModel vm) => vm.Imagem.Imagem, BindingMode.OneWay, converter: new ConverterByteArraytoImage());

            // The height request is bound to the same byte array through
            // ConverterSizeToZeroIfNotVisible with Size 150, so the image height is derived from
            // the data rather than fixed.
            img.SetBinding(VisualElement.HeightRequestProperty, (IMessageViewModel vm) => vm.Imagem.Imagem, BindingMode.OneWay,
                converter: new ConverterSizeToZeroIfNotVisible(){Size=150});

            // A single tap on the image executes MessageImageZoomDoubleTapCommand.
            var recognizer = new TapGestureRecognizer()
            {
                NumberOfTapsRequired = 1
            };

            recognizer.SetBinding(TapGestureRecognizer.CommandProperty, "MessageImageZoomDoubleTapCommand");

            img.GestureRecognizers.Add(recognizer);

            var stack = new StackLayout { Padding = new Thickness(10, 0, 10, 10) };
            stack.Children.Add(activityIndicator);
            stack.Children.Add(img);

            ContentMaster.Children.Add(stack);
        }

        /// <summary>
        /// Adds the message body twice: a formatted label bound to TextoMensagem and a WebView
        /// bound to HtmlSource. Both bind IsVisible to MessageIsHTML, the label through
        /// InverseBooleanConverter, and that flag decides which of the two shows.
        /// </summary>
        public virtual void AddTexto()
        {
            var lblTexto = SOLRITRABaseControl<SOLRITRAHtmlFormatedLabel>.Control;
            lblTexto.FontSize = EduFontSizeStyle.MediumTextoMensagem;
            lblTexto.SetBinding(Label.TextColorProperty, "TextColorPrimary", BindingMode.OneWay);
            lblTexto.SetBinding(Label.TextProperty, "TextoMensagem", BindingMode.TwoWay);
            lblTexto.SetBinding(VisualElement.IsVisibleProperty, "MessageIsHTML", BindingMode.TwoWay, converter: new InverseBooleanConverter());
            ContentMaster.Children.Add(lblTexto);
            ContentMaster.Children.Add(AddTextoWebView());
        }

        /// <summary>
        /// Creates the HTML body view, stores it in the WebView field and returns it for AddTexto
        /// to add. The effect is resolved by the name shown, and the navigation handlers pass
        /// events on to the view model.
        /// </summary>
        public virtual WebView AddTextoWebView()
        {
            var resolver = Xamarin.Forms.Effect.Resolve("dalbeRioEffect.WebViewEffects");
            WebView = new WebView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            WebView.Effects.Add(resolver);
            WebView.SetBinding(WebView.SourceProperty, "HtmlSource", BindingMode.TwoWay);
            WebView.SetBinding(VisualElement.IsVisibleProperty, "MessageIsHTML", BindingMode.TwoWay);
            WebView.Navigated += WebView_Navigated;
            WebView.Navigating += WebView_Navigating;
            return WebView;
        }

        /// <summary>
        /// Passes the whole navigating event args to WebViewMessageNavigatingCommand. It requires
        /// the binding context to be an IMessageViewModel whenever navigation happens.
        /// </summary>
        private  void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            ((IMessageViewModel)this.BindingContext).WebViewMessageNavigatingCommand.Execute(e);
        }

        /// <summary>
        /// Only the navigated URL is passed to WebViewMessageNavigatedCommand, not the event args.
        /// </summary>
        private void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            ((IMessageViewModel)this.BindingContext).WebViewMessageNavigatedCommand.Execute(e.Url);
        }

        /// <summary>
        /// Adds the poll section: a divider and rectangle, then the answer list. The whole
        /// section's visibility comes from TipoNotificacao through ConverterOpcaoEnqueteVisible,
        /// the same converter RedesignBottomBar uses to decide on the confirm button.
        /// </summary>
        public virtual void AddEnquete()
        {
            var stack = new StackLayout()
            {
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };

            stack.Children.Add(AddEnqueteOption());
            stack.Children.Add(AddEnqueteAnswers());

            stack.SetBinding(IsVisibleProperty, (IMessageViewModel vm) => vm.MsgIndividual.Mensagem.TipoNotificacao, BindingMode.OneWay,
                converter: new ConverterOpcaoEnqueteVisible());

            ContentMaster.Children.Add(stack);
        }

        public virtual StackLayout AddEnqueteOption()
        {
            var stack = new StackLayout()
            {
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };

            stack.Children.Add(DesingPage.CreateStackLine());
            stack.Children.Add(DesingPage.CreateStackRectangle());

            return stack;
        }

        /// <summary>
        /// Wraps a new OpcoesEnqueteListView in a stack indented 10 units from the left.
        /// </summary>
        public virtual StackLayout AddEnqueteAnswers()
        {
            var opcoesEnqueteListView = new OpcoesEnqueteListView();
            var stack = new StackLayout { VerticalOptions = LayoutOptions.StartAndExpand, Padding = new Thickness(10, 0, 0, 0) };

            stack.Children.Add(opcoesEnqueteListView);
            return stack;
        }

        /// <summary>
        /// Appends one divider line to ContentBottom. RedesignBottomBar clears ContentBottom, so a
        /// line added here is removed when that method runs.
        /// </summary>
        public virtual void CreateBottomLine()
        {
            ContentBottom.Children.Add(DesingPage.CreateStackLine());
        }

        /// <summary>
        /// Rebuilds the bottom action bar. Buttons are collected in this order: confirm when the
        /// type makes the poll visible, then the action link when the converter accepts linkAcao,
        /// then delete and add to calendar, which are always present, then copy barcode when
        /// ConverterIPTEVisible accepts the text. Each button becomes one column of a single-row
        /// grid, which goes under a fresh divider and replaces everything in ContentBottom.
        /// </summary>
        public virtual void RedesignBottomBar(string tipoNotificacao, string linkAcao, string textoMensagem)
        {
            Thickness margin = new Thickness(0, 0, 0, 0);

            var stackExcluir = DesingPage.StackBottomBotoesAcao(Translator["SEduCaptionExcluir"],
                "ExcluirMensagemCommand", SOLRITRALabelIcons.Excluir, EduFontSizeStyle.Large, false, margin);
            var stackIncluirEvento = DesingPage.StackBottomBotoesAcao(Translator["SEduLabelIncluirEvento"],
                "AdicionarAoCalendarioCommand", SOLRITRALabelIcons.CalendarioAdicionar, EduFontSizeStyle.Large, false, margin);


            var list = new List<StackLayout>();
            if (IsVisibleOption(new ConverterOpcaoEnqueteVisible(), tipoNotificacao))
            {
                var stackConfirmarEnquete = DesingPage.StackBottomBotoesAcao(Translator["SEduCaptionConfirmar"],
                "ConfirmarEnqueteCommand", SOLRITRALabelIcons.Confirmar, EduFontSizeStyle.Large, false, margin);
                list.Add(stackConfirmarEnquete);
            }
            if (IsVisibleOption(new ConverterStringIsNullOrEmptyToBool(), linkAcao))
            {
                // Unlike the other buttons, this one receives the string
                // "MsgIndividual.Mensagem.LinkAcao" and true, instead of translated text and
                // false.
                var stackLinkAcao = DesingPage.StackBottomBotoesAcao("MsgIndividual.Mensagem.LinkAcao",
                "ExecutarAcaoCommand", SOLRITRALabelIcons.Executar, EduFontSizeStyle.Large, true, margin);
                list.Add(stackLinkAcao);
            }
            list.Add(stackExcluir);
            list.Add(stackIncluirEvento);

            if (IsVisibleOption(new ConverterIPTEVisible(), textoMensagem))
            {
                var stackCopiarCodigoBarras = DesingPage.StackBottomBotoesAcao(Translator["SEduLabelCopiarBoleto"],
                "CopidarIPTECommand", SOLRITRALabelIcons.FileCopy, EduFontSizeStyle.Large, false, margin);
                list.Add(stackCopiarCodigoBarras);
            }

            // The list always holds at least the two fixed buttons, so Count is between 2 and 5
            // and the division never divides by zero. Integer division gives 5, 3, 2 or 2. Because
            // every column gets the same star value, the columns always share the width equally.
            var widthRequest = 10 / list.Count;

            var gridRow = new Grid
            {
                Margin = new Thickness(0, 3, 0, 0),
                RowSpacing = 0,

                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            for (var i = 0; i < list.Count; i++)
            {
                gridRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(widthRequest, GridUnitType.Star) });
            }

            for (var i = 0; i < list.Count; i++)
            {
                gridRow.Children.Add(list[i], i, 0);
            }

            // Clearing first makes repeated calls replace the bar instead of stacking a second
            // one.
            ContentBottom.Children.Clear();
            var siLine = DesingPage.CreateStackLine();
            siLine.Margin = new Thickness(0, 0, 0, 0);
            ContentBottom.Children.Add(siLine);
            ContentBottom.Children.Add(gridRow);
        }

        /// <summary>
        /// Uses a value converter as a yes/no test: Convert is called with only the value, and with
        /// null target type, parameter and culture. A bool result is returned as is. Any other
        /// result, including null, or any exception counts as false, so a converter that throws
        /// simply hides the button.
        /// </summary>
        private bool IsVisibleOption(IValueConverter converter, object valor)
        {
            try
            {
                var retorno = converter.Convert(valor, null, null, null);
                if (retorno is bool)
                    return (bool)retorno;
                return false;
            }
            catch
            {

                return false;
            }

        }
    }
}

/*
 * Builds the digital-wallet payment page in code, with no XAML. A resource dictionary of
 * converters, colors and styles is filled first and assigned to the page. Then a view tree is
 * built under an AbsoluteLayout that holds two full-size layers: the main content (card carousel,
 * installments, automatic payment, pay actions) and a CVV popup overlay. Almost every changing
 * value comes through bindings to the page's BindingContext, a few events go to the class's own
 * handlers, and Translate supplies the localized text.
 */
using System;
using System.Collections.Generic;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
	public partial class CarteiraDigitalPage : SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage, SyviRia.Dalberio.Views.Page.Interface.Financeiro.ICarteiraDigitalPage, SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage
	{
		/// <summary>
		/// Points at the page itself. It is assigned as the first step of InitializeComponent.
		/// </summary>
		private CarteiraDigitalPage viewCarteiraDigital;
		/// <summary>
		/// This field and the next three are assigned only inside InitializeComponent, so they stay
		/// null until it has run. They keep the carousel, installment picker, popup overlay and CVV
		/// entry reachable from the rest of the class.
		/// </summary>
		private CarouselViewControl carouselView;
		private Picker pckParcelas;
		private ContentView popup;
		private Entry entryCvv;

		/// <summary>
		/// Order matters here. Resources are assigned before any view uses them, cardTemplateLoader
		/// is configured before its template reaches the carousel, and Content is set only once the
		/// whole tree exists.
		/// </summary>
		private void InitializeComponent ()
		{
			viewCarteiraDigital = this;

			var resources = new ResourceDictionary ();
			resources.Add ("cvByteArrayToImage", new SyviRia.Dalberio.Helpers.Converter.ConverterByteArraytoImage ());
			// Held in a local because it is used twice: under a key in the dictionary, and passed
			// straight into the installment-value binding further down, not looked up by key.
			var numberToMoney = new SyviRia.Dalberio.Helpers.Converter.ConverterNumberToMoney ();
			resources.Add ("cvNumberToMoney", numberToMoney);
			resources.Add ("cvDatetimeShortDateFormat", new SyviRia.Dalberio.Helpers.Converter.ConverterDatetimeShortDateFormat ());
			resources.Add ("CardLightConverter", new SyviRia.Dalberio.Helpers.Converter.PagamentoCartao.CardFlagToImageConverter ());
			resources.Add ("CardCenterImageConverter", new SyviRia.Dalberio.Helpers.Converter.PagamentoCartao.CardNumberToCenterImageConverter ());

			// Maps each card flag to a background color. It is stored under "CardColorConverter"
			// for lookup by key, presumably from the card item template.
			var cardColorConverter = new SyviRia.Dalberio.Helpers.Converter.PagamentoCartao.CardFlagToColorConverter ();
			cardColorConverter.AddCardColor = Color.FromHex ("#BCC2C9");
			cardColorConverter.Amex = Color.FromHex ("#3177CB");
			cardColorConverter.Dinners = Color.FromHex ("#1C3C62");
			cardColorConverter.Elo = Color.FromHex ("#000000");
			cardColorConverter.JCB = Color.FromHex ("#9E2921");
			cardColorConverter.MasterCard = Color.FromHex ("#394854");
			cardColorConverter.NotRecognized = Color.FromHex ("#9E2921");
			cardColorConverter.Visa = Color.FromHex ("#2867BA");
			resources.Add ("CardColorConverter", cardColorConverter);

			// Page-level color keys. Descendants resolve them through resource lookups such as the
			// DynamicResource in the card frame style.
			resources.Add ("Primary", Color.FromHex ("#F2EFEF"));
			resources.Add ("PrimaryDark", Color.FromHex ("#75849D"));
			resources.Add ("Secondary", Color.FromHex ("#B5BBC2"));
			resources.Add ("Accent", Color.FromHex ("#F2EFEF"));
			resources.Add ("LightColor", Color.FromHex ("#F2EFEF"));
			resources.Add ("colorBackgroundCardsCell", Color.FromHex ("#FFFFFF"));
			resources.Add ("colorBackgroundCardsFundo", Color.FromHex ("#F2F2F2"));

			// The fill and text colors come from bindings to MenuBackGroundColorProp and
			// MenuTextColorProp, so the buttons follow whatever menu colors the BindingContext
			// exposes.
			var buttonBaseStyle = new Xamarin.Forms.Style (typeof (Button));
			buttonBaseStyle.Setters.Add (new Setter { Property = Button.BorderWidthProperty, Value = 0d });
			buttonBaseStyle.Setters.Add (new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Binding ("MenuBackGroundColorProp") });
			buttonBaseStyle.Setters.Add (new Setter { Property = Button.TextColorProperty, Value = new Binding ("MenuTextColorProp") });
			resources.Add ("styleSOLRITRAButtonBase", buttonBaseStyle);

			// Swaps the two bound colors of the base style and adds a 1-unit border in the menu
			// background color. The cancel button in the popup uses it, so it shows beside the
			// filled pay button.
			var buttonBaseInverseStyle = new Xamarin.Forms.Style (typeof (Button));
			buttonBaseInverseStyle.Setters.Add (new Setter { Property = Button.BorderWidthProperty, Value = 1d });
			buttonBaseInverseStyle.Setters.Add (new Setter { Property = Button.BorderColorProperty, Value = new Binding ("MenuBackGroundColorProp") });
			buttonBaseInverseStyle.Setters.Add (new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Binding ("MenuTextColorProp") });
			buttonBaseInverseStyle.Setters.Add (new Setter { Property = Button.TextColorProperty, Value = new Binding ("MenuBackGroundColorProp") });
			resources.Add ("styleSOLRITRAButtonBaseInverse", buttonBaseInverseStyle);

			var entryStyle = new Xamarin.Forms.Style (typeof (Entry));
			// The font family and size come from static library values read once, when this style
			// is created.
			entryStyle.Setters.Add (new Setter { Property = Entry.FontFamilyProperty, Value = SyviRia.Lib.Xamarin.Forms.Utils.SOLRITRAFont.DefaultFontFamily });
			entryStyle.Setters.Add (new Setter { Property = Entry.FontSizeProperty, Value = SyviRia.Dalberio.Views.Style.EduFontSizeStyle.Medium });
			resources.Add ("styleEntry", entryStyle);

			// Default label look: bold black medium text that is cut at the tail. Labels below set
			// Style explicitly and do not use this one.
			var labelStyle = new Xamarin.Forms.Style (typeof (Label));
			labelStyle.Setters.Add (new Setter { Property = Label.FontFamilyProperty, Value = SyviRia.Lib.Xamarin.Forms.Utils.SOLRITRAFont.DefaultFontFamily });
			labelStyle.Setters.Add (new Setter { Property = Label.FontSizeProperty, Value = SyviRia.Dalberio.Views.Style.EduFontSizeStyle.Medium });
			labelStyle.Setters.Add (new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
			labelStyle.Setters.Add (new Setter { Property = View.MarginProperty, Value = new Thickness (0) });
			labelStyle.Setters.Add (new Setter { Property = Label.TextColorProperty, Value = Color.FromHex ("#000000") });
			labelStyle.Setters.Add (new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
			resources.Add ("styleLabel", labelStyle);

			var linkLabelStyle = new Xamarin.Forms.Style (typeof (Label));
			linkLabelStyle.Setters.Add (new Setter { Property = Label.TextColorProperty, Value = new Binding ("MenuBackGroundColorProp") });
			linkLabelStyle.Setters.Add (new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
			resources.Add ("styleLinkLabel", linkLabelStyle);

			var labelVencimentoStyle = new Xamarin.Forms.Style (typeof (Label));
			labelVencimentoStyle.Setters.Add (new Setter { Property = Label.TextColorProperty, Value = Color.Gray });
			// Device.GetNamedSize is evaluated here, once, so the size is fixed for the life of
			// the page.
			labelVencimentoStyle.Setters.Add (new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize (NamedSize.Small, typeof (Label)) });
			labelVencimentoStyle.Setters.Add (new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start });
			labelVencimentoStyle.Setters.Add (new Setter { Property = View.MarginProperty, Value = new Thickness (0) });
			resources.Add ("styleLabelVencimento", labelVencimentoStyle);

			// Turns the frame shadow on for Android and off for iOS.
			var frameShadow = new OnPlatform<bool> {
				Platforms = {
					new On { Platform = new List<string> { "iOS" }, Value = false },
					new On { Platform = new List<string> { "Android" }, Value = true }
				}
			};
			// Only parcelasFrame uses this style. Local values set on that frame, such as its
			// Margin, Padding and platform HeightRequest, outrank these setters, so the 80 height
			// and the 4,0,4 margin here do not reach it.
			var frameCardsStyle = new Xamarin.Forms.Style (typeof (Frame));
			frameCardsStyle.Setters.Add (new Setter { Property = Frame.CornerRadiusProperty, Value = 4f });
			frameCardsStyle.Setters.Add (new Setter { Property = View.MarginProperty, Value = new Thickness (0, 4, 0, 4) });
			// Because the value is a DynamicResource, the frame's background is looked up by key
			// against the page's Resources. It follows "colorBackgroundCardsCell" (white) and
			// would follow any later change to that entry.
			frameCardsStyle.Setters.Add (new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource ("colorBackgroundCardsCell") });
			// The cast takes the OnPlatform value for the current platform at this point. On a
			// platform that is neither iOS nor Android it gives default(bool), which is false.
			frameCardsStyle.Setters.Add (new Setter { Property = Frame.HasShadowProperty, Value = (bool)frameShadow });
			frameCardsStyle.Setters.Add (new Setter { Property = Layout.IsClippedToBoundsProperty, Value = true });
			frameCardsStyle.Setters.Add (new Setter { Property = Layout.PaddingProperty, Value = new Thickness (10) });
			frameCardsStyle.Setters.Add (new Setter { Property = VisualElement.HeightRequestProperty, Value = 80d });
			frameCardsStyle.Setters.Add (new Setter { Property = Frame.BorderColorProperty, Value = Color.Black });
			resources.Add ("styleFrameCards", frameCardsStyle);

			// The page title is bound to the BindingContext's Title property, not set as fixed
			// text.
			SetBinding (TitleProperty, "Title");
			BackgroundColor = Color.FromHex ("#F2EFEF");
			Resources = resources;

			// The "Gerenciar" toolbar button only runs GerenciarCarteiraCommand from the
			// BindingContext.
			var gerenciarItem = new ToolbarItem ();
			gerenciarItem.SetBinding (MenuItem.CommandProperty, "GerenciarCarteiraCommand");
			gerenciarItem.Order = ToolbarItemOrder.Primary;
			gerenciarItem.Text = "Gerenciar";
			ToolbarItems.Add (gerenciarItem);

			// An AbsoluteLayout is used so the main stack and the popup can overlap. The popup is
			// added last, so it draws on top when it is visible.
			var rootLayout = new AbsoluteLayout ();

			var mainStack = new StackLayout ();
			// Proportional bounds (0,0,1,1) with AbsoluteLayoutFlags.All make the stack fill the
			// whole layout, whatever the screen size.
			AbsoluteLayout.SetLayoutBounds (mainStack, new Rectangle (0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags (mainStack, AbsoluteLayoutFlags.All);
			mainStack.Children.Add (new HeaderValorVencimentoUsuario ());

			var carouselContainer = new StackLayout ();
			carouselContainer.BackgroundColor = Color.FromHex ("#F2EFEF");
			// The container is 245 tall while the carousel is 230, which leaves a small strip for
			// the add-card icon below it.
			carouselContainer.HeightRequest = 245;

			var cardsStack = new StackLayout ();
			cardsStack.Padding = new Thickness (0);

			carouselView = new CarouselViewControl ();
			carouselView.SetBinding (CarouselViewControl.CurrentPageIndicatorTintColorProperty, "MenuBackGroundColorProp");
			carouselView.HeightRequest = 230;
			carouselView.HorizontalOptions = LayoutOptions.FillAndExpand;
			carouselView.SetValue (CarouselViewControl.IndicatorsTintColorProperty, Color.LightGray);
			// One carousel page is shown per item of ListaCarteiraDigital, and the current page is
			// bound to SelectedImagePosition.
			carouselView.SetBinding (CarouselViewControl.ItemsSourceProperty, "ListaCarteiraDigital");
			carouselView.SetBinding (CarouselViewControl.PositionProperty, "SelectedImagePosition");
			// CarouselView_PropertyChanged receives every property change on the carousel, not
			// only position changes, so the handler must filter by property name.
			carouselView.PropertyChanged += CarouselView_PropertyChanged;
			carouselView.SetValue (CarouselViewControl.ShowIndicatorsProperty, true);
			carouselView.VerticalOptions = LayoutOptions.Start;

			var cardTemplateLoader = new CartaoTemplateLoader ();
			var cardTemplate = new DataTemplate (cardTemplateLoader.LoadDataTemplate);
			cardTemplateLoader.parentValues = new object[] { cardTemplate, carouselView, cardsStack, carouselContainer, mainStack, rootLayout, this };
			cardTemplateLoader.root = this;
			carouselView.SetValue (CarouselViewControl.ItemTemplateProperty, cardTemplate);
			cardsStack.Children.Add (carouselView);

			// A plus-circle icon under the carousel. Tapping it calls
			// IncluirCartaoCarteira_Tapped. The -10 margin pulls it up against the carousel.
			var incluirCartaoLabel = new SyviRia.Dalberio.Views.Components.EduLabel ();
			incluirCartaoLabel.Margin = new Thickness (-10);
			incluirCartaoLabel.FontSize = Device.GetNamedSize (NamedSize.Large, typeof (Label));
			incluirCartaoLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
			incluirCartaoLabel.HorizontalTextAlignment = TextAlignment.Center;
			incluirCartaoLabel.SetValue (SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcon.IconTextProperty, SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcons.PlusCircle);
			incluirCartaoLabel.TextColor = Color.LightGray;
			incluirCartaoLabel.VerticalOptions = LayoutOptions.EndAndExpand;
			var incluirCartaoTap = new TapGestureRecognizer ();
			incluirCartaoTap.Tapped += IncluirCartaoCarteira_Tapped;
			incluirCartaoLabel.GestureRecognizers.Add (incluirCartaoTap);
			cardsStack.Children.Add (incluirCartaoLabel);

			carouselContainer.Children.Add (cardsStack);
			mainStack.Children.Add (carouselContainer);

			// White lower area that fills the remaining height. It stacks the installment row, the
			// automatic-payment row and the pay actions.
			var paymentStack = new StackLayout ();
			paymentStack.Padding = new Thickness (0);
			paymentStack.BackgroundColor = Color.White;
			paymentStack.HorizontalOptions = LayoutOptions.FillAndExpand;
			paymentStack.VerticalOptions = LayoutOptions.FillAndExpand;

			var parcelasFrame = new Frame ();
			parcelasFrame.Margin = new Thickness (20, 10, 20, 0);
			parcelasFrame.Padding = new Thickness (0);
			// The outline color comes from ColorFrame in the BindingContext.
			parcelasFrame.SetBinding (Frame.OutlineColorProperty, "ColorFrame");
			parcelasFrame.Style = frameCardsStyle;
			parcelasFrame.VerticalOptions = LayoutOptions.Start;
			var parcelasFrameHeight = new OnPlatform<double> {
				Platforms = {
					new On { Platform = new List<string> { "iOS" }, Value = 35d },
					new On { Platform = new List<string> { "Android" }, Value = 33d }
				}
			};
			// The explicit cast picks 35 on iOS and 33 on Android. On any other platform it gives
			// 0.
			parcelasFrame.HeightRequest = (double)parcelasFrameHeight;

			var parcelasStack = new StackLayout ();
			// A centered FlexLayout that lays the pieces out in one row: the "Parcelas:" caption,
			// the picker, " de ", and the amount per installment.
			var parcelasFlex = new FlexLayout ();
			parcelasFlex.AlignContent = FlexAlignContent.Center;
			parcelasFlex.AlignItems = FlexAlignItems.Center;
			parcelasFlex.JustifyContent = FlexJustify.Center;

			var parcelasLabel = new Label ();
			parcelasLabel.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Label));
			parcelasLabel.HorizontalOptions = LayoutOptions.End;
			parcelasLabel.Text = Translate ("SEduParcelasDoisPontos");
			parcelasLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
			parcelasFlex.Children.Add (parcelasLabel);

			pckParcelas = new Picker ();
			// The picker offers ListaNumeroParcelas and writes the chosen item to
			// DadosCartao.NumeroParcelas. The 25 width keeps it as narrow as the selected number.
			pckParcelas.Title = Translate ("SEduSelecioneNumeroDeParcelas");
			pckParcelas.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Picker));
			pckParcelas.HorizontalOptions = LayoutOptions.Start;
			pckParcelas.SetBinding (Picker.ItemsSourceProperty, "ListaNumeroParcelas");
			pckParcelas.SetBinding (Picker.SelectedItemProperty, "DadosCartao.NumeroParcelas");
			pckParcelas.VerticalOptions = LayoutOptions.CenterAndExpand;
			pckParcelas.WidthRequest = 25;
			var pckParcelasHeight = new OnPlatform<double> {
				Platforms = {
					new On { Platform = new List<string> { "iOS" }, Value = 35d },
					new On { Platform = new List<string> { "Android" }, Value = 40d }
				}
			};
			pckParcelas.HeightRequest = (double)pckParcelasHeight;
			parcelasFlex.Children.Add (pckParcelas);

			var deLabel = new Label ();
			deLabel.FontAttributes = FontAttributes.Bold;
			deLabel.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Label));
			deLabel.HorizontalOptions = LayoutOptions.Start;
			deLabel.Text = " de ";
			deLabel.VerticalOptions = LayoutOptions.Center;
			parcelasFlex.Children.Add (deLabel);

			var valorParcelasLabel = new Label ();
			valorParcelasLabel.FontAttributes = FontAttributes.Bold;
			valorParcelasLabel.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Label));
			valorParcelasLabel.HorizontalOptions = LayoutOptions.Start;
			// The amount per installment is formatted as currency by the same converter instance
			// stored under "cvNumberToMoney".
			valorParcelasLabel.SetBinding (Label.TextProperty, new Binding ("DadosCartao.ValorDasParcelas", converter: numberToMoney));
			valorParcelasLabel.VerticalOptions = LayoutOptions.Center;
			parcelasFlex.Children.Add (valorParcelasLabel);

			parcelasStack.Children.Add (parcelasFlex);
			parcelasFrame.Content = parcelasStack;
			paymentStack.Children.Add (parcelasFrame);

			// The whole automatic-payment row shows or hides through
			// HabilitarPagamentoAutomaticoVisible.
			var pagamentoAutomaticoStack = new StackLayout ();
			pagamentoAutomaticoStack.Margin = new Thickness (20, 0, 20, 0);
			pagamentoAutomaticoStack.HorizontalOptions = LayoutOptions.EndAndExpand;
			pagamentoAutomaticoStack.SetBinding (VisualElement.IsVisibleProperty, "HabilitarPagamentoAutomaticoVisible");
			pagamentoAutomaticoStack.Orientation = StackOrientation.Horizontal;

			var pagamentoRecorrenteLabel = new Label ();
			pagamentoRecorrenteLabel.HorizontalTextAlignment = TextAlignment.Center;
			pagamentoRecorrenteLabel.Style = linkLabelStyle;
			pagamentoRecorrenteLabel.Text = Translate ("SEduHabilitarPagamentoRecorrente");
			// This binding is a local value, so it overrides the TextColor setter of
			// linkLabelStyle. The label therefore takes its color from
			// DadosCartao.TextColorPagAutomaticoEnabled.
			pagamentoRecorrenteLabel.SetBinding (Label.TextColorProperty, "DadosCartao.TextColorPagAutomaticoEnabled");
			pagamentoRecorrenteLabel.VerticalTextAlignment = TextAlignment.Center;
			pagamentoAutomaticoStack.Children.Add (pagamentoRecorrenteLabel);

			var pagamentoAutomaticoSwitch = new Switch ();
			pagamentoAutomaticoSwitch.SetBinding (VisualElement.IsEnabledProperty, "DadosCartao.HabilitarPagamentoAutomaticoEnabled");
			pagamentoAutomaticoSwitch.SetBinding (Switch.IsToggledProperty, "DadosCartao.HabilitarPagamentoAutomatico");
			pagamentoAutomaticoSwitch.SetBinding (Switch.OnColorProperty, "MenuBackGroundColorProp");
			// Toggled is raised whenever IsToggled changes, including changes pushed by the
			// binding. HabilitarPagamento_Toggled therefore also runs when the view model changes
			// the flag itself, not only on taps.
			pagamentoAutomaticoSwitch.Toggled += HabilitarPagamento_Toggled;
			pagamentoAutomaticoStack.Children.Add (pagamentoAutomaticoSwitch);

			paymentStack.Children.Add (pagamentoAutomaticoStack);

			// Sits at the bottom of the payment area (EndAndExpand) and holds the pay button and
			// the link to pay with a new card.
			var pagarStack = new StackLayout ();
			pagarStack.Padding = new Thickness (20, 0, 20, 0);
			pagarStack.HeightRequest = 80;
			pagarStack.VerticalOptions = LayoutOptions.EndAndExpand;

			var pagarButton = new Button ();
			pagarButton.Margin = new Thickness (0);
			// Pay does not charge anything directly. It runs MostrarPopupCommand, which presumably
			// sets PopupPagarVisible and opens the CVV overlay. PagarButtonEnabled controls
			// whether it can be pressed.
			pagarButton.SetBinding (Button.CommandProperty, "MostrarPopupCommand");
			pagarButton.HeightRequest = 45;
			pagarButton.SetBinding (VisualElement.IsEnabledProperty, "PagarButtonEnabled");
			pagarButton.Style = buttonBaseStyle;
			pagarButton.Text = Translate ("SEduPagar");
			pagarButton.VerticalOptions = LayoutOptions.Center;
			pagarStack.Children.Add (pagarButton);

			var novoCartaoLabel = new Label ();
			novoCartaoLabel.HorizontalTextAlignment = TextAlignment.Center;
			novoCartaoLabel.Style = linkLabelStyle;
			novoCartaoLabel.Text = Translate ("SEduPagarComUmNovoCartao");
			novoCartaoLabel.VerticalTextAlignment = TextAlignment.Center;
			// The new-card link works only through PagarComOutroCartaoCommand in the
			// BindingContext. There is no code-behind handler.
			var novoCartaoTap = new TapGestureRecognizer ();
			novoCartaoTap.SetBinding (TapGestureRecognizer.CommandProperty, "PagarComOutroCartaoCommand");
			novoCartaoLabel.GestureRecognizers.Add (novoCartaoTap);
			pagarStack.Children.Add (novoCartaoLabel);

			paymentStack.Children.Add (pagarStack);
			mainStack.Children.Add (paymentStack);
			rootLayout.Children.Add (mainStack);

			// Full-screen overlay over the main stack, visible while PopupPagarVisible is true. In
			// the #C0808080 color the first byte is alpha, so the grey is partly see-through and
			// the page stays faintly visible behind the centered white box.
			popup = new ContentView ();
			popup.Padding = new Thickness (10, 0);
			AbsoluteLayout.SetLayoutBounds (popup, new Rectangle (0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags (popup, AbsoluteLayoutFlags.All);
			popup.BackgroundColor = Color.FromHex ("#C0808080");
			popup.SetBinding (VisualElement.IsVisibleProperty, "PopupPagarVisible");

			var popupStack = new StackLayout ();
			popupStack.Padding = new Thickness (10);
			popupStack.BackgroundColor = Color.White;
			popupStack.HorizontalOptions = LayoutOptions.Center;
			popupStack.Orientation = StackOrientation.Vertical;
			popupStack.VerticalOptions = LayoutOptions.Center;

			var cvvTitleLabel = new Label ();
			cvvTitleLabel.FontSize = 25;
			cvvTitleLabel.HorizontalOptions = LayoutOptions.Fill;
			cvvTitleLabel.Text = Translate ("SEduDigiteOCvvDoCartao");
			cvvTitleLabel.TextColor = Color.Black;
			popupStack.Children.Add (cvvTitleLabel);

			var separator = new BoxView ();
			separator.HeightRequest = 1.5;
			separator.HorizontalOptions = LayoutOptions.FillAndExpand;
			separator.Color = Color.LightGray;
			popupStack.Children.Add (separator);

			var cvvInfoLabel = new Label ();
			cvvInfoLabel.FontSize = 18;
			cvvInfoLabel.HorizontalOptions = LayoutOptions.Fill;
			cvvInfoLabel.Text = Translate ("SEduParaQueSejaEfetuadoPagamentoInformeCodigoSeguranca");
			cvvInfoLabel.TextColor = Color.Gray;
			popupStack.Children.Add (cvvInfoLabel);

			var cvvStack = new StackLayout ();
			cvvStack.HorizontalOptions = LayoutOptions.Center;
			cvvStack.Orientation = StackOrientation.Horizontal;

			// The CVV is written to DadosCartao.SecurityCode. The numeric keyboard, MaxLength 4
			// and the "####" mask all hold it to at most four characters, and ValidateMask is
			// turned off on the behavior.
			entryCvv = new Entry ();
			entryCvv.HorizontalOptions = LayoutOptions.Start;
			entryCvv.Keyboard = Keyboard.Numeric;
			entryCvv.MaxLength = 4;
			entryCvv.Placeholder = "CVV";
			entryCvv.SetBinding (Entry.TextProperty, "DadosCartao.SecurityCode");
			entryCvv.VerticalOptions = LayoutOptions.CenterAndExpand;
			entryCvv.WidthRequest = 57;
			var cvvMask = new SyviRia.Dalberio.Views.Behaviors.MaskedBehavior ();
			cvvMask.SetValue (SyviRia.Dalberio.Views.Behaviors.MaskedBehavior.MaskProperty, "####");
			cvvMask.ValidateMask = false;
			entryCvv.Behaviors.Add (cvvMask);
			cvvStack.Children.Add (entryCvv);

			var cvvImage = new Image ();
			cvvImage.Aspect = Aspect.AspectFit;
			cvvImage.HeightRequest = 60;
			// The image comes from an embedded resource. The markup extension is called directly,
			// with no service provider, and its result is cast to ImageSource.
			cvvImage.Source = (ImageSource)new SyviRia.Dalberio.Extensions.ImageResourceExtension { Source = "SyviRia.Dalberio.Images.cvv.png" }.ProvideValue (null);
			cvvImage.WidthRequest = 60;
			cvvStack.Children.Add (cvvImage);

			// An empty label added as a third child of the CVV row, beside the entry and the
			// image.
			var cvvSpacer = new Label ();
			cvvSpacer.Text = "";
			cvvStack.Children.Add (cvvSpacer);

			popupStack.Children.Add (cvvStack);

			var popupButtonsStack = new StackLayout ();
			popupButtonsStack.HorizontalOptions = LayoutOptions.Center;
			popupButtonsStack.Orientation = StackOrientation.Horizontal;

			// Cancel goes through CancelarPopupCommand and uses the inverse style. The confirm
			// button below instead raises Payment_Clicked in the class, which runs the payment
			// with the CVV entered.
			var cancelarButton = new Button ();
			cancelarButton.SetBinding (Button.CommandProperty, "CancelarPopupCommand");
			cancelarButton.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Button));
			cancelarButton.HorizontalOptions = LayoutOptions.Center;
			cancelarButton.Style = buttonBaseInverseStyle;
			cancelarButton.Text = Translate ("SEduCaptionCancelar");
			cancelarButton.VerticalOptions = LayoutOptions.CenterAndExpand;
			cancelarButton.WidthRequest = 80;
			popupButtonsStack.Children.Add (cancelarButton);

			var confirmarPagamentoButton = new Button ();
			confirmarPagamentoButton.Clicked += Payment_Clicked;
			confirmarPagamentoButton.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Button));
			confirmarPagamentoButton.HorizontalOptions = LayoutOptions.Center;
			confirmarPagamentoButton.Style = buttonBaseStyle;
			confirmarPagamentoButton.Text = Translate ("SEduPagar");
			confirmarPagamentoButton.VerticalOptions = LayoutOptions.CenterAndExpand;
			confirmarPagamentoButton.WidthRequest = 80;
			popupButtonsStack.Children.Add (confirmarPagamentoButton);

			popupStack.Children.Add (popupButtonsStack);
			popup.Content = popupStack;
			rootLayout.Children.Add (popup);

			// Assigned only after both layers are fully built, so the page never shows a
			// half-built tree.
			Content = rootLayout;
		}

		/// <summary>
		/// Resolves a localization key by calling TranslateExtension.ProvideValue with no service
		/// provider. The explicit cast throws InvalidCastException if anything other than a string
		/// or null comes back.
		/// </summary>
		private static string Translate (string key)
		{
			return (string)new SyviRia.Dalberio.Localization.TranslateExtension { Text = key }.ProvideValue (null);
		}
	}
}

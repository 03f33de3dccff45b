/*
 * Builds the whole page in code: it registers converters, per-platform font sizes and styles as
 * resources, wires section templates into a selector, and lays out a cover-and-title header above
 * a list of sections bound to TemplatesPublicacao.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DynamicResource = Xamarin.Forms.Internals.DynamicResource;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, IPublicacaoBibliotecaPage, IRMSPage
    {
        public PublicacaoBibliotecaPage()
        { InitializeComponent(); }

        /// <summary>
        /// Font-size resources are added before the styles that look them up by DynamicResource.
        /// The selector is built from the same template instances that are registered as resources.
        /// On top of the cover, the image and the placeholder text switch visibility through
        /// opposite bindings on SemImagem.
        /// </summary>
        private void InitializeComponent()
        {
            page = this;
            SetBinding(TitleProperty, new Binding("Title"));

            Resources.Add("ConverterDateTimeNullToEmpty", new ConverterDateTimeNullToEmpty());
            var inverseBooleanConverter = new InverseBooleanConverter();
            Resources.Add("InverseBooleanConverter", inverseBooleanConverter);
            var borderColor = Color.FromHex("#ECECEC");
            Resources.Add("BorderColor", borderColor);

            var fontFamilyStyle = new OnPlatform<string>();
            fontFamilyStyle.Android = SOLRITRAFont.DefaultFontFamily;
            Resources.Add("FontFamilyStyle", fontFamilyStyle);

            var fontSizeSmall = new OnPlatform<double>();
            fontSizeSmall.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = 11.0 });
            fontSizeSmall.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = 12.0 });
            Resources.Add("FontSizeSmall", (double)fontSizeSmall);

            var fontSizeMedium = new OnPlatform<double>();
            fontSizeMedium.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = 13.0 });
            fontSizeMedium.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = 14.0 });
            Resources.Add("FontSizeMedium", (double)fontSizeMedium);

            var fontSizeLarge = new OnPlatform<double>();
            fontSizeLarge.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = 16.0 });
            fontSizeLarge.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = 17.0 });
            Resources.Add("FontSizeLarge", (double)fontSizeLarge);

            var labelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily },
                    new Setter { Property = Label.FontSizeProperty, Value = new DynamicResource("FontSizeSmall") },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0) },
                    new Setter { Property = Label.TextColorProperty, Value = Color.Black }
                }
            };
            Resources.Add("LabelStyle", labelStyle);

            var labelStyleBold = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = new DynamicResource("FontFamilyStyle") },
                    new Setter { Property = Label.FontSizeProperty, Value = new DynamicResource("FontSizeMedium") },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.WordWrap },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0) },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                    new Setter { Property = Label.TextColorProperty, Value = Color.Black }
                }
            };
            Resources.Add("LabelStyleBold", labelStyleBold);

            var gridStyle = new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter { Property = Grid.RowSpacingProperty, Value = 0d },
                    new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0) },
                    new Setter { Property = Layout.IsClippedToBoundsProperty, Value = true }
                }
            };
            Resources.Add("GridStyle", gridStyle);

            var stackLayoutStyle = new Style(typeof(StackLayout))
            {
                Setters =
                {
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0) },
                    new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White }
                }
            };
            Resources.Add("StackLayoutStyle", stackLayoutStyle);

            var hasShadow = new OnPlatform<bool>();
            hasShadow.Android = true;
            hasShadow.iOS = false;
            var frameStyle = new Style(typeof(Frame))
            {
                Setters =
                {
                    new Setter { Property = Frame.CornerRadiusProperty, Value = 4f },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(2) },
                    new Setter { Property = Frame.HasShadowProperty, Value = hasShadow },
                    new Setter { Property = Frame.BorderColorProperty, Value = borderColor },
                    new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) },
                    new Setter { Property = Layout.IsClippedToBoundsProperty, Value = true }
                }
            };
            Resources.Add("FrameStyle", frameStyle);

            var buttonStyle = new Style(typeof(Button))
            {
                Setters =
                {
                    new Setter { Property = Button.BorderWidthProperty, Value = 0d },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Binding("MenuBackGroundColor") },
                    new Setter { Property = Button.TextColorProperty, Value = new Binding("MenuTextColorProp") },
                    new Setter { Property = Button.BorderColorProperty, Value = new Binding("MenuBackGroundColor") },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(3, 3, 3, 3) },
                    new Setter { Property = Button.BorderWidthProperty, Value = 1d },
                    new Setter { Property = Button.FontSizeProperty, Value = new DynamicResource("FontSizeLarge") }
                }
            };
            Resources.Add("ButtonStyle", buttonStyle);

            var labelIconStyle = new Style(typeof(SOLRITRALabelIcon))
            {
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultIconFontFamily },
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Large, typeof(SOLRITRALabelIcon)) }
                }
            };
            Resources.Add("LabelIconStyle", labelIconStyle);

            Resources.Add("ListaControlTemplate", new ControlTemplate(new GroupHeaderTemplateLoader { root = this, parentValues = new object[] { this } }.LoadDataTemplate));
            var exemplaresDataTemplate = CriarPublicacaoDataTemplate();
            Resources.Add("ExemplaresDataTemplate", exemplaresDataTemplate);
            var detalhesPublicacaoDataTemplate = new DataTemplate(CreateDetalhesPublicacaoDataTemplate);
            Resources.Add("DetalhesPublicacaoDataTemplate", detalhesPublicacaoDataTemplate);
            var referenciaDataTemplate = new DataTemplate(CreateReferenciaDataTemplate);
            Resources.Add("ReferenciaDataTemplate", referenciaDataTemplate);
            var fichaCatalogaficaDataTemplate = new DataTemplate(LoadDataTemplate);
            Resources.Add("FichaCatalogaficaDataTemplate", fichaCatalogaficaDataTemplate);
            var marcDataTemplate = new DataTemplate(CreateMarcDataTemplate);
            Resources.Add("MarcDataTemplate", marcDataTemplate);
            Resources.Add("ItemExemplarDataTemplate", CreateExemplarItemTemplate());
            Resources.Add("CampoExemplarDataTemplate", new DataTemplate(LoadCampoExemplarTemplate));
            Resources.Add("CamposMarcDataTemplate", new DataTemplate(CreateCamposMarcDataTemplate));

            var listaDataTemplateSelector = new PublicacaoBibliotecaDataTemplateSelector
            {
                DetalhesPublicacaoDataTemplate = detalhesPublicacaoDataTemplate,
                ExemplaresDataTemplate = exemplaresDataTemplate,
                FichaCatalogaficaDataTemplate = fichaCatalogaficaDataTemplate,
                MarcDataTemplate = marcDataTemplate,
                ReferenciaDataTemplate = referenciaDataTemplate
            };
            Resources.Add("ListaDataTemplateSelector", listaDataTemplateSelector);

            var headerGrid = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0, 10, 0, 10),
                ColumnSpacing = 5,
                RowSpacing = 5,
                Style = gridStyle
            };
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(90) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var titleLabel = new SOLRITRABaseLabel { Style = labelStyleBold };
            Grid.SetRow(titleLabel, 0);
            Grid.SetColumn(titleLabel, 1);
            titleLabel.SetBinding(Label.TextColorProperty, new Binding("BindingContext.MenuBackGroundColor", source: this));
            var titleSpan = new Span();
            titleSpan.SetBinding(Span.TextProperty, new Binding("PublicacaoBiblioteca.Titulo"));
            var typeSpan = new Span();
            typeSpan.SetBinding(Span.TextProperty, new Binding("PublicacaoBiblioteca.Tipo", stringFormat: " [{0:F0}]"));
            var titleText = new FormattedString();
            titleText.Spans.Add(titleSpan);
            titleText.Spans.Add(typeSpan);
            titleLabel.FormattedText = titleText;
            headerGrid.Children.Add(titleLabel);

            var authorLabel = new SOLRITRABaseLabel { LineBreakMode = LineBreakMode.WordWrap, Style = labelStyle };
            Grid.SetRow(authorLabel, 1);
            Grid.SetColumn(authorLabel, 1);
            authorLabel.SetBinding(Label.TextProperty, new Binding("PublicacaoBiblioteca.Autor"));
            headerGrid.Children.Add(authorLabel);

            var coverGrid = new Grid
            {
                Padding = new Thickness(0),
                HeightRequest = 90,
                RowSpacing = 0,
                WidthRequest = 90
            };
            Grid.SetRow(coverGrid, 0);
            Grid.SetRowSpan(coverGrid, 2);
            Grid.SetColumn(coverGrid, 0);
            var noImageTrigger = new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("PublicacaoBiblioteca.SemImagem"),
                Value = "True"
            };
            noImageTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#f2f2f2") });
            noImageTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 });
            coverGrid.Triggers.Add(noImageTrigger);

            var coverImage = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 90,
                WidthRequest = 90
            };
            coverImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("PublicacaoBiblioteca.SemImagem", converter: inverseBooleanConverter));
            coverImage.SetBinding(Image.SourceProperty, new Binding("PublicacaoBiblioteca.Imagem"));
            coverGrid.Children.Add(coverImage);

            var noImageLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                Opacity = 0.5,
                Style = labelStyle,
                Text = (string)new TranslateExtension { Text = "SEduCapaPublicacaoBiblioteca" }.ProvideValue(null),
                VerticalOptions = LayoutOptions.Center
            };
            noImageLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("PublicacaoBiblioteca.SemImagem"));
            coverGrid.Children.Add(noImageLabel);
            headerGrid.Children.Add(coverGrid);

            var contentLayout = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                Spacing = 0
            };
            contentLayout.Children.Add(headerGrid);

            var templatesLayout = new StackLayout();
            BindableLayout.SetItemTemplateSelector(templatesLayout, listaDataTemplateSelector);
            templatesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("TemplatesPublicacao"));
            contentLayout.Children.Add(templatesLayout);

            var scrollView = new ScrollView
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                Content = contentLayout
            };

            var reservarButton = new Button
            {
                IsVisible = false,
                Style = buttonStyle,
                Text = "RESERVAR",
                VerticalOptions = LayoutOptions.EndAndExpand
            };

            var rootLayout = new StackLayout { Padding = new Thickness(10, 0, 10, 0) };
            rootLayout.Children.Add(scrollView);
            rootLayout.Children.Add(reservarButton);

            Content = rootLayout;
        }
    }
}

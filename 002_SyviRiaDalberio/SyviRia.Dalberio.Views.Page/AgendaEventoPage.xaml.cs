/*
 * Builds an agenda-events view in code: converters, styles and control templates go into
 * Resources, an action converter receives those templates, and a vertical CollectionView bound to
 * EventosAgenda becomes the content.
 */
using System.Collections.Generic;
using Acr.UserDialogs;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    /// <summary>
    /// Página de eventos da agenda
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public AgendaEventoPage()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which assigns page and fills the Resources this
            // lookup reads.
            GetLabelTextColorPrimary();
        }

        /// <summary>
        /// Obtém a cor primária do texto a partir do estilo LabelStyle
        /// </summary>
        protected void GetLabelTextColorPrimary()
        {
            if (page.Resources.ContainsKey("LabelStyle"))
            {
                var objStyle = page.Resources["LabelStyle"];
                Xamarin.Forms.Style style = (Xamarin.Forms.Style)objStyle;

                // Only the first setter of LabelStyle is checked; TextColorPrimary changes only
                // when its value is a Color.
                var setter = style.Setters[0];

                if (setter.Value is Xamarin.Forms.Color cor) TextColorPrimary = cor;
            }
        }

        /// <summary>
        /// Monta os recursos e o conteúdo da página
        /// </summary>
        private void InitializeComponent()
        {
            page = this;
            if (StyleId == null)
            {
                StyleId = "page";
            }

            var resources = new ResourceDictionary();
            resources.Add("ConverterEmoticon", new ConverterEmoticon());
            resources.Add("ConverterBoolToCollapseIcon", new ConverterBoolToCollapseIcon());
            resources.Add("ConverterBoolToCheckBoxIcon", new ConverterBoolToCheckBoxIcon());
            resources.Add("ConverterByteToImage", new ConverterByteToImage());
            resources.Add("InverseBooleanConverter", new InverseBooleanConverter());
            resources.Add("ConverterUrlTextToLink", new ConverterUrlTextToLink());

            var labelStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel));
            labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            labelStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            labelStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(0) });
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Binding("BindingContext.Theme.TextColorPrimary", source: this) });
            resources.Add("LabelStyle", labelStyle);

            var labelTituloBoldStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel)) { BasedOn = labelStyle };
            labelTituloBoldStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = EduFontSizeStyle.Medium });
            labelTituloBoldStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            resources.Add("LabelTituloBoldStyle", labelTituloBoldStyle);

            var labelSubTituloStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel)) { BasedOn = labelStyle };
            labelSubTituloStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = EduFontSizeStyle.Small });
            resources.Add("LabelSubTituloStyle", labelSubTituloStyle);

            var labelIconStyle = new Xamarin.Forms.Style(typeof(SOLRITRALabelIcon));
            labelIconStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultIconFontFamily });
            labelIconStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            labelIconStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Binding("BindingContext.Theme.TextColorPrimary", source: this) });
            resources.Add("LabelIconStyle", labelIconStyle);

            resources.Add("BackgroundColorEventos", Color.FromHex("#F2F2F2"));

            var fontFamilyStyle = new OnPlatform<string>();
            fontFamilyStyle.Platforms.Add(new On { Platform = new List<string> { Device.iOS }, Value = SOLRITRAFont.DefaultFontFamily });
            fontFamilyStyle.Platforms.Add(new On { Platform = new List<string> { Device.Android }, Value = SOLRITRAFont.DefaultFontFamily });
            resources.Add("FontFamilyStyle", fontFamilyStyle);

            var fontSizeMedium = new OnPlatform<double>();
            fontSizeMedium.Platforms.Add(new On { Platform = new List<string> { Device.iOS }, Value = 13.0 });
            fontSizeMedium.Platforms.Add(new On { Platform = new List<string> { Device.Android }, Value = 14.0 });
            resources.Add("FontSizeMedium", fontSizeMedium);

            var fontSizeLarge = new OnPlatform<double>();
            fontSizeLarge.Platforms.Add(new On { Platform = new List<string> { Device.iOS }, Value = 16.0 });
            fontSizeLarge.Platforms.Add(new On { Platform = new List<string> { Device.Android }, Value = 17.0 });
            resources.Add("FontSizeLarge", fontSizeLarge);

            var stackLayoutStyle = new Xamarin.Forms.Style(typeof(StackLayout));
            stackLayoutStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(0) });
            stackLayoutStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            resources.Add("StackLayoutStyle", stackLayoutStyle);

            var gridStyle = new Xamarin.Forms.Style(typeof(Grid));
            gridStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(0) });
            gridStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            resources.Add("GridStyle", gridStyle);

            var frameCircleStyle = new Xamarin.Forms.Style(typeof(Frame));
            frameCircleStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = new Binding("BindingContext.CornerRadiusFrame", source: this) });
            frameCircleStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(0) });
            frameCircleStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            frameCircleStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            frameCircleStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 24d });
            frameCircleStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 24d });
            frameCircleStyle.Setters.Add(new Setter { Property = Layout.IsClippedToBoundsProperty, Value = false });
            resources.Add("FrameCircleStyle", frameCircleStyle);

            var frameCircleInternalStyle = new Xamarin.Forms.Style(typeof(Frame));
            frameCircleInternalStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = new Binding("BindingContext.CornerRadiusFrameInterno", source: this) });
            frameCircleInternalStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(3) });
            frameCircleInternalStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            frameCircleInternalStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            frameCircleInternalStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 18d });
            frameCircleInternalStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 18d });
            frameCircleInternalStyle.Setters.Add(new Setter { Property = Layout.IsClippedToBoundsProperty, Value = false });
            resources.Add("FrameCircleInternalStyle", frameCircleInternalStyle);

            var frameStyle = new Xamarin.Forms.Style(typeof(Frame));
            frameStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 4f });
            frameStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(2) });
            frameStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = Device.RuntimePlatform == Device.Android });
            frameStyle.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = Color.FromHex("#ececec") });
            frameStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            frameStyle.Setters.Add(new Setter { Property = Layout.IsClippedToBoundsProperty, Value = true });
            resources.Add("FrameStyle", frameStyle);

            var eventoDataTemplate = CriarEventoTemplate();
            resources.Add("EventoDataTemplate", eventoDataTemplate);

            var textoCurtoControlTemplate = CreateTextoCurtoTemplate();
            resources.Add("TextoCurtoControlTemplate", textoCurtoControlTemplate);

            var textoLongoControlTemplate = new ControlTemplate(CreateTextoLongoTemplate);
            resources.Add("TextoLongoControlTemplate", textoLongoControlTemplate);

            var dataControlTemplate = CreateDataPickerTemplate();
            resources.Add("DataControlTemplate", dataControlTemplate);

            var horaControlTemplate = CreateHoraPickerTemplate();
            resources.Add("HoraControlTemplate", horaControlTemplate);

            var emoticonControlTemplate = new ControlTemplate(LoadEmoticonTemplate);
            resources.Add("EmoticonControlTemplate", emoticonControlTemplate);

            var numeroControlTemplate = CriarTemplateEntradaNumerica();
            resources.Add("NumeroControlTemplate", numeroControlTemplate);

            var simNaoControlTemplate = new ControlTemplate(new SimNaoTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate);
            resources.Add("SimNaoControlTemplate", simNaoControlTemplate);

            var acaoConverter = new ConverterAcaoControlTemplate
            {
                DataControlTemplate = dataControlTemplate,
                EmoticonControlTemplate = emoticonControlTemplate,
                HoraControlTemplate = horaControlTemplate,
                NumeroControlTemplate = numeroControlTemplate,
                SimNaoControlTemplate = simNaoControlTemplate,
                TextoCurtoControlTemplate = textoCurtoControlTemplate,
                TextoLongoControlTemplate = textoLongoControlTemplate
            };
            resources.Add("AcaoConverter", acaoConverter);

            Resources = resources;

            var eventos = new CollectionView
            {
                ItemTemplate = eventoDataTemplate,
                SelectionMode = SelectionMode.None,
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 2d }
            };
            eventos.SetBinding(ItemsView.ItemsSourceProperty, new Binding("EventosAgenda"));

            Content = eventos;
        }
    }
}

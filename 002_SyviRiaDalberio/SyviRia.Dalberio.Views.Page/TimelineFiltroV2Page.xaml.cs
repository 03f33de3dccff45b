/*
 * Builds the whole filter page in code, without XAML. Converters, default values and styles go
 * into the page's Resources first, because the layout code and later styles fetch them back by
 * key. The layout is a three-row grid: messages, periods with two date pickers, and a category
 * list, with clear and apply buttons bound to view-model commands. Theme colours come from
 * bindings whose source is the page itself, so they follow the page's BindingContext. The Create*
 * helpers build nested templates from the same style keys.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Dalberio.Views.Style;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class TimelineFiltroV2Page : ContentPage
    {
        /// <summary>
        /// Order matters here. A style must be added before GetStyle or Resources[...] reads it.
        /// For example, the periods frame style is BasedOn the message frame style, and the line
        /// style reads DefaultColorLinha. A lookup that comes before its Add makes the
        /// ResourceDictionary indexer throw KeyNotFoundException. The button row shares grid row 2
        /// with the categories and is end-aligned, so it floats over the bottom-right of the list.
        /// </summary>
        private void InitializeComponent()
        {
            page = this;
            Title = Translate("SEduCaptionFiltroAvancado");

            // Converters
            Resources.Add("ByteArrayToImageConverter", new ConverterByteArraytoImage());
            Resources.Add("InverseBoolConverter", new InverseBooleanConverter());

            // Defaults
            Resources.Add("DefaultColorLinha", Color.FromHex("#A0A0A0"));
            Resources.Add("DefaultColorString", "");

            // Implicit styles
            var labelStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel));
            labelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            labelStyle.Setters.Add(new Setter { Property = Label.PaddingProperty, Value = new Thickness(0) });
            labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = ThemeBinding("BindingContext.Theme.TextColorPrimary") });
            labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = EduFontSizeStyle.Medium });
            Resources.Add(labelStyle);

            var gridStyle = new Xamarin.Forms.Style(typeof(Grid));
            gridStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            gridStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            gridStyle.Setters.Add(new Setter { Property = Grid.RowSpacingProperty, Value = 0d });
            gridStyle.Setters.Add(new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d });
            Resources.Add(gridStyle);

            var frameStyle = new Xamarin.Forms.Style(typeof(Frame));
            frameStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            frameStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            frameStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            Resources.Add(frameStyle);

            var datePickerStyle = new Xamarin.Forms.Style(typeof(DatePicker));
            datePickerStyle.Setters.Add(new Setter { Property = DatePicker.FormatProperty, Value = "dd/MM/yyyy" });
            datePickerStyle.Setters.Add(new Setter { Property = DatePicker.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            datePickerStyle.Setters.Add(new Setter { Property = DatePicker.TextColorProperty, Value = ThemeBinding("BindingContext.Theme.TextColorPrimary") });
            datePickerStyle.Setters.Add(new Setter { Property = DatePicker.FontSizeProperty, Value = new OnIdiom<double> { Phone = 13, Tablet = 22 } });
            Resources.Add(datePickerStyle);

            // Frame styles
            var frameMensagemStyle = new Xamarin.Forms.Style(typeof(Frame));
            frameMensagemStyle.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = ThemeBinding("BindingContext.Theme.TextColorPrimary") });
            frameMensagemStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = new OnIdiom<float> { Phone = 18, Tablet = 30 } });
            frameMensagemStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            frameMensagemStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(10) });
            frameMensagemStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = new OnIdiom<double> { Phone = 90, Tablet = 170 } });
            frameMensagemStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = new OnIdiom<double> { Phone = 15, Tablet = 40 } });
            Resources.Add("FrameHorizontalMensagemStyle", frameMensagemStyle);

            var framePeriodosStyle = new Xamarin.Forms.Style(typeof(Frame)) { BasedOn = GetStyle("FrameHorizontalMensagemStyle") };
            framePeriodosStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = new OnIdiom<double> { Phone = 55, Tablet = 120 } });
            Resources.Add("FrameHorizontalPeriodosStyle", framePeriodosStyle);

            var frameCategoriasStyle = new Xamarin.Forms.Style(typeof(Frame));
            frameCategoriasStyle.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = ThemeBinding("BindingContext.Theme.TextColorPrimary") });
            frameCategoriasStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = new OnIdiom<float> { Phone = 10, Tablet = 20 } });
            frameCategoriasStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            Resources.Add("FrameHorizontalCategoriasStyle", frameCategoriasStyle);

            // Label styles
            var labelCaptionStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel));
            labelCaptionStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            labelCaptionStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = ThemeBinding("BindingContext.Theme.TextColorPrimary") });
            labelCaptionStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = new OnIdiom<double> { Phone = 18, Tablet = 25 } });
            Resources.Add("LabelCaptionStyle", labelCaptionStyle);

            var labelCaptionCategoriaStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel));
            labelCaptionCategoriaStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            labelCaptionCategoriaStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = new OnIdiom<double> { Phone = 18, Tablet = 25 } });
            Resources.Add("LabelCaptionCategoriaStyle", labelCaptionCategoriaStyle);

            var labelSubCaptionStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel)) { BasedOn = GetStyle("LabelCaptionCategoriaStyle") };
            labelSubCaptionStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = new OnIdiom<double> { Phone = 12, Tablet = 18 } });
            Resources.Add("LabelSubCaptionStyle", labelSubCaptionStyle);

            var labelHorizontalStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel)) { BasedOn = GetStyle("LabelCaptionCategoriaStyle") };
            labelHorizontalStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = ThemeBinding("BindingContext.Theme.TextColorPrimary") });
            labelHorizontalStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            labelHorizontalStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            labelHorizontalStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = new OnIdiom<double> { Phone = 12, Tablet = 22 } });
            Resources.Add("LabelHorizontalStyle", labelHorizontalStyle);

            // StackLayout styles
            var stackLayoutHotizontalStyle = new Xamarin.Forms.Style(typeof(StackLayout));
            stackLayoutHotizontalStyle.Setters.Add(new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Vertical });
            stackLayoutHotizontalStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start });
            stackLayoutHotizontalStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0, 0, 0, 5) });
            Resources.Add("StackLayoutHotizontalStyle", stackLayoutHotizontalStyle);

            var stackLayoutHorizontalFrameStyle = new Xamarin.Forms.Style(typeof(StackLayout));
            stackLayoutHorizontalFrameStyle.Setters.Add(new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Horizontal });
            stackLayoutHorizontalFrameStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            Resources.Add("StackLayoutHorizontalFrameStyle", stackLayoutHorizontalFrameStyle);

            // Line
            var boxViewLinhaStyle = new Xamarin.Forms.Style(typeof(BoxView));
            boxViewLinhaStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            boxViewLinhaStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start });
            boxViewLinhaStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Resources["DefaultColorLinha"] });
            boxViewLinhaStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 5) });
            boxViewLinhaStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = new OnPlatform<double> { iOS = 1.6, Android = 0.6 } });
            Resources.Add("BoxViewLinhaStyle", boxViewLinhaStyle);

            // ScrollView
            var scrollViewStyle = new Xamarin.Forms.Style(typeof(ScrollView));
            scrollViewStyle.Setters.Add(new Setter { Property = ScrollView.OrientationProperty, Value = ScrollOrientation.Horizontal });
            scrollViewStyle.Setters.Add(new Setter { Property = ScrollView.HorizontalScrollBarVisibilityProperty, Value = ScrollBarVisibility.Never });
            scrollViewStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
            Resources.Add("ScrollViewStyle", scrollViewStyle);

            // Button
            var buttonFloatStyle = new Xamarin.Forms.Style(typeof(SOLRITRAButton));
            buttonFloatStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = SOLRITRAFont.DefaultIconFontFamily });
            buttonFloatStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = new OnIdiom<double> { Phone = 18, Tablet = 30 } });
            buttonFloatStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = ThemeBinding("BindingContext.Theme.MenuTextColor") });
            buttonFloatStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = ThemeBinding("BindingContext.Theme.MenuBackGroundColor") });
            buttonFloatStyle.Setters.Add(new Setter { Property = Button.BorderColorProperty, Value = ThemeBinding("BindingContext.Theme.MenuTextColor") });
            buttonFloatStyle.Setters.Add(new Setter { Property = Button.BorderWidthProperty, Value = 1d });
            buttonFloatStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = new OnIdiom<int> { Phone = 22, Tablet = 40 } });
            buttonFloatStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = new OnIdiom<double> { Phone = 44, Tablet = 80 } });
            buttonFloatStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = new OnIdiom<double> { Phone = 44, Tablet = 80 } });
            Resources.Add("ButtonFloatStyle", buttonFloatStyle);

            // Data templates
            Resources.Add("GrupoMensagemDataTemplate", CriarTemplateFiltro());
            Resources.Add("GrupoPeriodoDataTemplate", new DataTemplate(new GrupoPeriodoTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate));
            Resources.Add("GrupoCategoriaDataTemplate", new DataTemplate(LoadDataTemplate));

            // Layout
            grid = new Grid { Margin = new OnIdiom<Thickness> { Phone = new Thickness(10, 10, 10, 0), Tablet = new Thickness(20, 20, 20, 0) } };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            // Mensagens
            slMensagens = new StackLayout
            {
                Style = GetStyle("StackLayoutHotizontalStyle"),
                Margin = new OnIdiom<Thickness> { Phone = new Thickness(0, 0, 0, 15), Tablet = new Thickness(0, 0, 0, 30) }
            };
            Grid.SetRow(slMensagens, 0);
            lbMensagens = new SOLRITRABaseLabel { Style = GetStyle("LabelCaptionStyle"), Text = Translate("SEduGrupoFiltroMensagens") };
            slMensagens.Children.Add(lbMensagens);
            bvMensagens = new BoxView { Style = GetStyle("BoxViewLinhaStyle") };
            slMensagens.Children.Add(bvMensagens);
            var itensMensagens = new StackLayout { Style = GetStyle("StackLayoutHorizontalFrameStyle") };
            BindableLayout.SetItemTemplate(itensMensagens, (DataTemplate)Resources["GrupoMensagemDataTemplate"]);
            itensMensagens.SetBinding(BindableLayout.ItemsSourceProperty, "GrupoMensagem");
            svMensagens = new ScrollView { Style = GetStyle("ScrollViewStyle"), Content = itensMensagens };
            slMensagens.Children.Add(svMensagens);
            grid.Children.Add(slMensagens);

            // Periodos
            slPeriodos = new StackLayout
            {
                Style = GetStyle("StackLayoutHotizontalStyle"),
                Margin = new OnIdiom<Thickness> { Phone = new Thickness(0, 0, 0, 15), Tablet = new Thickness(0, 0, 0, 30) }
            };
            Grid.SetRow(slPeriodos, 1);
            lbPeriodos = new SOLRITRABaseLabel { Style = GetStyle("LabelCaptionStyle"), Text = Translate("SEduGrupoFiltroPeriodos") };
            slPeriodos.Children.Add(lbPeriodos);
            bvPeriodos = new BoxView { Style = GetStyle("BoxViewLinhaStyle") };
            slPeriodos.Children.Add(bvPeriodos);

            var conteudoPeriodos = new StackLayout { Orientation = StackOrientation.Horizontal };
            var itensPeriodos = new StackLayout { Style = GetStyle("StackLayoutHorizontalFrameStyle") };
            BindableLayout.SetItemTemplate(itensPeriodos, (DataTemplate)Resources["GrupoPeriodoDataTemplate"]);
            itensPeriodos.SetBinding(BindableLayout.ItemsSourceProperty, "GrupoPeriodo");
            conteudoPeriodos.Children.Add(itensPeriodos);

            slDataInicioFim = new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(0), Padding = new Thickness(0) };
            dpInicio = new DatePicker();
            dpInicio.SetBinding(DatePicker.DateProperty, "DataInicio", BindingMode.TwoWay);
            dpInicio.SetBinding(VisualElement.IsEnabledProperty, "PeriodoDataSelecionado");
            slDataInicioFim.Children.Add(dpInicio);
            dpFim = new DatePicker();
            dpFim.SetBinding(DatePicker.DateProperty, "DataFim", BindingMode.TwoWay);
            dpFim.SetBinding(VisualElement.IsEnabledProperty, "PeriodoDataSelecionado");
            slDataInicioFim.Children.Add(dpFim);
            conteudoPeriodos.Children.Add(slDataInicioFim);

            svPeriodos = new ScrollView { Style = GetStyle("ScrollViewStyle"), Margin = new Thickness(0), Content = conteudoPeriodos };
            slPeriodos.Children.Add(svPeriodos);
            grid.Children.Add(slPeriodos);

            // Categorias
            slCategorias = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            Grid.SetRow(slCategorias, 2);
            lbCategorias = new SOLRITRABaseLabel { Style = GetStyle("LabelCaptionStyle"), Text = Translate("SEduGrupoFiltroCategorias") };
            slCategorias.Children.Add(lbCategorias);
            bvCategorias = new BoxView { Style = GetStyle("BoxViewLinhaStyle") };
            slCategorias.Children.Add(bvCategorias);
            lvCategorias = new ListView
            {
                SeparatorVisibility = SeparatorVisibility.None,
                Margin = new Thickness(0),
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                HasUnevenRows = true,
                IsPullToRefreshEnabled = false,
                SelectionMode = ListViewSelectionMode.None,
                ItemTemplate = (DataTemplate)Resources["GrupoCategoriaDataTemplate"]
            };
            lvCategorias.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "GrupoCategoria", BindingMode.TwoWay);
            slCategorias.Children.Add(lvCategorias);
            grid.Children.Add(slCategorias);

            // Botoes
            slBotoes = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(slBotoes, 2);
            btLimpar = new SOLRITRAButton { Style = GetStyle("ButtonFloatStyle"), Text = SOLRITRALabelIcons.Cancelar };
            btLimpar.SetBinding(Button.CommandProperty, "LimparCommand");
            slBotoes.Children.Add(btLimpar);
            btAplicar = new SOLRITRAButton { Style = GetStyle("ButtonFloatStyle"), Text = SOLRITRALabelIcons.Filtro };
            btAplicar.SetBinding(Button.CommandProperty, "AplicarCommand");
            slBotoes.Children.Add(btAplicar);
            grid.Children.Add(slBotoes);

            Content = grid;
        }

        /// <summary>
        /// Stacks three frames: a caption, a divider line, and a horizontal scroller of
        /// GrupoMensagem items. The binding resolves against whatever BindingContext the returned
        /// view inherits.
        /// </summary>
        private View CreateGrupoMensagemTemplate()
        {
            var itensMensagem = new StackLayout { Style = GetStyle("StackLayoutHorizontalFrameStyle") };
            // DataTemplate with a factory calls CreateMensagemItemTemplate once per item, so each
            // item gets its own views.
            BindableLayout.SetItemTemplate(itensMensagem, new DataTemplate(CreateMensagemItemTemplate));
            itensMensagem.SetBinding(BindableLayout.ItemsSourceProperty, "GrupoMensagem");

            var layout = new StackLayout { Style = GetStyle("StackLayoutHorizontalFrameStyle") };
            layout.Children.Add(CreateFrame("FrameHorizontalMensagemStyle", new SOLRITRABaseLabel { Style = GetStyle("LabelHorizontalStyle"), Text = Translate("SEduGrupoFiltroMensagens") }));
            layout.Children.Add(CreateFrame("FrameHorizontalMensagemStyle", new BoxView { Style = GetStyle("BoxViewLinhaStyle") }));
            layout.Children.Add(CreateFrame("FrameHorizontalMensagemStyle", new ScrollView { Style = GetStyle("ScrollViewStyle"), Margin = new Thickness(0), Content = itensMensagem }));
            return layout;
        }

        private View CreateMensagemItemTemplate()
        {
            var texto = new SOLRITRABaseLabel { Style = GetStyle("LabelSubCaptionStyle") };
            texto.SetBinding(Label.TextProperty, "TextoMensagem");

            var layout = new StackLayout { Style = GetStyle("StackLayoutHorizontalFrameStyle") };
            layout.Children.Add(CreateFrame("FrameHorizontalMensagemStyle", texto));
            layout.Children.Add(CreateFrame("FrameHorizontalMensagemStyle", new BoxView { Style = GetStyle("BoxViewLinhaStyle") }));
            return layout;
        }

        /// <summary>
        /// Same shape as the message group, but with the narrower periods frame style and
        /// LabelSubCaptionStyle for the caption.
        /// </summary>
        private View CreateGrupoPeriodoTemplate()
        {
            var itensPeriodo = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(0), Margin = new Thickness(0) };
            BindableLayout.SetItemTemplate(itensPeriodo, new DataTemplate(CreatePeriodoItemTemplate));
            itensPeriodo.SetBinding(BindableLayout.ItemsSourceProperty, "GrupoPeriodo");

            var layout = new StackLayout { Style = GetStyle("StackLayoutHorizontalFrameStyle") };
            layout.Children.Add(CreateFrame("FrameHorizontalPeriodosStyle", new SOLRITRABaseLabel { Style = GetStyle("LabelSubCaptionStyle"), Text = Translate("SEduGrupoFiltroPeriodos") }));
            layout.Children.Add(CreateFrame("FrameHorizontalPeriodosStyle", new BoxView { Style = GetStyle("BoxViewLinhaStyle") }));
            layout.Children.Add(CreateFrame("FrameHorizontalPeriodosStyle", new ScrollView { Style = GetStyle("ScrollViewStyle"), Margin = new Thickness(0), Content = itensPeriodo }));
            return layout;
        }

        /// <summary>
        /// Each period item gets two pickers bound two-way to DataInicio and DataFim. Both are
        /// enabled only while PeriodoDataSelecionado is true.
        /// </summary>
        private View CreatePeriodoItemTemplate()
        {
            var dataInicio = new DatePicker();
            dataInicio.SetBinding(DatePicker.DateProperty, "DataInicio", BindingMode.TwoWay);
            dataInicio.SetBinding(VisualElement.IsEnabledProperty, "PeriodoDataSelecionado");

            var dataFim = new DatePicker();
            dataFim.SetBinding(DatePicker.DateProperty, "DataFim", BindingMode.TwoWay);
            dataFim.SetBinding(VisualElement.IsEnabledProperty, "PeriodoDataSelecionado");

            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(0), Margin = new Thickness(0) };
            layout.Children.Add(dataInicio);
            layout.Children.Add(dataFim);
            return layout;
        }

        /// <summary>
        /// Returns a ViewCell, because a ListView item template must produce a Cell.
        /// </summary>
        private Cell CreateGrupoCategoriaTemplate()
        {
            var listaCategorias = new ListView
            {
                Margin = new Thickness(0),
                SeparatorVisibility = SeparatorVisibility.None,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                HasUnevenRows = true,
                IsPullToRefreshEnabled = false,
                SelectionMode = ListViewSelectionMode.None,
                ItemTemplate = new DataTemplate(CreateCategoriaItemTemplate)
            };
            // OneTime reads GrupoCategoria only when the binding context is applied. If the
            // property is later swapped for another collection, this list does not pick up the
            // change.
            listaCategorias.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "GrupoCategoria", BindingMode.OneTime);

            var layout = new StackLayout { Style = GetStyle("StackLayoutHorizontalFrameStyle") };
            layout.Children.Add(CreateFrame("FrameHorizontalCategoriasStyle", new SOLRITRABaseLabel { Style = GetStyle("LabelCaptionCategoriaStyle"), Text = Translate("SEduGrupoFiltroCategorias") }));
            layout.Children.Add(CreateFrame("FrameHorizontalCategoriasStyle", new BoxView { Style = GetStyle("BoxViewLinhaStyle") }));
            layout.Children.Add(CreateFrame("FrameHorizontalCategoriasStyle", listaCategorias));
            return new ViewCell { View = layout };
        }

        /// <summary>
        /// Builds one row per category: Nome as the text, plus CategoriasSelecionadas and IsCheck
        /// bound onto the filter label's own properties.
        /// </summary>
        private Cell CreateCategoriaItemTemplate()
        {
            var filtro = new SOLRITRALabelFilter { Style = GetStyle("LabelHorizontalStyle") };
            filtro.SetBinding(Label.TextProperty, "Nome");
            filtro.SetBinding(SOLRITRALabelFilter.ValoresSelecionadosProperty, "CategoriasSelecionadas");
            filtro.SetBinding(SOLRITRALabelFilter.SelectedProperty, "IsCheck");

            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(0) };
            layout.Children.Add(filtro);
            return new ViewCell { View = layout };
        }

        /// <summary>
        /// Throws if styleKey is not yet in Resources, as GetStyle does.
        /// </summary>
        private Frame CreateFrame(string styleKey, View content)
        {
            return new Frame { Style = GetStyle(styleKey), Content = content };
        }

        private Xamarin.Forms.Style GetStyle(string key)
        {
            // A key that maps to something other than a Style fails the cast with
            // InvalidCastException.
            return (Xamarin.Forms.Style)Resources[key];
        }

        private Binding ThemeBinding(string path)
        {
            // Because the source is the page, a path such as BindingContext.Theme.TextColorPrimary
            // reads this.BindingContext.Theme.TextColorPrimary. When BindingContext changes, the
            // binding re-evaluates it.
            return new Binding(path, source: this);
        }

        private static string Translate(string key)
        {
            // Goes through the markup extension with no service provider and casts the result to
            // string.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
    }
}

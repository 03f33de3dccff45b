/*
 * Builds one library publication card entirely in code: a frame whose border follows selection, a
 * bold title with its type in brackets, an author line, a 90-unit cover cell that shows a
 * translated placeholder when there is no image, and a tappable HTML reference. Per-item bindings
 * (Titulo, Tipo, Autor, Imagem, SemImagem, ABNT, IsSelected) resolve against each item's binding
 * context. Colors and commands bind with source: this through the page's own BindingContext, so
 * they reach the page-level view model rather than the item. Styles, the idle border color and the
 * inverse converter are fetched by key through ObterRecurso.
 */
using SyviRia.Dalberio.Localization;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    public partial class ConsultaBibliotecaPage : BaseContentView, SyviRia.Dalberio.Views.Page.Interface.IConsultaBibliotecaPage, IRMSPage
    {
        public ConsultaBibliotecaPage()
        {
            InitializeComponent();
        }

        private View CriarItemBiblioteca()
        {
            var itemLayout = new StackLayout
            {
                Style = (Style)ObterRecurso("StackLayoutStyle")
            };

            var quadro = new Frame
            {
                MinimumHeightRequest = 150d,
                Style = (Style)ObterRecurso("FrameStyle")
            };

            // Two complementary triggers are needed so the border resets when an item is
            // deselected. The selected state takes its color from the page view model's
            // MenuBackGroundColor, and the idle state takes it from the BorderColor resource.
            var selecionado = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("IsSelected"),
                Value = "True"
            };
            selecionado.Setters.Add(new Setter
            {
                Property = Frame.BorderColorProperty,
                Value = new Binding("BindingContext.MenuBackGroundColor", source: this)
            });
            quadro.Triggers.Add(selecionado);

            var naoSelecionado = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("IsSelected"),
                Value = "False"
            };
            naoSelecionado.Setters.Add(new Setter
            {
                Property = Frame.BorderColorProperty,
                Value = ObterRecurso("BorderColor")
            });
            quadro.Triggers.Add(naoSelecionado);

            var toqueQuadro = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // The command lives on the page's view model, and the parameter "." passes the whole
            // item object, so the command receives the tapped publication itself.
            toqueQuadro.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelecionarBibliotecaCommand", source: this));
            toqueQuadro.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            quadro.GestureRecognizers.Add(toqueQuadro);

            var grade = new Grid
            {
                ColumnSpacing = 5d,
                RowSpacing = 5d,
                Style = (Style)ObterRecurso("GridStyle")
            };
            // Rows 0 and 1 size to the title and the author, and row 2 takes the remaining space
            // for the cover and the reference. Column 0 is fixed at 90, the same as the cover
            // width, and column 1 fills the rest.
            grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(90d) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var titulo = new SOLRITRABaseLabel
            {
                Style = (Style)ObterRecurso("LabelStyleBold")
            };
            Grid.SetRow(titulo, 0);
            Grid.SetColumn(titulo, 0);
            Grid.SetColumnSpan(titulo, 2);
            titulo.SetBinding(Label.TextColorProperty, new Binding("BindingContext.MenuBackGroundColor", source: this));
            var spanTitulo = new Span();
            spanTitulo.SetBinding(Span.TextProperty, new Binding("Titulo"));
            var spanTipo = new Span();
            // The format appends the type after the title with a leading space, so Tipo 2.0
            // renders as " [2]" and F0 drops the decimals.
            spanTipo.SetBinding(Span.TextProperty, new Binding("Tipo", stringFormat: " [{0:F0}]"));
            var textoTitulo = new FormattedString();
            textoTitulo.Spans.Add(spanTitulo);
            textoTitulo.Spans.Add(spanTipo);
            titulo.FormattedText = textoTitulo;
            grade.Children.Add(titulo);

            var autor = new SOLRITRABaseLabel
            {
                HeightRequest = 25d,
                Style = (Style)ObterRecurso("LabelStyle")
            };
            Grid.SetRow(autor, 1);
            Grid.SetColumn(autor, 0);
            Grid.SetColumnSpan(autor, 2);
            autor.SetBinding(Label.TextProperty, new Binding("Autor"));
            grade.Children.Add(autor);

            var capa = new Grid
            {
                Padding = new Thickness(0d),
                HeightRequest = 90d,
                RowSpacing = 0d,
                WidthRequest = 90d
            };
            Grid.SetRow(capa, 2);
            Grid.SetColumn(capa, 0);

            // When there is no image, the cover cell becomes a light gray box at half opacity,
            // which is the backdrop for the placeholder text.
            var semImagem = new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("SemImagem"),
                Value = "True"
            };
            semImagem.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#f2f2f2") });
            semImagem.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 });
            capa.Triggers.Add(semImagem);

            var imagem = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 90d,
                WidthRequest = 90d
            };
            // The image is shown only when SemImagem is false, which is the inverse of the
            // placeholder label's visibility below.
            imagem.SetBinding(VisualElement.IsVisibleProperty, new Binding("SemImagem", converter: (IValueConverter)ObterRecurso("InverseBooleanConverter")));
            imagem.SetBinding(Image.SourceProperty, new Binding("Imagem"));
            capa.Children.Add(imagem);

            // The placeholder text is resolved once while the card is built, through
            // ProvideValue(null), and is assigned as a plain string rather than a binding.
            var textoSemCapa = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                Opacity = 0.5,
                Style = (Style)ObterRecurso("LabelStyle"),
                Text = (string)new TranslateExtension { Text = "SEduCapaPublicacaoBiblioteca" }.ProvideValue(null),
                VerticalOptions = LayoutOptions.Center
            };
            textoSemCapa.SetBinding(VisualElement.IsVisibleProperty, new Binding("SemImagem"));
            capa.Children.Add(textoSemCapa);
            grade.Children.Add(capa);

            var referencia = new StackLayout();
            Grid.SetRow(referencia, 2);
            Grid.SetColumn(referencia, 1);

            var abnt = new SOLRITRALabelHTML
            {
                LineBreakMode = LineBreakMode.WordWrap,
                Style = (Style)ObterRecurso("LabelStyle"),
                TextType = TextType.Html
            };
            abnt.SetBinding(Label.TextProperty, new Binding("ABNT"));
            var toqueAbnt = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // Tapping the reference runs the view model's AcessarHomepageCommand and passes the
            // item's ABNT text as the parameter.
            toqueAbnt.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AcessarHomepageCommand", source: this));
            toqueAbnt.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("ABNT"));
            abnt.GestureRecognizers.Add(toqueAbnt);
            referencia.Children.Add(abnt);
            grade.Children.Add(referencia);

            quadro.Content = grade;
            itemLayout.Children.Add(quadro);

            // The outer StackLayout wraps the frame, so the page-wide StackLayoutStyle can space
            // the cards apart.
            return itemLayout;
        }

        /// <summary>
        /// Page resources win over application resources for the same key. A missing key returns
        /// null, and casting null to Style or IValueConverter just leaves that property unset. A
        /// resource stored under a key with a different type makes the caller's cast throw
        /// InvalidCastException.
        /// </summary>
        private object ObterRecurso(string chave)
        {
            if (Resources != null && Resources.TryGetValue(chave, out object valor))
                return valor;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(chave, out valor))
                return valor;

            return null;
        }
    }
}

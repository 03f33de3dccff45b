/*
 * Builds, in code, the visual cell for one category item of the timeline filter list, along with
 * helpers for its labels and styles. LoadDataTemplate nests a colour stripe and an image inside a
 * rounded frame and places that frame beside a two-row text grid. It then wraps both in an outer
 * frame inside a ViewCell. Item values (Imagem, Cor, Titulo, SubTitulo, Selecionado) bind against
 * the cell's data, while colours and the tap command bind against this page's BindingContext. The
 * Selecionado value decides which label of each pair is shown and, through a data trigger, sets
 * the outer frame's background and border.
 */
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class TimelineFiltroV2Page : ContentPage, ITimelineFiltroV2Page, IRMSPage
    {
        #region == implementação dos eventos da page ==
        /// <summary>
        /// Construtor do template de dados da lista
        /// </summary>
        /// <returns></returns>
        private object LoadDataTemplate()
        {
            //Imagem
            var imagem = new Image
            {
                StyleId = "imgCategoria",
                Aspect = Aspect.AspectFill,
                WidthRequest = new OnIdiom<double> { Phone = 45, Tablet = 75 },
                HeightRequest = new OnIdiom<double> { Phone = 45, Tablet = 75 }
            };
            Grid.SetColumn(imagem, 1);
            // The item's Imagem value passes through the ByteArrayToImageConverter resource before
            // reaching Source; a non-null resource under that key that is not an IValueConverter
            // makes this cast throw.
            imagem.SetBinding(Image.SourceProperty, new Binding("Imagem", BindingMode.Default, (IValueConverter)ObterRecurso("ByteArrayToImageConverter")));

            //Barra Cor
            var barraCor = new BoxView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = new OnIdiom<double> { Phone = 3, Tablet = 7 }
            };
            Grid.SetColumn(barraCor, 0);
            // The stripe is 3 wide on phones and 7 on tablets, and its colour comes from the
            // item's Cor value.
            barraCor.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Cor"));

            // IsClippedToBounds with CornerRadius 5 rounds the corners of both the stripe and the
            // image, which sit in columns 0 and 1 of the inner grid.
            var frameImagem = new Frame
            {
                CornerRadius = 5,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                HasShadow = false,
                Content = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    Children = { barraCor, imagem }
                }
            };
            // Column 0 of the outer content grid; the text grid takes column 1.
            Grid.SetColumn(frameImagem, 0);

            //Categoria
            var textos = new Grid
            {
                ColumnSpacing = 8,
                RowSpacing = 7,
                Margin = new Thickness(10, 0, 0, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                Children =
                {
                    CriarLabel("LabelCaptionCategoriaStyle", 0, true, "Titulo", "BindingContext.Theme.TextColorPrimary", false),
                    CriarLabel("LabelCaptionCategoriaStyle", 0, true, "Titulo", "BindingContext.Theme.MenuTextColor", true),
                    CriarLabel("LabelSubCaptionStyle", 1, false, "SubTitulo", "BindingContext.Theme.MenuTextColor", true),
                    CriarLabel("LabelSubCaptionStyle", 1, false, "SubTitulo", "BindingContext.Theme.TextColorPrimary", false)
                }
            };
            // Each row holds two labels in the same cell with the same text binding but different
            // colours. One is bound to Selecionado directly and the other through
            // InverseBoolConverter, so selection toggles which colour is shown.
            Grid.SetColumn(textos, 1);

            // Margin and padding are chosen by idiom, then by platform. For example, an Android
            // phone gets margin (0,0,0,5) and padding 2, while a tablet on either platform gets
            // margin (0,5,0,5) and padding 10.
            var frame = new Frame
            {
                Style = ObterEstilo("FrameHorizontalCategoriasStyle"),
                Margin = new OnIdiom<Thickness>
                {
                    Phone = new OnPlatform<Thickness> { iOS = new Thickness(0, 3, 0, 3), Android = new Thickness(0, 0, 0, 5) },
                    Tablet = new OnPlatform<Thickness> { iOS = new Thickness(0, 5, 0, 5), Android = new Thickness(0, 5, 0, 5) }
                },
                Padding = new OnIdiom<Thickness>
                {
                    Phone = new OnPlatform<Thickness> { iOS = new Thickness(2), Android = new Thickness(2) },
                    Tablet = new OnPlatform<Thickness> { iOS = new Thickness(10), Android = new Thickness(10) }
                },
                Content = new Grid
                {
                    Padding = 5,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    Children = { frameImagem, textos }
                }
            };

            //Trigger para Fundo e Cor de texto do Menu.
            var trigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("Selecionado"),
                Value = "True"
            };
            // The setter values are bindings whose source is the page, so while the trigger
            // applies, the colours follow the page theme rather than the item.
            trigger.Setters.Add(new Setter
            {
                Property = VisualElement.BackgroundColorProperty,
                Value = new Binding("BindingContext.Theme.MenuBackGroundColor", source: this)
            });
            trigger.Setters.Add(new Setter
            {
                Property = Frame.BorderColorProperty,
                Value = new Binding("BindingContext.Theme.MenuTextColor", source: this)
            });
            frame.Triggers.Add(trigger);

            // A single tap runs FiltroSelecionadoCommand from the page's BindingContext and passes
            // the tapped item itself (binding path ".") as the parameter.
            var toque = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.FiltroSelecionadoCommand", source: this));
            toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            frame.GestureRecognizers.Add(toque);

            var viewCell = new ViewCell { View = frame };
            // A NameScope on the cell registers the image under "imgCategoria", the same value as
            // its StyleId, so the image can be found by that name within the cell.
            var nameScope = new NameScope();
            NameScope.SetNameScope(viewCell, nameScope);
            ((INameScope)nameScope).RegisterName("imgCategoria", imagem);

            return viewCell;
        }

        /// <summary>
        /// Creates one tail-truncating label in grid row linha, bold when negrito is true. Its text
        /// is bound to the item property named by texto, and its colour to the page-relative path
        /// in corTexto.
        /// </summary>
        private SOLRITRABaseLabel CriarLabel(string estilo, int linha, bool negrito, string texto, string corTexto, bool visivelQuandoSelecionado)
        {
            var label = new SOLRITRABaseLabel
            {
                Style = ObterEstilo(estilo),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetRow(label, linha);
            if (negrito)
                label.FontAttributes = FontAttributes.Bold;

            label.SetBinding(Label.TextProperty, new Binding(texto));
            // Because source is this, the colour path resolves against the page, so
            // BindingContext.Theme.MenuTextColor reads the theme of the page's view model.
            label.SetBinding(Label.TextColorProperty, new Binding(corTexto, source: this));

            // When visivelQuandoSelecionado is true, no converter is used and IsVisible follows
            // Selecionado directly; otherwise the InverseBoolConverter resource sits between them.
            var conversor = visivelQuandoSelecionado ? null : (IValueConverter)ObterRecurso("InverseBoolConverter");
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding("Selecionado", BindingMode.TwoWay, conversor));

            return label;
        }

        /// <summary>
        /// Looks up the resource stored under chave and casts it to Style; a non-null resource of
        /// another type makes the cast throw.
        /// </summary>
        private global::Xamarin.Forms.Style ObterEstilo(string chave)
        {
            return (global::Xamarin.Forms.Style)ObterRecurso(chave);
        }
        #endregion
    }
}

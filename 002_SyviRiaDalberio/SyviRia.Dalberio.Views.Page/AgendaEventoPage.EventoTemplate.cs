/*
 * Builds in code the template for each agenda event. Each event gets a tappable header row with a
 * check icon, an event image or a fallback coloured circle, a title and a collapse glyph. Below
 * the header sits a details panel with a description, a busy indicator and a list of actions.
 * Plain bindings resolve against the event item, while bindings with source: this go through the
 * page's own BindingContext to reach commands and theme colours. Every style, colour and converter
 * is fetched through ObterRecurso, which checks the page's resources before the application's.
 */
using SyviRia.Dalberio.Views.Behaviors;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage
    {
        /// <summary>
        /// The factory lambda runs each time the template is instantiated, so every event item gets
        /// its own fresh view tree. The ObterRecurso lookups also run at that point, not when this
        /// method is called.
        /// </summary>
        internal DataTemplate CriarEventoTemplate()
        {
            return new DataTemplate(() =>
            {
                var cabecalho = new Grid
                {
                    Margin = new Thickness(0, 5, 0, 5),
                    Padding = new Thickness(10),
                    BackgroundColor = Color.White,
                    RowSpacing = 0
                };
                // The header has one row and four columns: the check icon in 0, the image or
                // circle in 1, the title in 2 and the collapse glyph in 3. Only the title's Star
                // column stretches, so it absorbs the spare width.
                cabecalho.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                cabecalho.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                cabecalho.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                cabecalho.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                cabecalho.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var tapCollapsed = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                // The binding's source is the page, so the command comes from the page's view
                // model rather than from the event item. The parameter binding "." passes the
                // event item itself, so one command can serve every row.
                tapCollapsed.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CollapsedEventoCommand", source: this));
                tapCollapsed.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                // The gesture is attached to the whole header grid, so a tap anywhere on the row
                // invokes CollapsedEventoCommand.
                cabecalho.GestureRecognizers.Add(tapCollapsed);

                var iconeCheck = new SOLRITRALabelIcon
                {
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(iconeCheck, 0);
                Grid.SetColumn(iconeCheck, 0);
                // The size is resolved once, when the view is created, from the platform's Large
                // named size for this label.
                iconeCheck.FontSize = Device.GetNamedSize(NamedSize.Large, iconeCheck);
                // The converter turns the item's IsChecked boolean into the glyph text, so the
                // icon changes when the item raises a change for IsChecked.
                iconeCheck.SetBinding(Label.TextProperty, new Binding("IsChecked", converter: ObterRecurso<IValueConverter>("ConverterBoolToCheckBoxIcon")));
                iconeCheck.SetBinding(Label.TextColorProperty, new Binding("BindingContext.Theme.TextColorPrimary", source: this));

                var tapChecked = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                tapChecked.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CheckedEventoCommand", source: this));
                tapChecked.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                // This tap is attached to the icon alone and sends the same item parameter, but to
                // CheckedEventoCommand.
                iconeCheck.GestureRecognizers.Add(tapChecked);
                cabecalho.Children.Add(iconeCheck);

                var imagemEvento = new SOLRITRAImageCircle
                {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 25,
                    WidthRequest = 25,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(imagemEvento, 0);
                // The image and the fallback circle share column 1. The image's visibility follows
                // EventImageVisible, while the circle's follows the same value passed through
                // InverseBooleanConverter.
                Grid.SetColumn(imagemEvento, 1);
                // A zero border and a transparent fill leave only the picture visible inside the
                // circular control.
                imagemEvento.SetValue(SOLRITRAImageCircle.BorderThicknessProperty, 0f);
                imagemEvento.SetValue(SOLRITRAImageCircle.FillColorProperty, Color.Transparent);
                imagemEvento.SetBinding(VisualElement.IsVisibleProperty, new Binding("EventImageVisible"));
                // EventImage is turned into an image source by ConverterByteToImage.
                imagemEvento.SetBinding(Image.SourceProperty, new Binding("EventImage", converter: ObterRecurso<IValueConverter>("ConverterByteToImage")));
                cabecalho.Children.Add(imagemEvento);

                var circuloInterno = new Frame
                {
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("FrameCircleInternalStyle")
                };
                // The inner circle takes MenuBackGroundColorAgenda from the page's view model. The
                // activity indicator below uses the same colour.
                circuloInterno.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BindingContext.MenuBackGroundColorAgenda", source: this));

                var circuloEvento = new Frame
                {
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("FrameCircleStyle"),
                    Content = circuloInterno
                };
                Grid.SetRow(circuloEvento, 0);
                Grid.SetColumn(circuloEvento, 1);
                // The circle is nested as outer frame, inner frame, with both shapes taken from
                // the two frame styles.
                circuloEvento.SetBinding(VisualElement.IsVisibleProperty, new Binding("EventImageVisible", converter: ObterRecurso<IValueConverter>("InverseBooleanConverter")));
                cabecalho.Children.Add(circuloEvento);

                var titulo = new SOLRITRABaseLabel
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("LabelTituloBoldStyle"),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(titulo, 0);
                Grid.SetColumn(titulo, 2);
                titulo.SetBinding(Label.TextProperty, new Binding("Titulo"));
                cabecalho.Children.Add(titulo);

                var iconeCollapse = new SOLRITRALabelIcon
                {
                    HorizontalOptions = LayoutOptions.Start,
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("LabelIconStyle"),
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(iconeCollapse, 0);
                Grid.SetColumn(iconeCollapse, 3);
                // The collapse glyph follows IsCollapsed through its own converter and has no
                // gesture of its own. Taps on it fall to the header's recognizer.
                iconeCollapse.SetBinding(Label.TextProperty, new Binding("IsCollapsed", converter: ObterRecurso<IValueConverter>("ConverterBoolToCollapseIcon")));
                cabecalho.Children.Add(iconeCollapse);

                var detalhes = new StackLayout
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(10),
                    BackgroundColor = ObterRecurso<Color>("BackgroundColorEventos"),
                    Spacing = 0,
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("StackLayoutStyle")
                };
                // The details panel is visible when IsCollapsed is true, which means the name
                // reads opposite to what the panel does.
                detalhes.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCollapsed"));

                var descricao = new SOLRITRABaseLabel
                {
                    Margin = new Thickness(0, 0, 0, 10),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("LabelSubTituloStyle"),
                    TextColor = Color.Gray,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The description and the actions list are hidden while IsRunning is true. During
                // that time the indicator is both visible and spinning, so the panel swaps between
                // content and a loading state.
                descricao.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRunning", converter: ObterRecurso<IValueConverter>("InverseBooleanConverter")));
                descricao.SetBinding(Label.TextProperty, new Binding("Descricao"));
                detalhes.Children.Add(descricao);

                var carregando = new ActivityIndicator { HeightRequest = 30 };
                carregando.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsRunning"));
                carregando.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRunning"));
                carregando.SetBinding(ActivityIndicator.ColorProperty, new Binding("BindingContext.MenuBackGroundColorAgenda", source: this));
                detalhes.Children.Add(carregando);

                var acoes = new StackLayout
                {
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("StackLayoutStyle")
                };
                // BindableLayout creates one child per entry in the item's AcoesEventoAgenda. Each
                // child is built with the template from CriarAcaoEventoTemplate.
                acoes.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("AcoesEventoAgenda"));
                acoes.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRunning", converter: ObterRecurso<IValueConverter>("InverseBooleanConverter")));
                BindableLayout.SetItemTemplate(acoes, CriarAcaoEventoTemplate());
                detalhes.Children.Add(acoes);

                var conteudo = new StackLayout
                {
                    Spacing = 0,
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("StackLayoutStyle")
                };
                conteudo.Children.Add(cabecalho);
                // The header goes first and the details second, and zero spacing keeps the details
                // flush under the header.
                conteudo.Children.Add(detalhes);

                var parentView = new StackLayout
                {
                    StyleId = "parentView",
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("StackLayoutStyle")
                };
                // The root is a StackLayout tagged with StyleId "parentView". It holds a single
                // styled Frame that wraps the header and details together.
                parentView.Children.Add(new Frame
                {
                    Style = ObterRecurso<global::Xamarin.Forms.Style>("FrameStyle"),
                    Content = conteudo
                });

                return parentView;
            });
        }

        /// <summary>
        /// Looks the key up in this view's Resources first, then falls back to the application's
        /// dictionary. Either result is cast to T, so a resource of a different type fails at the
        /// cast.
        /// </summary>
        private T ObterRecurso<T>(string chave)
        {
            // The null check covers a view whose Resources dictionary was never set. TryGetValue
            // lets a missing local key move on to the fallback without throwing.
            if (Resources != null && Resources.TryGetValue(chave, out var valor))
                return (T)valor;

            // The application dictionary is indexed without a check, so a key missing from both
            // places fails here instead of returning a default.
            return (T)Application.Current.Resources[chave];
        }
    }
}

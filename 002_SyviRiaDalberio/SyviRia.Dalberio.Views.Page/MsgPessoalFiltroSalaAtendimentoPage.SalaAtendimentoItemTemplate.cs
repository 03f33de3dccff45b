/*
 * Builds in code the list-item template for attendance rooms: a circular image, a bold name and a
 * tappable, length-limited description inside a bordered frame. Styles, converters and colors are
 * looked up through one helper that checks the page before the application. Taps on the frame or
 * the description send the item to a command on the page's binding context. Triggers on the item's
 * Selecionado value switch the frame's border color.
 */
using SyviRia.Dalberio.Views.Behaviors;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class MsgPessoalFiltroSalaAtendimentoPage : BaseContentPage, IMsgPessoalFiltroSalaAtendimentoPage
    {
        /// <summary>
        /// Page-level keys shadow application-level ones with the same name; returns null when
        /// neither dictionary has the key.
        /// </summary>
        private object GetResource(string key)
        {
            // The null check lets the lookup fall through to the application when the page has no
            // resource dictionary.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        /// <summary>
        /// The factory lambda runs for each realized item, so every row gets its own controls,
        /// recognizers, behavior and triggers instead of sharing instances.
        /// </summary>
        private DataTemplate CreateSalaAtendimentoItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var imagem = new SOLRITRAImageCircle
                {
                    Margin = new Thickness(0),
                    Aspect = Aspect.AspectFit,
                    HeightRequest = EduFontSizeStyle.SizeImagemListView,
                    WidthRequest = EduFontSizeStyle.SizeImagemListView,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start
                };
                imagem.SetValue(SOLRITRAImageCircle.BorderThicknessProperty, 0f);
                imagem.SetValue(SOLRITRAImageCircle.FillColorProperty, Color.Transparent);
                // The converter is fetched by key; if the key is missing, the cast yields null and
                // the binding applies no conversion.
                imagem.SetBinding(Image.SourceProperty, new Binding("Imagem",
                    converter: (IValueConverter)GetResource("ConverterByteArraytoImage"),
                    converterParameter: "True"));
                // The image spans both rows in column 0, so the name and description stack beside
                // it.
                Grid.SetRow(imagem, 0);
                Grid.SetRowSpan(imagem, 2);
                Grid.SetColumn(imagem, 0);

                var nome = new SOLRITRABaseLabel
                {
                    Margin = new Thickness(5, 0, 5, 0),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Style = (Xamarin.Forms.Style)GetResource("LabelBoldStyle")
                };
                nome.SetBinding(Label.TextProperty, new Binding("Nome"));
                Grid.SetRow(nome, 0);
                Grid.SetColumn(nome, 1);

                var descricao = new SOLRITRABaseLabel
                {
                    Margin = new Thickness(5, 0, 5, 0),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    LineBreakMode = LineBreakMode.WordWrap,
                    VerticalOptions = LayoutOptions.Center,
                    Style = (Xamarin.Forms.Style)GetResource("LabelStyle")
                };
                descricao.SetBinding(Label.TextProperty, new Binding("Descricao", BindingMode.TwoWay));
                // A new behavior instance is created per label, because each template invocation
                // builds fresh controls.
                var expandBehavior = new LabelExpandBehavior();
                expandBehavior.SetValue(LabelExpandBehavior.MaxSizeTextProperty, 70);
                descricao.Behaviors.Add(expandBehavior);
                // Binding with source this resolves the command path against the page, so the
                // command comes from the page's view model, while the "." binding passes the item
                // itself as the parameter.
                var descricaoTap = new TapGestureRecognizer();
                descricaoTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.SelecionarSalaAtendimentoCommand", source: this));
                descricaoTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                descricao.GestureRecognizers.Add(descricaoTap);
                Grid.SetRow(descricao, 1);
                Grid.SetColumn(descricao, 1);

                var grid = new Grid
                {
                    Padding = new Thickness(5),
                    ColumnSpacing = 5,
                    Style = (Xamarin.Forms.Style)GetResource("GridStyle")
                };
                // Column 0 sizes to the image and column 1 takes the remaining width; both rows
                // size to their content.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.Children.Add(imagem);
                grid.Children.Add(nome);
                grid.Children.Add(descricao);

                var frame = new Frame
                {
                    BackgroundColor = Color.White,
                    Style = (Xamarin.Forms.Style)GetResource("FrameStyle")
                };
                // The frame carries a second recognizer with the same command and parameter, so a
                // tap anywhere on the card, not only on the description, selects the item.
                var frameTap = new TapGestureRecognizer();
                frameTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.SelecionarSalaAtendimentoCommand", source: this));
                frameTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                frame.GestureRecognizers.Add(frameTap);

                // When Selecionado matches "True", the border takes the page view model's
                // MenuBackGroundColorProp; the next trigger uses the BorderColor resource for
                // "False".
                var selecionadoTrigger = new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("Selecionado"),
                    Value = "True"
                };
                // The setter's value is a binding sourced from the page, so the selected border
                // color follows the view model.
                selecionadoTrigger.Setters.Add(new Setter
                {
                    Property = Frame.BorderColorProperty,
                    Value = new Binding("BindingContext.MenuBackGroundColorProp", source: this)
                });
                frame.Triggers.Add(selecionadoTrigger);

                var naoSelecionadoTrigger = new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("Selecionado"),
                    Value = "False"
                };
                naoSelecionadoTrigger.Setters.Add(new Setter
                {
                    Property = Frame.BorderColorProperty,
                    Value = GetResource("BorderColor")
                });
                frame.Triggers.Add(naoSelecionadoTrigger);

                frame.Content = grid;

                // The vertical padding of 4 on each side spaces consecutive cards apart.
                var itemLayout = new StackLayout
                {
                    Padding = new Thickness(0, 4, 0, 4),
                    Style = (Xamarin.Forms.Style)GetResource("StackLayoutStyle")
                };
                itemLayout.Children.Add(frame);

                // The unboxing cast to Color needs the BackgroundColorLayout resource to exist; a
                // missing key returns null and the cast throws.
                var rootLayout = new StackLayout
                {
                    BackgroundColor = (Color)GetResource("BackgroundColorLayout"),
                    Style = (Xamarin.Forms.Style)GetResource("StackLayoutStyle")
                };
                rootLayout.Children.Add(itemLayout);

                // The outer layout is the root view handed back for each list item.
                return rootLayout;
            });
        }
    }      
}

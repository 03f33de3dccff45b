/*
 * Builds in code the visual tree for one timeline list item. It is a Grid with four rows and two
 * columns: a colored category strip on the left, and on the right an image frame, the subject
 * title, a message preview with HTML removed, and a footer bar with the send date and a view icon.
 * Most values come from template bindings to the item's BindingContext. Styles, colors, opacity
 * and converters are looked up by key through FindTemplateResource. Data triggers switch the
 * selected-item highlight and the image's height and visibility, and each call returns a newly
 * built root Grid.
 */
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using System;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    /// <summary>  
    /// Tela de listagem Timeline pais.
    /// </summary> 
    public partial class TimelineV2Page : BaseContentView, ITimelineV2Page, IRMSPage
    {
        #region Construção da página

        /// <summary>
        /// Nothing is cached, so every call builds a separate element tree; the declared return
        /// type is object, but the value is always the Grid.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // The as cast gives null when the resource is not a Style, and the grid then keeps its
            // default look.
            var existingStyle = FindTemplateResource<object>("GridStyle") as Xamarin.Forms.Style;
            Grid grid = new Grid
            {
                Style = existingStyle,
                Margin = new Thickness(0, 0, 0, 5),
                StyleId = "gridItem"
            };

            // Four Auto rows hold, in order, the image frame, the subject, the message preview and
            // the footer bar; the category strip spans all four.
            grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });

            // Column 0 is Auto, so it is as wide as the strip's width request; the star column 1
            // takes the rest of the width for the content.
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            // Value is the string "True" produced by true.ToString(); while Selecionado matches
            // it, the setters apply, and they are undone when it stops matching.
            DataTrigger dataTriggerSelected = new DataTrigger(typeof(Grid))
            {
                Binding = new TemplateBinding { Path = "BindingContext.Selecionado" },
                Value = true.ToString()
            };

            dataTriggerSelected.Setters.Add(new Setter() { Property = VisualElement.BackgroundColorProperty, Value = FindTemplateResource<object>("DefaultColor") });
            dataTriggerSelected.Setters.Add(new Setter() { Property = VisualElement.OpacityProperty, Value = FindTemplateResource<object>("DefaultOpacity") });
            grid.Triggers.Add(dataTriggerSelected);

            // The strip is 3 units wide on a phone and 6 on a tablet, and its color follows the
            // item's CorCategoria.
            var boxViewText = new BoxView
            {
                WidthRequest = new OnIdiom<double> { Phone = 3, Tablet = 6 }
            };
            boxViewText.SetBinding(BoxView.BackgroundColorProperty, new TemplateBinding { Path = "BindingContext.CorCategoria" });
            Grid.SetColumn(boxViewText, 0);
            Grid.SetRow(boxViewText, 0);
            // Spanning all four rows makes the strip run down the full height of the item.
            Grid.SetRowSpan(boxViewText, 4);
            grid.Children.Add(boxViewText);

            var frame = new Frame
            {
                Style = FindTemplateResource<object>("FrameStyle") as Xamarin.Forms.Style,
                Margin = new Thickness(5, 0, 5, 0)
            };
            Grid.SetRow(frame, 0);
            Grid.SetColumn(frame, 1);

            var imagem = new Image
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start

            };

            // If the resource is not an IValueConverter, the as cast passes null, and Imagem is
            // bound without conversion.
            var byteArrayToImageConverter = FindTemplateResource<object>("ByteArrayToImageConverter") as IValueConverter;
            imagem.SetBinding(Image.SourceProperty, new TemplateBinding { Path = "BindingContext.Imagem", Converter = byteArrayToImageConverter });

            // Both idioms use Aspect.Fill, so the image is stretched to fill its bounds whatever
            // its proportions.
            imagem.Aspect = new OnIdiom<Aspect> { Phone = Aspect.Fill, Tablet = Aspect.Fill };
            // This trigger and the next act as a pair on ImagemVisible: "True" takes the height
            // from ImageHeightRequest and shows the image, "False" sets the height to 0 and hides
            // it, so the Auto row 0 gets no image height.
            var dataTriggerImageVisible = new DataTrigger(typeof(Image));
            dataTriggerImageVisible.Binding = new TemplateBinding { Path = "BindingContext.ImagemVisible" };
            dataTriggerImageVisible.Value = true.ToString();
            dataTriggerImageVisible.Setters.Add(new Setter() { Property = HeightRequestProperty, Value = FindTemplateResource<object>("ImageHeightRequest") });
            dataTriggerImageVisible.Setters.Add(new Setter() { Property = IsVisibleProperty, Value = true });
            imagem.Triggers.Add(dataTriggerImageVisible);

            var dataTriggerImageInVisible = new DataTrigger(typeof(Image));
            dataTriggerImageInVisible.Binding = new TemplateBinding { Path = "BindingContext.ImagemVisible" };
            dataTriggerImageInVisible.Value = false.ToString();
            dataTriggerImageInVisible.Setters.Add(new Setter() { Property = HeightRequestProperty, Value = 0d });
            dataTriggerImageInVisible.Setters.Add(new Setter() { Property = IsVisibleProperty, Value = false });
            imagem.Triggers.Add(dataTriggerImageInVisible);

            frame.Content = imagem;

            grid.Children.Add(frame);

            // The subject goes in row 1 in bold and is cut off at the end when it is too long for
            // the width.
            var produto = new SOLRITRABaseLabel
            {
                FontSize = EduFontSizeStyle.TitleListView,
                VerticalOptions = LayoutOptions.StartAndExpand,
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(10, 10, 10, 5),
                FontAttributes = FontAttributes.Bold
            };
            produto.SetBinding(Label.TextProperty, new TemplateBinding { Path = "BindingContext.Assunto" });
            Grid.SetColumn(produto, 1);
            Grid.SetRow(produto, 1);
            grid.Children.Add(produto);

            var txtMensagem = new SOLRITRABaseLabel
            {
                FontSize = EduFontSizeStyle.SubTitleListView,
                VerticalOptions = LayoutOptions.StartAndExpand,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 3,
                Margin = new Thickness(10, 5, 10, 10)
            };
            var removeHTMLConverter = FindTemplateResource<object>("RemoveHTMLConverter") as IValueConverter;
            // The fixed parameter string is handed unchanged to RemoveHTMLConverter; MaxLines 3
            // limits the preview to three lines before tail truncation.
            txtMensagem.SetBinding(Label.TextProperty, new TemplateBinding { Path = "BindingContext.Texto", Converter = removeHTMLConverter, ConverterParameter = "-1|True|True" });
            Grid.SetColumn(txtMensagem, 1);
            Grid.SetRow(txtMensagem, 2);

            grid.Children.Add(txtMensagem);

            // The direct cast needs DefaultColor to resolve to a Color, unlike the as casts above,
            // which fall back to null.
            var SPTop = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = (Color)FindTemplateResource<object>("DefaultColor"),
                Padding = new Thickness(10, 3)
            };
            Grid.SetColumn(SPTop, 1);
            Grid.SetRow(SPTop, 3);

            var DataEnvio = new SOLRITRABaseLabel
            {
                FontSize = EduFontSizeStyle.SubTitleListView,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };

            var converter = FindTemplateResource<object>("DateTimeConverter") as IValueConverter;
            DataEnvio.SetBinding(Label.TextProperty, new TemplateBinding { Path = "BindingContext.DataEnvioMensagem", Converter = converter });
            SPTop.Children.Add(DataEnvio);
            // MenuTop and MenuTopInverse show the same icon: the first is bound to MensagemLida
            // through InverseBoolConverter, the second directly, so a read message shows the
            // second and hides the first.
            var MenuTop = new SOLRITRALabelIcon
            {
                Style = (Xamarin.Forms.Style)FindTemplateResource<object>("LabelIconStyle"),
                Text = SOLRITRALabelIcons.Visualizar
            };

            // This is a plain Binding with Source set to this, not a TemplateBinding, so
            // TemaMenuColor is read from the page's BindingContext rather than the item, then
            // converted from a string to a Color.
            MenuTop.SetBinding(Label.TextColorProperty, new Binding { Source = this, Path = "BindingContext.TemaMenuColor", Converter = FindTemplateResource<object>("StringToColorConverter") as IValueConverter });

            MenuTop.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding { Path = "BindingContext.MensagemLida", Converter = FindTemplateResource<object>("InverseBoolConverter") as IValueConverter });
            MenuTop.HorizontalOptions = LayoutOptions.EndAndExpand;
            MenuTop.VerticalOptions = LayoutOptions.Center;

            SPTop.Children.Add(MenuTop);

            var MenuTopInverse = new SOLRITRALabelIcon
            {
                Style = (Xamarin.Forms.Style)FindTemplateResource<object>("LabelIconStyle"),
                Text = SOLRITRALabelIcons.Visualizar,
            };
            // Like MenuTop's color, this reads Theme.TextColorPrimary from the page's
            // BindingContext.
            MenuTopInverse.SetBinding(Label.TextColorProperty, new Binding { Source = this, Path = "BindingContext.Theme.TextColorPrimary", Converter = FindTemplateResource<object>("StringToColorConverter") as IValueConverter });

            MenuTopInverse.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding { Path = "BindingContext.MensagemLida" });
            MenuTopInverse.HorizontalOptions = LayoutOptions.EndAndExpand;
            MenuTopInverse.VerticalOptions = LayoutOptions.Center;
            // The direct cast needs DefaultOpacity to be a double, and it dims the icon for read
            // messages.
            MenuTopInverse.Opacity = (double)FindTemplateResource<object>("DefaultOpacity");
            SPTop.Children.Add(MenuTopInverse);

            grid.Children.Add(SPTop);

            return grid;
        }

        #endregion
    }
}

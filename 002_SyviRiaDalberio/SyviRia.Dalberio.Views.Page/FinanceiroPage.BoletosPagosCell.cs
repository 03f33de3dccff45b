/*
 * Builds, in code, the list cell for one paid boleto. The cell is a tappable card whose outline
 * color comes from the item. Inside is a picture on the left and a stacked due date and amount on
 * the right. Taps are routed to a command on the page's financial-statement view.
 */
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class FinanceiroPage : BaseContentView, IFinanceiroPage, IRMSPage
    {
        #region Templates
        private object CriarItemCellBoletosPagos()
        {
            var itemCellBoletosPagos = new SOLRITRAViewCell
            {
                StyleId = "itemCellBoletosPagos"
            };
            // The cell's own BindingContext is the list item, so the page-level context is exposed
            // separately. ParentContext is bound to viewExtratoFinanceiro's BindingContext so
            // bindings inside the cell can still reach the page's commands.
            itemCellBoletosPagos.SetBinding(SOLRITRAViewCell.ParentContextProperty, new Binding("BindingContext", source: viewExtratoFinanceiro));

            var tapBoleto = new TapGestureRecognizer();
            // The path goes through the cell's ParentContext instead of the item. This makes every
            // row invoke the same SelectedCommand held by the page's context.
            tapBoleto.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ParentContext.SelectedCommand", source: itemCellBoletosPagos));
            // The "." path binds the whole item as the parameter, so the command receives the
            // tapped boleto itself.
            tapBoleto.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            // If the resource is missing or is not a Style, `as` yields null and the frame keeps
            // default styling. The same holds for the other styles and converters looked up below.
            var frameBoleto = new Frame
            {
                Style = GetStaticResource("styleFrameCards") as global::Xamarin.Forms.Style
            };
            // Each item supplies its own outline color through ColorFrame.
            frameBoleto.SetBinding(Frame.OutlineColorProperty, new Binding("ColorFrame"));
            frameBoleto.GestureRecognizers.Add(tapBoleto);

            // Star widths 2 and 8 split the row proportionally. For example, a 300-unit-wide card
            // gives 60 units to the picture and 240 to the text.
            var gridBoleto = new Grid
            {
                Style = GetStaticResource("styleGrid") as global::Xamarin.Forms.Style,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength (2, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength (8, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition {Height = GridLength.Auto }
                }
            };

            var imagemUsuario = new Lib.Xamarin.Forms.View.Controls.SOLRITRAImageCircle
            {
                Margin = 0,
                Aspect = Aspect.AspectFit,
                BorderThickness = 0,
                FillColor = Color.Transparent,
                HeightRequest = Views.Style.EduFontSizeStyle.SizeImagemListView,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = Views.Style.EduFontSizeStyle.SizeImagemListView,
            };
            Grid.SetRow(imagemUsuario, 0);
            Grid.SetRowSpan(imagemUsuario, 2);
            Grid.SetColumn(imagemUsuario, 0);
            // The item's ImagemUsuario is turned into an image source by the cvByteArrayToImage
            // resource, which also receives the string "True".
            imagemUsuario.SetBinding(Image.SourceProperty, new Binding("ImagemUsuario",
                converter: GetStaticResource("cvByteArrayToImage") as IValueConverter,
                converterParameter: "True"));

            var labelVencimento = new Label
            {
                Style = GetStaticResource("styleLabel") as global::Xamarin.Forms.Style,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.Center
            };
            // The raw dueDate value is displayed as text through the cvDateTimeMesAnoString
            // converter.
            labelVencimento.SetBinding(Label.TextProperty, new Binding("dueDate",
                converter: GetStaticResource("cvDateTimeMesAnoString") as IValueConverter));

            var labelValor = new Label
            {
                FontSize = 20,
                Style = GetStaticResource("styleLabel") as global::Xamarin.Forms.Style
            };
            // paymentValue is shown through the cvNumberToMoney converter at a larger font than
            // the date.
            labelValor.SetBinding(Label.TextProperty, new Binding("paymentValue",
                converter: GetStaticResource("cvNumberToMoney") as IValueConverter));

            var stackBoleto = new StackLayout
            {
                Children =
                {
                    labelVencimento,
                    labelValor
                }
            };
            Grid.SetRow(stackBoleto, 0);
            Grid.SetColumn(stackBoleto, 1);

            gridBoleto.Children.Add(imagemUsuario);
            gridBoleto.Children.Add(stackBoleto);

            frameBoleto.Content = gridBoleto;
            // The finished grid-in-frame tree becomes the cell's visual content.
            itemCellBoletosPagos.View = frameBoleto;

            return itemCellBoletosPagos;
        }
        #endregion
    }
}

/*
 * Shows the payment header: a round photo, the amount to pay and the due date, all bound through
 * the DadosCartao path. The view sets no BindingContext of its own and takes the one inherited
 * from the page that holds it. Its bindings therefore resolve only when that context exposes
 * DadosCartao and MenuBackGroundColorProp. A three-column grid puts the photo on the left, the
 * amount in the stretching middle and the date on the right.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    /// <summary>
    /// Cabeçalho das páginas de pagamento: foto do aluno do boleto, valor a pagar e vencimento.
    /// Usa o BindingContext da página (view models de pagamento com DadosCartao: DadosCartaoDTO).
    /// </summary>
    public class HeaderValorVencimentoUsuario : ContentView
    {
        public HeaderValorVencimentoUsuario()
        {
            Padding = new Thickness(20, 10);

            var foto = new SOLRITRAImageCircle
            {
                WidthRequest = 50,
                HeightRequest = 50,
                Aspect = Aspect.AspectFill,
                VerticalOptions = LayoutOptions.Center
            };
            // The photo comes from the ImagemUsuario bytes, turned into an image by
            // ConverterByteArraytoImage with true as its parameter. The binding is OneWay because
            // the header never writes back.
            foto.SetBinding(Image.SourceProperty, "DadosCartao.ImagemUsuario", BindingMode.OneWay, new ConverterByteArraytoImage(true));

            var tituloValor = new Label
            {
                Text = SOLRITRATranslator.Instance["SEduValorAPagar"],
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.FromHex("#808080")
            };
            var valor = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            };
            valor.SetBinding(Label.TextProperty, "DadosCartao.ValorLiquidoBoleto", BindingMode.OneWay, new ConverterNumberToMoney());
            // Unlike the other bindings, this path is not under DadosCartao: the amount takes its
            // color from the page context's MenuBackGroundColorProp.
            valor.SetBinding(Label.TextColorProperty, "MenuBackGroundColorProp");

            var tituloVencimento = new Label
            {
                Text = SOLRITRATranslator.Instance["SEduDataDeVencimento"],
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.FromHex("#808080"),
                HorizontalTextAlignment = TextAlignment.End
            };
            var vencimento = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.End
            };
            // The date comes from the selected bill's dueDate, not from
            // DadosCartaoDTO.DataVencimento, and is formatted as dd/MM/yyyy.
            vencimento.SetBinding(Label.TextProperty, "DadosCartao.BoletoSelecionado.dueDate", BindingMode.OneWay, stringFormat: "{0:dd/MM/yyyy}");

            // The Auto columns size to the photo and to the date block, and the Star column takes
            // the remaining width, so a long amount pushes neither side.
            var grade = new Grid
            {
                ColumnSpacing = 10,
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            grade.Children.Add(foto, 0, 0);
            grade.Children.Add(new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Center, Children = { tituloValor, valor } }, 1, 0);
            grade.Children.Add(new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Center, Children = { tituloVencimento, vencimento } }, 2, 0);

            Content = grade;
        }
    }
}

/*
 * Builds in code the card for the next due payment on FinanceiroPage: a grid with a circular user
 * image on the right and, on the left, a stack of labels for a title, the amount and the due date.
 * Its bindings read ImagemUsuario, paymentValue and dueDate from whatever BindingContext the
 * returned grid gets. Styles and converters are looked up by key through GetTemplateResource, and
 * the fixed texts come from Translate.
 */
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Model;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class FinanceiroPage : BaseContentView, Interface.IFinanceiroPage, IRMSPage
    {
        private object LoadProximoVencimentoTemplate()
        {
            // Column 0 takes the remaining width and column 1 is 70 wide. No child sets a row, so
            // both sit in row 0 (70 high), and row 1 adds 25 units of height below them.
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });

            var imagemUsuario = new SOLRITRAImageCircle
            {
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(imagemUsuario, 1);
            // The converter gets the string "True" as its parameter. If the key is not found, the
            // cast gives null and the binding passes the raw value without converting it.
            imagemUsuario.SetBinding(Image.SourceProperty, new Binding("ImagemUsuario",
                converter: GetTemplateResource("cvByteArrayToImage") as IValueConverter,
                converterParameter: "True"));
            grid.Children.Add(imagemUsuario);

            var informacoes = new StackLayout();
            Grid.SetColumn(informacoes, 0);

            var tituloLabel = new Label
            {
                FontSize = 15,
                Style = GetTemplateResource("styleLabel") as global::Xamarin.Forms.Style,
                Text = Translate("SEduProximoVencimento")
            };
            informacoes.Children.Add(tituloLabel);

            var valorLabel = new Label
            {
                FontSize = 20,
                Style = GetTemplateResource("styleLabel") as global::Xamarin.Forms.Style
            };
            // The amount is bound through a money converter. The title above it is fixed
            // translated text.
            valorLabel.SetBinding(Label.TextProperty, new Binding("paymentValue",
                converter: GetTemplateResource("cvNumberToMoney") as IValueConverter));
            informacoes.Children.Add(valorLabel);

            var vencimento = new StackLayout
            {
                Padding = new Thickness(0),
                Orientation = StackOrientation.Horizontal
            };

            var vencimentoTituloLabel = new Label
            {
                Style = GetTemplateResource("styleLabelVencimento") as global::Xamarin.Forms.Style,
                Text = Translate("SEduVenc")
            };
            vencimento.Children.Add(vencimentoTituloLabel);

            var vencimentoDataLabel = new Label
            {
                Style = GetTemplateResource("styleLabelVencimento") as global::Xamarin.Forms.Style
            };
            // The date label sits beside the translated prefix in the horizontal stack.
            vencimentoDataLabel.SetBinding(Label.TextProperty, new Binding("dueDate",
                converter: GetTemplateResource("cvDatetimeShortDateFormat") as IValueConverter));
            vencimento.Children.Add(vencimentoDataLabel);

            informacoes.Children.Add(vencimento);
            grid.Children.Add(informacoes);

            return grid;
        }

        /// <summary>
        /// Page resources win over application resources. It returns null when neither has the key,
        /// so each caller's as-cast gives null instead of throwing.
        /// </summary>
        private object GetTemplateResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private static string Translate(string key)
        {
            // The translation markup extension is invoked directly with no service provider. A
            // result that is not a string comes back as null.
            return ((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null) as string;
        }
    }
}

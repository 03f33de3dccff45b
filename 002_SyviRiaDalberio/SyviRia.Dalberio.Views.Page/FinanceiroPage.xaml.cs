/*
 * FinanceiroPage is a content view that loads its XAML in the constructor and builds, in code, the
 * cell template for the list of overdue boletos. Each cell shows a card with the user photo, the
 * month/year and amount due, the due date, and a column of status icons. Every value is bound to
 * the list item except the tap command, which the cell reaches through the BindingContext of
 * viewExtratoFinanceiro. Styles and converters come from GetStaticResource, which looks in the
 * page's resources first and then in the application's.
 */
using System.Threading.Tasks;
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Views.Style;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinanceiroPage : BaseContentView
        , IFinanceiroPage
    {
        #region Atributos

        private bool showRetiradaDoGAMafter = false;
        #endregion

        #region Construtores

        public FinanceiroPage()
        {
            
            // This loads the page's XAML elements and resources. GetStaticResource checks
            // this.Resources first, so keys defined on the page are only found after this call.
            this.InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Recupera um recurso estático da página ou da aplicação
        /// </summary>
        /// <param name="key">Chave do recurso</param>
        /// <returns></returns>
        private object GetStaticResource(string key)
        {
            // Resources can be null when the page declares no dictionary. A key found here wins
            // over the same key in the application, so a page-level "styleLabel" overrides the
            // app-wide one.
            if (this.Resources != null && this.Resources.TryGetValue(key, out object value))
                return value;

            // The key is looked up in the application dictionary without a TryGetValue. A key
            // missing from both dictionaries therefore makes the ResourceDictionary indexer throw,
            // rather than returning null to the caller's cast.
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Modelo da célula da lista de boletos vencidos
        /// </summary>
        /// <returns></returns>
        private DataTemplate CreateBoletosVencidosTemplate()
        {
            // The factory runs once for each cell the list creates, so every row gets its own
            // controls. Resource lookups and Translate calls happen at that moment, not when the
            // template is built.
            return new DataTemplate(() =>
            {
                var itemCellBoletosVencidos = new SOLRITRAViewCell { StyleId = "itemCellBoletosVencidos" };
                // The cell's own BindingContext is the boleto item. ParentContext carries the
                // BindingContext of viewExtratoFinanceiro so item-level controls can still reach
                // page-level members.
                itemCellBoletosVencidos.SetBinding(SOLRITRAViewCell.ParentContextProperty,
                    new Binding("BindingContext", source: this.viewExtratoFinanceiro));

                var frameBoleto = new Frame
                {
                    Style = (Xamarin.Forms.Style)this.GetStaticResource("styleFrameCards")
                };
                frameBoleto.SetBinding(Frame.OutlineColorProperty, "ColorFrame");

                var tapBoleto = new TapGestureRecognizer();
                // The command path goes through the cell's ParentContext, so a tap on any card
                // runs the same SelectedCommand.
                tapBoleto.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("ParentContext.SelectedCommand", source: itemCellBoletosVencidos));
                // The path "." passes the whole boleto item as the command parameter, not one of
                // its properties.
                tapBoleto.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                frameBoleto.GestureRecognizers.Add(tapBoleto);

                var gridBoletosVencidos = new Grid
                {
                    StyleId = "gridBoletosVencidos",
                    Style = (Xamarin.Forms.Style)this.GetStaticResource("styleGrid")
                };
                // The star widths split the row 2:6:2. For example, 300 units of width gives 60
                // for the photo, 180 for the data stack and 60 for the icons.
                gridBoletosVencidos.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                gridBoletosVencidos.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });
                gridBoletosVencidos.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                gridBoletosVencidos.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var ricFotoProf = new SOLRITRAImageCircle
                {
                    StyleId = "ricFotoProf",
                    Margin = new Thickness(0),
                    Aspect = Aspect.AspectFit,
                    HeightRequest = EduFontSizeStyle.SizeImagemListView,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start,
                    WidthRequest = EduFontSizeStyle.SizeImagemListView
                };
                Grid.SetRow(ricFotoProf, 0);
                Grid.SetRowSpan(ricFotoProf, 2);
                Grid.SetColumn(ricFotoProf, 0);
                // With zero border thickness and a transparent fill, only the image itself is
                // drawn inside the circle.
                ricFotoProf.SetValue(SOLRITRAImageCircle.BorderThicknessProperty, 0f);
                ricFotoProf.SetValue(SOLRITRAImageCircle.FillColorProperty, Xamarin.Forms.Color.Transparent);
                // ImagemUsuario goes through the cvByteArrayToImage converter, with the string
                // "True" passed as the converter parameter.
                ricFotoProf.SetBinding(Image.SourceProperty,
                    new Binding("ImagemUsuario",
                        converter: (IValueConverter)this.GetStaticResource("cvByteArrayToImage"),
                        converterParameter: "True"));
                gridBoletosVencidos.Children.Add(ricFotoProf);

                var stackDados = new StackLayout();
                Grid.SetRow(stackDados, 0);
                Grid.SetColumn(stackDados, 1);

                var lblMesAno = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = (Xamarin.Forms.Style)this.GetStaticResource("styleLabel"),
                    VerticalOptions = LayoutOptions.Center
                };
                // dueDate is shown twice: here as month/year through cvDateTimeMesAnoString, and
                // below as a short date through cvDatetimeShortDateFormat.
                lblMesAno.SetBinding(Label.TextProperty,
                    new Binding("dueDate", converter: (IValueConverter)this.GetStaticResource("cvDateTimeMesAnoString")));
                stackDados.Children.Add(lblMesAno);

                var lblValor = new Label
                {
                    FontSize = 20,
                    Style = (Xamarin.Forms.Style)this.GetStaticResource("styleLabel")
                };
                // paymentValue is formatted by cvNumberToMoney. The explicit FontSize of 20 is set
                // alongside styleLabel, so the label is larger than the other text in the card.
                lblValor.SetBinding(Label.TextProperty,
                    new Binding("paymentValue", converter: (IValueConverter)this.GetStaticResource("cvNumberToMoney")));
                stackDados.Children.Add(lblValor);

                var stackVencimento = new StackLayout { Orientation = StackOrientation.Horizontal };

                // The caption text is assigned once through Translate when the cell is created,
                // not bound. It keeps the string that was resolved at that moment.
                var lblVencimentoTitulo = new Label
                {
                    Style = (Xamarin.Forms.Style)this.GetStaticResource("styleLabelVencimento"),
                    Text = Translate("SEduVenc")
                };
                stackVencimento.Children.Add(lblVencimentoTitulo);

                var lblVencimento = new Label
                {
                    FontSize = Xamarin.Forms.Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    Style = (Xamarin.Forms.Style)this.GetStaticResource("styleLabelVencimento")
                };
                lblVencimento.SetBinding(Label.TextProperty,
                    new Binding("dueDate", converter: (IValueConverter)this.GetStaticResource("cvDatetimeShortDateFormat")));
                stackVencimento.Children.Add(lblVencimento);

                stackDados.Children.Add(stackVencimento);
                gridBoletosVencidos.Children.Add(stackDados);

                // The icons stack vertically in the third column, with the calendar always first.
                // Each of the following alert circles appears independently, so two or three can
                // show at once when several flags are true.
                var stackIcones = new StackLayout { VerticalOptions = LayoutOptions.Start };
                Grid.SetRow(stackIcones, 0);
                Grid.SetColumn(stackIcones, 2);

                var lblCalendario = new EduLabel
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End
                };
                lblCalendario.SetValue(SOLRITRALabelIcon.IconTextProperty, SOLRITRALabelIcons.Calendario);
                // Only the colour of the calendar icon varies, and it comes from the item's
                // CorCalendario.
                lblCalendario.SetBinding(Label.TextColorProperty, "CorCalendario");
                stackIcones.Children.Add(lblCalendario);

                var lblTerceirizado = new EduLabel
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End
                };
                lblTerceirizado.SetValue(SOLRITRALabelIcon.IconTextProperty, SOLRITRALabelIcons.CirculoAlerta);
                // The three alert labels use the same CirculoAlerta icon. A maintainer can tell
                // them apart only by their fixed colours and by the boolean flag that controls
                // each one's visibility.
                lblTerceirizado.SetBinding(VisualElement.IsVisibleProperty, "outSourcedBankBillet");
                lblTerceirizado.TextColor = Xamarin.Forms.Color.Orange;
                stackIcones.Children.Add(lblTerceirizado);

                var lblCancelado = new EduLabel
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End
                };
                lblCancelado.SetValue(SOLRITRALabelIcon.IconTextProperty, SOLRITRALabelIcons.CirculoAlerta);
                lblCancelado.SetBinding(VisualElement.IsVisibleProperty, "bankBilletCanceled");
                lblCancelado.TextColor = Xamarin.Forms.Color.FromHex("#A2A276");
                stackIcones.Children.Add(lblCancelado);

                var lblInativo = new EduLabel
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End
                };
                lblInativo.SetValue(SOLRITRALabelIcon.IconTextProperty, SOLRITRALabelIcons.CirculoAlerta);
                lblInativo.SetBinding(VisualElement.IsVisibleProperty, "bankBilletInactive");
                lblInativo.TextColor = Xamarin.Forms.Color.FromHex("#4080BF");
                stackIcones.Children.Add(lblInativo);

                gridBoletosVencidos.Children.Add(stackIcones);

                // The grid becomes the frame's content and the frame becomes the cell's view. The
                // frame also carries the tap recognizer, so a tap anywhere on the card triggers
                // it.
                frameBoleto.Content = gridBoletosVencidos;
                itemCellBoletosVencidos.View = frameBoleto;

                return itemCellBoletosVencidos;
            });
        }
    }
}

/*
 * Builds in code the closing screens of the card payment and negotiation flows: the payment
 * confirmation, the success screen and the negotiation result with its payment options and PIX QR
 * code. PaginaFinanceiroComum creates the labels and buttons the pages share. The converters turn
 * bound values into visibility, a QR code image or a masked card number. Each page's Init calls
 * base.Init and then fills ContentMaster and ContentBottom. Every value arrives through string
 * binding paths resolved against the page's BindingContext, so renaming a view model property
 * breaks the binding without a compile error.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Helpers.Converter.PagamentoCartao;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Helpers;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    /// <summary>Partes comuns das páginas de conclusão do pagamento/negociação.</summary>
    internal static class PaginaFinanceiroComum
    {
        /// <summary>
        /// Returns a centered, word-wrapped label; the NamedSize becomes a platform font size
        /// through Device.GetNamedSize.
        /// </summary>
        public static Label Texto(string texto, NamedSize tamanho = NamedSize.Medium, bool negrito = false)
        {
            return new Label
            {
                Text = texto,
                FontSize = Device.GetNamedSize(tamanho, typeof(Label)),
                FontAttributes = negrito ? FontAttributes.Bold : FontAttributes.None,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap
            };
        }

        /// <summary>
        /// Builds the same label as Texto, but with Text bound OneWay to caminho. The converter,
        /// when given, runs before formato is applied as StringFormat, so a value of 3 with formato
        /// "Parcelas: {0}" shows "Parcelas: 3".
        /// </summary>
        public static Label Ligado(string caminho, NamedSize tamanho = NamedSize.Medium, bool negrito = false, IValueConverter conversor = null, string formato = null)
        {
            var label = Texto(null, tamanho, negrito);
            label.SetBinding(Label.TextProperty, caminho, BindingMode.OneWay, conversor, formato);
            return label;
        }

        /// <summary>Botão principal (cores do menu).</summary>
        public static SOLRITRAButton Botao(string texto)
        {
            // Background and text colors come from MenuBackGroundColorProp and MenuTextColorProp
            // on the binding context, so the button follows the menu colors of the page's view
            // model.
            var botao = new SOLRITRAButton { Text = texto, HeightRequest = 45, CornerRadius = 5 };
            botao.SetBinding(VisualElement.BackgroundColorProperty, "MenuBackGroundColorProp");
            botao.SetBinding(Button.TextColorProperty, "MenuTextColorProp");
            return botao;
        }

        /// <summary>Botão secundário (contorno nas cores do menu).</summary>
        public static SOLRITRAButton BotaoInvertido(string texto)
        {
            // Uses a white fill with a 1-unit border. Border and text both take
            // MenuBackGroundColorProp, the fill color of Botao, which makes this the outlined
            // counterpart of the primary button.
            var botao = new SOLRITRAButton { Text = texto, HeightRequest = 45, CornerRadius = 5, BorderWidth = 1, BackgroundColor = Color.White };
            botao.SetBinding(Button.BorderColorProperty, "MenuBackGroundColorProp");
            botao.SetBinding(Button.TextColorProperty, "MenuBackGroundColorProp");
            return botao;
        }
    }

    /// <summary>Visível quando o valor não é nulo.</summary>
    internal class ConverterNaoNulo : IValueConverter
    {
        /// <summary>
        /// Returns a bool for IsVisible bindings that is false only for null, so 0 and empty
        /// strings still count as present. ConvertBack hands the value back untouched.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value != null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }

    /// <summary>Imagem do QR code do texto (código PIX copia-e-cola).</summary>
    internal class ConverterTextoQrCode : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string reaches the helper as null. A null PNG result gives a
            // null image source and leaves the image empty.
            var png = QrCodeImageHelper.GerarQrCode(value as string, 300);
            // The factory creates a new MemoryStream over the same bytes on each call, so the
            // image can be loaded again after an earlier stream was read.
            return png == null ? null : ImageSource.FromStream(() => new System.IO.MemoryStream(png));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }

    /// <summary>Mostra só os 4 últimos dígitos do cartão.</summary>
    internal class ConverterMascaraCartao : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-string input becomes an empty string, and spaces are removed. For
            // example, "1234 5678 9012 3456" becomes 16 digits and returns "**** **** **** 3456".
            var numero = (value as string ?? string.Empty).Replace(" ", string.Empty);
            // Numbers of four characters or fewer, including the empty case, come back unmasked.
            if (numero.Length <= 4)
                return numero;
            // The prefix is always three groups of four asterisks whatever the real length, so a
            // 15-digit number also shows as four groups.
            return "**** **** **** " + numero.Substring(numero.Length - 4);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }

    /// <summary>
    /// Confirmação do pagamento com cartão (ou da inclusão do cartão): resumo do cartão e do valor e o botão
    /// que chama IConfirmacaoDePagamentoViewModel.EfetuarPagamento() (gateway → página de sucesso).
    /// </summary>
    public class ConfirmacaoDePagamentoPage : BaseContentPage, IConfirmacaoDePagamentoPage, IRMSPage
    {
        private SOLRITRAButton _confirmar;

        public override void Init()
        {
            base.Init();

            ContentMaster.Spacing = 10;
            // The header inherits this page's BindingContext and fills only when the view model
            // exposes DadosCartao.
            ContentMaster.Children.Add(new StackLayout { BackgroundColor = Color.FromHex("#F2EFEF"), Children = { new HeaderValorVencimentoUsuario() } });

            var bandeira = new Image { HeightRequest = 40, WidthRequest = 60, Aspect = Aspect.AspectFit };
            bandeira.SetBinding(Image.SourceProperty, "DadosCartao.CardNumber", BindingMode.OneWay, new CardNumberToImageConverter());

            var numero = PaginaFinanceiroComum.Ligado("DadosCartao.CardNumber", NamedSize.Large, true, new ConverterMascaraCartao());
            var nome = PaginaFinanceiroComum.Ligado("DadosCartao.CardHolderName");
            // The translated caption plus ": {0}" forms the StringFormat, so 3 installments show
            // as the caption followed by ": 3".
            var parcelas = PaginaFinanceiroComum.Ligado("DadosCartao.NumeroParcelas", NamedSize.Small, formato: Translator["SEduParcelas"] + ": {0}");

            ContentMaster.Children.Add(new Frame
            {
                Margin = new Thickness(20, 10),
                CornerRadius = 10,
                BorderColor = Color.FromHex("#ECECEC"),
                Content = new StackLayout { Spacing = 5, Children = { bandeira, numero, nome, parcelas } }
            });

            // The card saving notice comes from the view model's own TextoAlertaSalvamentoCartao,
            // outside DadosCartao.
            var alerta = PaginaFinanceiroComum.Ligado("TextoAlertaSalvamentoCartao", NamedSize.Small);
            alerta.Margin = new Thickness(20, 0);
            ContentMaster.Children.Add(alerta);

            _confirmar = PaginaFinanceiroComum.Botao(Translator["SEduCaptionConfirmar"]);
            // Once it resolves, the binding to LabelConfirmacaoPorFuncao replaces the fixed
            // confirm caption, so the button reads as inclusion or payment according to
            // FuncaoPagina.
            _confirmar.SetBinding(Button.TextProperty, "DadosCartao.LabelConfirmacaoPorFuncao");
            // Confirmar catches exceptions from the payment call itself, because an exception
            // leaving an async event handler has no caller to catch it.
            _confirmar.Clicked += async (s, e) => await Confirmar();

            // -1 clears any fixed height, so the bottom area sizes to its button.
            ContentBottom.HeightRequest = -1;
            ContentBottom.Padding = new Thickness(20, 10);
            ContentBottom.Children.Add(_confirmar);
        }

        private async System.Threading.Tasks.Task Confirmar()
        {
            // If the BindingContext is null or not an IConfirmacaoDePagamentoViewModel, the tap
            // does nothing.
            if (!(BindingContext is IConfirmacaoDePagamentoViewModel vm))
                return;

            // Disabling the button before the await keeps a second tap from starting another
            // payment while the first one runs. The finally block re-enables it whether the call
            // succeeds or throws.
            _confirmar.IsEnabled = false;
            try
            {
                await vm.EfetuarPagamento();
            }
            catch (Exception ex)
            {
                // A failure reaches the user only as an alert showing the exception message; the
                // button then becomes available again for another try.
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                _confirmar.IsEnabled = true;
            }
        }
    }

    /// <summary>
    /// Sucesso do pagamento ou da inclusão do cartão: mensagem, ver o comprovante e voltar ao início
    /// (PagamentoInclusaoComSucessoViewModel: MensagemSucesso, VisualizarBottomCommand, VoltarPaginaInicialCommand).
    /// </summary>
    public class PagamentoInclusaoComSucessoPage : BaseContentPage, IPagamentoInclusaoComSucessoPage, IRMSPage
    {
        public override void Init()
        {
            base.Init();
            // Hides the back arrow. Together with OnBackButtonPressed returning true, this means
            // the page is left only through its bound commands.
            NavigationPage.SetHasBackButton(this, false);

            var icone = new SOLRITRALabelIcon { Text = SOLRITRALabelIcons.CheckCircular, FontSize = 64, HorizontalOptions = LayoutOptions.Center, Margin = new Thickness(0, 40, 0, 10) };
            icone.SetBinding(Label.TextColorProperty, "MenuBackGroundColorProp");

            ContentMaster.Spacing = 10;
            ContentMaster.Padding = new Thickness(20);
            ContentMaster.Children.Add(icone);
            ContentMaster.Children.Add(PaginaFinanceiroComum.Ligado("MensagemSucesso", NamedSize.Large, true));
            ContentMaster.Children.Add(PaginaFinanceiroComum.Ligado("DadosCartao.ValorLiquidoBoleto", NamedSize.Medium, conversor: new ConverterNumberToMoney()));

            var comprovante = PaginaFinanceiroComum.BotaoInvertido(Translator["SEduVisualizarComprovante"]);
            comprovante.SetBinding(Button.CommandProperty, "VisualizarBottomCommand");
            // InverseBooleanConverter hides the receipt button when IsInclusaoCartao is true,
            // because a card inclusion makes no payment.
            comprovante.SetBinding(IsVisibleProperty, "DadosCartao.IsInclusaoCartao", BindingMode.OneWay, new InverseBooleanConverter());

            var voltar = PaginaFinanceiroComum.Botao(Translator["SEduVoltarPaginaInicial"]);
            voltar.SetBinding(Button.CommandProperty, "VoltarPaginaInicialCommand");

            ContentBottom.HeightRequest = -1;
            ContentBottom.Spacing = 10;
            ContentBottom.Padding = new Thickness(20, 10);
            ContentBottom.Children.Add(comprovante);
            ContentBottom.Children.Add(voltar);
        }

        /// <summary>
        /// Returning true marks the hardware back press as handled, so it does not pop the page.
        /// </summary>
        protected override bool OnBackButtonPressed() => true;
    }

    /// <summary>
    /// Negociação realizada: o boleto gerado, o botão pagar (popup cartão / boleto / PIX), o QR code PIX
    /// e voltar ao início (NegociacaoRealizadaViewModel).
    /// </summary>
    public class NegociacaoRealizadaPage : BaseContentPage, INegociacaoRealizadaPage, IRMSPage
    {
        public override void Init()
        {
            base.Init();
            NavigationPage.SetHasBackButton(this, false);

            var icone = new SOLRITRALabelIcon { Text = SOLRITRALabelIcons.CheckCircular, FontSize = 64, HorizontalOptions = LayoutOptions.Center, Margin = new Thickness(0, 30, 0, 10) };
            icone.SetBinding(Label.TextColorProperty, "MenuBackGroundColorProp");

            var boleto = new Frame
            {
                Margin = new Thickness(0, 10),
                CornerRadius = 10,
                BorderColor = Color.FromHex("#ECECEC"),
                Content = new StackLayout
                {
                    Spacing = 5,
                    Children =
                    {
                        PaginaFinanceiroComum.Ligado("Boleto.completeServiceTypeDescription", NamedSize.Small),
                        PaginaFinanceiroComum.Ligado("Boleto.paymentValue", NamedSize.Large, true, new ConverterNumberToMoney()),
                        PaginaFinanceiroComum.Ligado("Boleto.dueDate", NamedSize.Small, formato: Translator["SEduDataDeVencimento"] + ": {0:dd/MM/yyyy}")
                    }
                }
            };
            // ConverterNaoNulo hides the bill card while the view model's Boleto is null.
            boleto.SetBinding(IsVisibleProperty, "Boleto", BindingMode.OneWay, new ConverterNaoNulo());

            ContentMaster.Spacing = 10;
            ContentMaster.Padding = new Thickness(20);
            ContentMaster.Children.Add(icone);
            ContentMaster.Children.Add(PaginaFinanceiroComum.Texto(Translator["SEduNegociacaoRealizadaComSucesso"], NamedSize.Large, true));
            ContentMaster.Children.Add(boleto);
            // Both popups are ordinary children of the page content, shown and hidden by view
            // model flags rather than pushed as separate pages.
            ContentMaster.Children.Add(CriarPopupFormasPagamento());
            ContentMaster.Children.Add(CriarPopupPix());

            var pagar = PaginaFinanceiroComum.Botao(Translator["SEduPagar"]);
            pagar.SetBinding(Button.CommandProperty, "PagarCommand");

            var voltar = PaginaFinanceiroComum.BotaoInvertido(Translator["SEduVoltarPaginaInicial"]);
            voltar.SetBinding(Button.CommandProperty, "VoltarPaginaInicialCommand");

            ContentBottom.HeightRequest = -1;
            ContentBottom.Spacing = 10;
            ContentBottom.Padding = new Thickness(20, 10);
            ContentBottom.Children.Add(pagar);
            ContentBottom.Children.Add(voltar);
        }

        private View CriarPopupFormasPagamento()
        {
            var cartao = PaginaFinanceiroComum.Botao(Translator["SEduCartaoCredito"]);
            cartao.SetBinding(Button.CommandProperty, "PagarCartaoCreditoCommand");
            // Each option shows only while its PaymentWith…Enabled flag is true, so the popup can
            // list any subset of the three.
            cartao.SetBinding(IsVisibleProperty, "PaymentWithCardEnabled");

            var boleto = PaginaFinanceiroComum.Botao(Translator["SEduBoleto"]);
            boleto.SetBinding(Button.CommandProperty, "PagarBoletoCommand");
            boleto.SetBinding(IsVisibleProperty, "PaymentWithBarCodeEnabled");

            var pix = PaginaFinanceiroComum.Botao(Translator["SEduPix"]);
            pix.SetBinding(Button.CommandProperty, "PagarPixCommand");
            pix.SetBinding(IsVisibleProperty, "PaymentWithPixEnabled");

            var fechar = new Button { Text = Translator["SEduCaptionCancelar"], BackgroundColor = Color.Transparent };
            fechar.Clicked += (s, e) =>
            {
                // Reflection lets this button close the popup for any context with a PopupVisible
                // property, without referencing a view model type. If the property is missing, ?.
                // skips the call; if it exists, it needs a public setter that takes a bool.
                if (BindingContext != null)
                    BindingContext.GetType().GetProperty("PopupVisible")?.SetValue(BindingContext, false);
            };

            var popup = new Frame
            {
                CornerRadius = 10,
                BorderColor = Color.FromHex("#ECECEC"),
                Content = new StackLayout
                {
                    Spacing = 10,
                    Children = { PaginaFinanceiroComum.Texto(Translator["SEduFormaDePagamento"], NamedSize.Medium, true), cartao, boleto, pix, fechar }
                }
            };
            popup.SetBinding(IsVisibleProperty, "PopupVisible");
            return popup;
        }

        private View CriarPopupPix()
        {
            var imagemQrCode = new Image { HeightRequest = 200, WidthRequest = 200, HorizontalOptions = LayoutOptions.Center, Aspect = Aspect.AspectFit };
            // The image and the label below both read QrCodeText, so the QR code drawn and the
            // code copied are the same string.
            imagemQrCode.SetBinding(Image.SourceProperty, "QrCodeText", BindingMode.OneWay, new ConverterTextoQrCode());

            var codigo = PaginaFinanceiroComum.Ligado("QrCodeText", NamedSize.Small);
            // CharacterWrap breaks the long code at any character, not only at spaces.
            codigo.LineBreakMode = LineBreakMode.CharacterWrap;

            var copiar = PaginaFinanceiroComum.BotaoInvertido(Translator["SEduCopiarCodigoPix"]);
            copiar.Clicked += (s, e) =>
            {
                // Copies the label's displayed text rather than reading the view model, and does
                // nothing when that text is empty.
                if (!string.IsNullOrEmpty(codigo.Text))
                {
                    // If no IRMSDevice is registered, ?. skips the copy, but the toast still
                    // shows.
                    SOLRITRADependencyResolver.Container.GetService<IRMSDevice>()?.CopyTextToClipBobard(codigo.Text);
                    SOLRITRADialogUtils.ShowToast(Translator["SEduCodigoCopiado"]);
                }
            };

            var fechar = new Button { Text = Translator["SEduCaptionFechar"], BackgroundColor = Color.Transparent };
            fechar.Clicked += (s, e) =>
            {
                // Uses the same reflection approach as the payment popup's cancel button, here
                // clearing PopupPagamentoPixVisible.
                if (BindingContext != null)
                    BindingContext.GetType().GetProperty("PopupPagamentoPixVisible")?.SetValue(BindingContext, false);
            };

            var popup = new Frame
            {
                CornerRadius = 10,
                BorderColor = Color.FromHex("#ECECEC"),
                Content = new StackLayout
                {
                    Spacing = 10,
                    Children =
                    {
                        PaginaFinanceiroComum.Texto(Translator["SEduPagamentoPix"], NamedSize.Medium, true),
                        PaginaFinanceiroComum.Ligado("QrCodeAmount", NamedSize.Large, true, new ConverterNumberToMoney()),
                        imagemQrCode,
                        codigo,
                        copiar,
                        fechar
                    }
                }
            };
            popup.SetBinding(IsVisibleProperty, "PopupPagamentoPixVisible");
            return popup;
        }

        protected override bool OnBackButtonPressed() => true;
    }
}

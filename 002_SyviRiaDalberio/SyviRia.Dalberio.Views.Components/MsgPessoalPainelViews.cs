/*
 * Builds the rows of the personal message panel as grids bound to an IMsgPessoalPainelItem. The
 * base constructor calls the virtual CriarLinha. The base class therefore yields two rows with
 * photo, name, last message, date and unread badge. The comunicado subclass overrides it to add a
 * third row with subject and recipient count, reusing the same grid, photo, text, date and badge
 * builders. ConverterDataHoraPainel turns the item's date into the short text in the top-right
 * cell.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Components
{
    /// <summary>
    /// Linha do painel de mensagens pessoais para uma conversa com um usuário (ou sala de atendimento):
    /// foto, nome, última mensagem, data/hora e o total de mensagens não lidas (IMsgPessoalPainelItem).
    /// </summary>
    public class MsgPessoalPainelView : ViewCell
    {
        /// <summary>
        /// Both colours are resolved from the settings service each time they are read, falling
        /// back to the fixed hex when the service, its theme or the colour is null. The builders
        /// read them once while creating each control, so existing rows keep their colours.
        /// </summary>
        protected string CorTexto =>
            SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>()?.Theme?.TextColorPrimary ?? "#333333";

        protected string CorDestaque =>
            SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>()?.Theme?.MenuBackGroundColor ?? "#2196F3";

        public MsgPessoalPainelView()
        {
            View = CriarLinha();
        }

        /// <summary>
        /// Column 0 holds the photo across both rows, column 1 the name above the message, and
        /// column 2 the date above the unread badge.
        /// </summary>
        protected virtual View CriarLinha()
        {
            var grade = CriarGrade();

            var foto = CriarFoto();
            grade.Children.Add(foto, 0, 0);
            Grid.SetRowSpan(foto, 2);

            var nome = CriarTexto(nameof(IMsgPessoalPainelItem.Nome), NamedSize.Medium, true);
            grade.Children.Add(nome, 1, 0);

            var mensagem = CriarTexto(nameof(IMsgPessoalPainelItem.Mensagem), NamedSize.Small, false);
            mensagem.Opacity = 0.8;
            grade.Children.Add(mensagem, 1, 1);

            grade.Children.Add(CriarDataHora(), 2, 0);
            grade.Children.Add(CriarBadge(), 2, 1);

            return grade;
        }

        /// <summary>
        /// Three columns: a fixed 50-unit column for the 46-unit photo, a star column that takes
        /// the remaining width for the texts, and an auto column sized to the date and badge. The
        /// background is bound to the item's BackgroundColor.
        /// </summary>
        protected Grid CriarGrade()
        {
            var grade = new Grid
            {
                Padding = new Thickness(10, 8),
                ColumnSpacing = 10,
                RowSpacing = 2,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(50) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            grade.SetBinding(VisualElement.BackgroundColorProperty, nameof(IMsgPessoalPainelItem.BackgroundColor));
            return grade;
        }

        protected View CriarFoto()
        {
            var foto = new SOLRITRAImageCircle
            {
                WidthRequest = 46,
                HeightRequest = 46,
                Aspect = Aspect.AspectFill,
                VerticalOptions = LayoutOptions.Center
            };
            foto.SetBinding(Image.SourceProperty, nameof(IMsgPessoalPainelItem.Imagem), BindingMode.OneWay, new ConverterByteArraytoImage(true));
            return foto;
        }

        /// <summary>
        /// caminho is the binding path on the item; each label stays on one line and cuts long text
        /// at the end.
        /// </summary>
        protected Label CriarTexto(string caminho, NamedSize tamanho, bool negrito)
        {
            var texto = new Label
            {
                FontSize = Device.GetNamedSize(tamanho, typeof(Label)),
                FontAttributes = negrito ? FontAttributes.Bold : FontAttributes.None,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1,
                TextColor = Color.FromHex(CorTexto)
            };
            texto.SetBinding(Label.TextProperty, caminho);
            return texto;
        }

        protected View CriarDataHora()
        {
            var data = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.End,
                TextColor = Color.FromHex(CorTexto)
            };
            data.SetBinding(Label.TextProperty, nameof(IMsgPessoalPainelItem.DataHora), BindingMode.OneWay, new ConverterDataHoraPainel());
            return data;
        }

        /// <summary>
        /// The badge shows TotalMsgNaoLida in a rounded frame with the highlight colour and is
        /// hidden whenever IsTotalMsgNaoLida is false.
        /// </summary>
        protected View CriarBadge()
        {
            var total = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            total.SetBinding(Label.TextProperty, nameof(IMsgPessoalPainelItem.TotalMsgNaoLida));

            var badge = new Frame
            {
                Padding = new Thickness(6, 2),
                CornerRadius = 10,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.End,
                BackgroundColor = Color.FromHex(CorDestaque),
                Content = total
            };
            badge.SetBinding(VisualElement.IsVisibleProperty, nameof(IMsgPessoalPainelItem.IsTotalMsgNaoLida));
            return badge;
        }
    }

    /// <summary>
    /// Linha do painel para um comunicado (IdMsgPessoal &gt; 0): assunto, remetente/destinatário, mensagem,
    /// data/hora, total de destinatários e não lidas.
    /// </summary>
    public class MsgPessoalPainelComunicadoView : MsgPessoalPainelView
    {
        /// <summary>
        /// Adds a third auto row so the photo spans three rows. Column 1 stacks subject, name and
        /// message; column 2 stacks date, recipient count and unread badge.
        /// </summary>
        protected override View CriarLinha()
        {
            var grade = CriarGrade();
            grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var foto = CriarFoto();
            grade.Children.Add(foto, 0, 0);
            Grid.SetRowSpan(foto, 3);

            grade.Children.Add(CriarTexto(nameof(IMsgPessoalPainelItem.Assunto), NamedSize.Medium, true), 1, 0);

            var nome = CriarTexto(nameof(IMsgPessoalPainelItem.Nome), NamedSize.Small, false);
            grade.Children.Add(nome, 1, 1);

            var mensagem = CriarTexto(nameof(IMsgPessoalPainelItem.Mensagem), NamedSize.Small, false);
            mensagem.Opacity = 0.8;
            grade.Children.Add(mensagem, 1, 2);

            grade.Children.Add(CriarDataHora(), 2, 0);

            var destinatarios = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.End,
                TextColor = Color.FromHex(CorTexto)
            };
            // The format joins the translated caption with ": {0}", where {0} receives
            // TotalDestinatario.
            destinatarios.SetBinding(Label.TextProperty, nameof(IMsgPessoalPainelItem.TotalDestinatario), BindingMode.OneWay, null,
                SOLRITRATranslator.Instance["SEduCaptionDestinatarios"] + ": {0}");
            grade.Children.Add(destinatarios, 2, 1);

            grade.Children.Add(CriarBadge(), 2, 2);

            return grade;
        }
    }

    /// <summary>Hoje mostra a hora; outros dias, a data.</summary>
    internal class ConverterDataHoraPainel : IValueConverter
    {
        /// <summary>
        /// A value that is not a DateTime, or is DateTime.MinValue, shows nothing. A value on the
        /// current local date shows its time, such as 14:05. Any other day shows its date, with '/'
        /// replaced by the current culture's date separator.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime data) || data == default)
                return string.Empty;

            return data.Date == DateTime.Today ? data.ToString("HH:mm") : data.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// The binding that uses this converter is one-way; ConvertBack returns the value
        /// unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}

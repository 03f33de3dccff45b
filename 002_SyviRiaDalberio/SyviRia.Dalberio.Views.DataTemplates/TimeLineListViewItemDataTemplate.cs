/*
 * Builds one timeline row for a message view model. A colored category line runs across the top,
 * then a row holds a small colored rectangle, the category image, and a two-by-two grid of
 * subject, send date, shortened message text and an unread dot. Category color, image and message
 * fields bind to the IMensagemIndividualViewModel set as the cell's context. Label colors are also
 * set from the settings theme when the cell is built. The private builders each return one piece,
 * StackMain joins them, and the constructor makes the result the cell's View. On iOS, tapping the
 * row also stores its view model as the selected message on the timeline view model from the
 * dependency container.
 */
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Dalberio.Views.Style;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class TimeLineListViewItemDataTemplate : Xamarin.Forms.ViewCell
    {
        /// <summary>
        /// The theme is looked up in the dependency container on every read, not cached. Each use
        /// in StackColumContentMessage therefore resolves the settings again.
        /// </summary>
        protected SyviRia.Dalberio.Model.AzureModel.Interface.IAppTheme Theme
        {
            get { return SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<SyviRia.Dalberio.Model.IDalbeRioSettings>().Theme; }
        }

        public TimeLineListViewItemDataTemplate()
        {
            View = StackMain();
        }

        public StackLayout StackMain()
        {
            // Spacing 0 keeps the category line flush against the columns. Padding applies to
            // left, top and right only.
            var stack = new StackLayout()
            {
                Padding = new Thickness(10, 10, 10, 0),
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Spacing = 0
            };
            stack.Children.Add(StackLine());
            stack.Children.Add(StackColumns());
            // Row visibility follows the item's HeaderVisible property, so the view model can hide
            // the whole row.
            stack.SetBinding(VisualElement.IsVisibleProperty, "HeaderVisible", mode: BindingMode.TwoWay);

            // The tap gesture is added only on iOS, so on other platforms this cell sets no
            // selection on tap.
            if (Device.RuntimePlatform == Device.iOS)
            {
                var tap = new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 1,
                    Command = new Command(() =>
                    {
                        // BindingContext is read when the tap fires, so it is whatever item the
                        // cell shows at that moment, even after the list reuses the cell. A
                        // context that isn't an IMensagemIndividualViewModel sets the selection to
                        // null.
                        SOLRITRADependencyResolver.Container.GetService<ViewModel.Interface.ITimelineViewModel>().SelectedMensagemIndividual = BindingContext as ViewModel.Interface.IMensagemIndividualViewModel;
                    })
                };
                stack.GestureRecognizers.Add(tap);
            }
            return stack;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        private StackLayout StackLine()
        {
            // A thin bar, 0.6 units high and stretched across the full width.
            var boxLine = new BoxView()
            {
                HeightRequest = 0.6,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // Color and BackgroundColor are both bound to Categoria.CorCategoria, so the bar's
            // fill and its background match the category.
            boxLine.SetBinding<ViewModel.Interface.IMensagemIndividualViewModel>(BoxView.ColorProperty, (vm) => vm.Categoria.CorCategoria, mode: BindingMode.TwoWay);
            boxLine.SetBinding<ViewModel.Interface.IMensagemIndividualViewModel>(BoxView.BackgroundColorProperty, (vm) => vm.Categoria.CorCategoria, mode: BindingMode.TwoWay);

            var stack = new StackLayout()
            {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };
            stack.Children.Add(boxLine);
            return stack;
        }

        private StackLayout StackColumns()
        {
            // Columns run left to right: rectangle, category image, message content. With spacing
            // 0, the only gaps between them come from each column's own padding.
            var stack = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Spacing = 0,
            };
            stack.Children.Add(StackColumnRectangle());
            stack.Children.Add(StackColumCategoria());
            stack.Children.Add(StackColumContentMessage());
            return stack;
        }

        private StackLayout StackColumnRectangle()
        {
            // A 5 by 10 marker at the top-left of the row, colored from the category like the top
            // line.
            var boxRectangle = new BoxView()
            {
                HeightRequest = 10,
                WidthRequest = 5,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };
            boxRectangle.SetBinding(BoxView.ColorProperty,"DividerBottomColor", mode: BindingMode.TwoWay); 
            boxRectangle.SetBinding<ViewModel.Interface.IMensagemIndividualViewModel>(BoxView.ColorProperty, (vm) => vm.Categoria.CorCategoria,mode: BindingMode.TwoWay);
            boxRectangle.SetBinding<ViewModel.Interface.IMensagemIndividualViewModel>(BoxView.BackgroundColorProperty, (vm) => vm.Categoria.CorCategoria,mode: BindingMode.TwoWay);

            var stack = new StackLayout()
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Spacing = 0,
            };
            stack.Children.Add(boxRectangle);
            return stack;
        }

        private StackLayout StackColumCategoria()
        {
            // The image is square, sized by EduFontSizeStyle.SizeImagemListView. Categoria.Imagem
            // goes through ConverterByteArraytoImage to become its source.
            var imgCategoria = new Xamarin.Forms.Image()
            {
                WidthRequest = EduFontSizeStyle.SizeImagemListView,
                HeightRequest = EduFontSizeStyle.SizeImagemListView,
                Aspect= Aspect.AspectFit,
            };
            imgCategoria.SetBinding<ViewModel.Interface.IMensagemIndividualViewModel>(Image.SourceProperty, (vm) => vm.Categoria.Imagem, converter: new Helpers.Converter.ConverterByteArraytoImage(),mode: BindingMode.OneWay);

            // Padding of 5 on the left and top sets the image slightly in from the rectangle and
            // the line above.
            var stack = new StackLayout()
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Padding = new Thickness(5,5,0,0)
            };

            stack.Children.Add(imgCategoria);

            return stack;
        }

        private StackLayout StackColumContentMessage()
        {
            // Row 0 of this grid holds the subject at column 0 and the date at column 1. Row 1
            // holds the message text at column 0 and the unread dot at column 1.
            var grid = Helpers.DesingPage.NewGridTwoRowsColumns();
            var lblAssuto = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblAssuto.FontSize = EduFontSizeStyle.TitleListView;
            lblAssuto.FontAttributes = FontAttributes.Bold;
            // TailTruncation keeps the subject on one line with an ellipsis, so it doesn't push
            // into the date column.
            lblAssuto.LineBreakMode = LineBreakMode.TailTruncation;
            lblAssuto.HorizontalTextAlignment = TextAlignment.Start;
            lblAssuto.HorizontalOptions = LayoutOptions.StartAndExpand;
            lblAssuto.TextColor = Color.FromHex(Theme.TextColorPrimary);
            lblAssuto.SetBinding<ViewModel.Interface.IMensagemIndividualViewModel>(Label.TextProperty, (m) => m.Mensagem.Assunto);
            lblAssuto.SetBinding(Label.TextColorProperty, "TextColorPrimary", mode: BindingMode.TwoWay);

            var lblDataEnvioMessage = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblDataEnvioMessage.FontSize = EduFontSizeStyle.DataHotaTitleListView;
            // A fixed width of 50 with end alignment keeps the date flush right in its column.
            lblDataEnvioMessage.WidthRequest = 50;
            lblDataEnvioMessage.HorizontalTextAlignment = TextAlignment.End;
            lblDataEnvioMessage.HorizontalOptions = LayoutOptions.EndAndExpand;
            // ConverterDateTimelineListView turns Mensagem.DataEnvioMensagem into the displayed
            // text.
            lblDataEnvioMessage.SetBinding<ViewModel.Interface.IMensagemIndividualViewModel>(Label.TextProperty, (m) => m.Mensagem.DataEnvioMensagem, mode: BindingMode.OneWay, converter: new Helpers.Converter.ConverterDateTimelineListView());
            lblDataEnvioMessage.TextColor = Color.FromHex(Theme.TextColorPrimary);

            Helpers.DesingPage.SetViewInGrid(grid, lblAssuto, 0, 0);
            Helpers.DesingPage.SetViewInGrid(grid, lblDataEnvioMessage, 0, 1);

            var lblMensagem = SOLRITRABaseControl<SOLRITRALabel>.Control;

            lblMensagem.FontSize = EduFontSizeStyle.SubTitleListView;
            lblMensagem.LineBreakMode = LineBreakMode.TailTruncation;
            lblMensagem.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblMensagem.HorizontalTextAlignment = TextAlignment.Start;
            lblMensagem.TextColor = Color.FromHex(Theme.TextColorPrimary);
            // Mensagem.Texto passes through ConverterRemoveHTMLTexto, built with 60, true, true,
            // before display. The label still tail-truncates whatever doesn't fit.
            lblMensagem.SetBinding<ViewModel.Interface.IMensagemIndividualViewModel>(Label.TextProperty, (m) => m.Mensagem.Texto, converter: new Helpers.Converter.ConverterRemoveHTMLTexto(60, true, true));
            lblMensagem.SetBinding(Label.TextColorProperty, "TextColorPrimary", mode: BindingMode.TwoWay);

            // A 9-unit circle whose right margin is 15 on Android and 10 on other platforms.
            var circleIconMensageLida = new SOLRITRAImageCircle()
            {
                WidthRequest = 9,
                HeightRequest = 9,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                BorderThickness = 1f,
                Aspect= Aspect.AspectFit,
                Margin = new Thickness(0, 0, Device.RuntimePlatform== Device.Android? 15:10, 0),
            };
          // Fill and border colors both come from Settings.Theme through
          // ConverterSelectedDataSearchPage.
          circleIconMensageLida.SetBinding<ViewModel.BaseViewModel>(SOLRITRAImageCircle.FillColorProperty, (vm) => vm.Settings.Theme, converter: new Helpers.Converter.ConverterSelectedDataSearchPage(), mode: BindingMode.OneWay);
            circleIconMensageLida.SetBinding<ViewModel.BaseViewModel>(SOLRITRAImageCircle.BorderColorProperty, (vm) => vm.Settings.Theme, converter: new Helpers.Converter.ConverterSelectedDataSearchPage(), mode: BindingMode.OneWay);
            // InverseBooleanConverter flips MensagemLida, so the dot shows only while the message
            // isn't marked read.
            circleIconMensageLida.SetBinding(VisualElement.IsVisibleProperty, "MensagemLida", mode: BindingMode.OneWay, converter: new Helpers.Converter.InverseBooleanConverter());
            Helpers.DesingPage.SetViewInGrid(grid, lblMensagem, 1, 0);
            Helpers.DesingPage.SetViewInGrid(grid, circleIconMensageLida, 1, 1);
            // Left and top padding of 10 separate the text block from the image column.
            var stack = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10,10,0,0),
                Spacing = 0
            };

            stack.Children.Add(grid);
            return stack;
        }
    }
}

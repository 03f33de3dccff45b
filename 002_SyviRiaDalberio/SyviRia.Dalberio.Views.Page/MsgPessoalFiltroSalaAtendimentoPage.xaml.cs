/*
 * Builds the page in code, where data triggers on UsuarioResponsavel pick the filter list's
 * template and source, and bindings toggle the empty-state label and loading spinner.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MsgPessoalFiltroSalaAtendimentoPage : BaseContentPage, IMsgPessoalFiltroSalaAtendimentoPage
    {
        /// <summary>
        /// Resources must be added before use: FrameStyle reads BorderColor and OutlineColorColor,
        /// and the triggers read the data templates, so lookups fail if reordered.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary();
            Resources.Add("ConverterByteArraytoImage", new ConverterByteArraytoImage());
            Resources.Add("InverseBooleanConverter", new InverseBooleanConverter());

            var gridStyle = new Xamarin.Forms.Style(typeof(Grid));
            gridStyle.Setters.Add(new Setter { Property = Grid.RowSpacingProperty, Value = 0d });
            gridStyle.Setters.Add(new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d });
            gridStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            gridStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            gridStyle.Setters.Add(new Setter { Property = Layout.IsClippedToBoundsProperty, Value = true });
            Resources.Add("GridStyle", gridStyle);

            var stackLayoutStyle = new Xamarin.Forms.Style(typeof(StackLayout));
            stackLayoutStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            stackLayoutStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            Resources.Add("StackLayoutStyle", stackLayoutStyle);

            var labelStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel));
            labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            labelStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            labelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Binding("BindingContext.Theme.TextColorPrimary", source: this) });
            labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = EduFontSizeStyle.Medium });
            Resources.Add("LabelStyle", labelStyle);

            var labelBoldStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel)) { BasedOn = labelStyle };
            labelBoldStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            labelBoldStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Resources.Add("LabelBoldStyle", labelBoldStyle);

            Resources.Add("BackgroundColorLayout", Color.FromRgb(242, 242, 242));
            Resources.Add("BorderColor", Color.FromRgb(236, 236, 236));
            Resources.Add("OutlineColorColor", Color.FromRgb(196, 196, 196));
            Resources.Add("LabelAluno", Color.FromRgb(102, 102, 102));

            var frameStyle = new Xamarin.Forms.Style(typeof(Frame));
            frameStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 4f });
            frameStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            frameStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = Device.RuntimePlatform == Device.Android });
            frameStyle.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = Resources["BorderColor"] });
            frameStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(10) });
            frameStyle.Setters.Add(new Setter { Property = Layout.IsClippedToBoundsProperty, Value = true });
            frameStyle.Setters.Add(new Setter { Property = Frame.OutlineColorProperty, Value = Resources["OutlineColorColor"] });
            Resources.Add("FrameStyle", frameStyle);

            Resources.Add("AlunoDataTemplate", CreateSalaAtendimentoItemTemplate());
            Resources.Add("AlunoDoResponsavelDataTemplate", CreateNomeItemTemplate());
            Resources.Add("ResponsavelDataTemplate", new DataTemplate(LoadAlunosSalaAtendimentoTemplate));

            Title = (string)new TranslateExtension { Text = "SEduCaptionMsgPessoalFiltroAtendimento" }.ProvideValue(null);

            var grid = new Grid
            {
                Padding = new Thickness(10),
                BackgroundColor = (Color)Resources["BackgroundColorLayout"],
                Style = (Xamarin.Forms.Style)Resources["GridStyle"]
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var scrollView = new ScrollView();
            Grid.SetRow(scrollView, 0);
            Grid.SetColumn(scrollView, 0);
            scrollView.SetBinding(VisualElement.IsVisibleProperty, new Binding("NenhumRegistroSalaAtendimento", BindingMode.OneWay, (IValueConverter)Resources["InverseBooleanConverter"]));

            var filtroLayout = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                Spacing = 0,
                Style = (Xamarin.Forms.Style)Resources["StackLayoutStyle"],
                VerticalOptions = LayoutOptions.StartAndExpand,
                AutomationId = "FiltroSalaAtendimento"
            };

            var responsavelTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("UsuarioResponsavel", BindingMode.TwoWay),
                Value = "True"
            };
            responsavelTrigger.Setters.Add(new Setter { Property = BindableLayout.ItemTemplateProperty, Value = Resources["ResponsavelDataTemplate"] });
            responsavelTrigger.Setters.Add(new Setter { Property = BindableLayout.ItemsSourceProperty, Value = new Binding("FiltroSalaAtendimentoResponsavel", BindingMode.TwoWay) });
            filtroLayout.Triggers.Add(responsavelTrigger);

            var alunoTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("UsuarioResponsavel", BindingMode.TwoWay),
                Value = "False"
            };
            alunoTrigger.Setters.Add(new Setter { Property = BindableLayout.ItemTemplateProperty, Value = Resources["AlunoDataTemplate"] });
            alunoTrigger.Setters.Add(new Setter { Property = BindableLayout.ItemsSourceProperty, Value = new Binding("FiltroSalaAtendimentoAluno", BindingMode.TwoWay) });
            filtroLayout.Triggers.Add(alunoTrigger);

            scrollView.Content = filtroLayout;
            grid.Children.Add(scrollView);

            var nenhumRegistroLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(nenhumRegistroLayout, 0);
            nenhumRegistroLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("NenhumRegistroSalaAtendimento", BindingMode.OneWay));

            var nenhumRegistroLabel = new SOLRITRABaseLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = (Xamarin.Forms.Style)Resources["LabelStyle"]
            };
            nenhumRegistroLabel.Text = (string)new TranslateExtension { Text = "SEduNenhumaSalaAtendimento" }.ProvideValue(null);
            nenhumRegistroLabel.TextColor = Color.FromRgb(128, 128, 128);
            nenhumRegistroLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            nenhumRegistroLayout.Children.Add(nenhumRegistroLabel);
            grid.Children.Add(nenhumRegistroLayout);

            var loading = new ActivityIndicator
            {
                BackgroundColor = Color.Transparent,
                HeightRequest = 50,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 50
            };
            Grid.SetRow(loading, 0);
            loading.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("LoadingPagina"));
            loading.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingPagina"));
            loading.SetBinding(ActivityIndicator.ColorProperty, new Binding("MenuBackGroundColorProp"));
            grid.Children.Add(loading);

            Content = grid;
        }
    }
}

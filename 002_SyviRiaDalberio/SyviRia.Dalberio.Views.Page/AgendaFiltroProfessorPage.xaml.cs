/*
 * Builds this view's layout in code: a tappable date header, a class list, a loading spinner
 * spanning the first three rows, and two command buttons, all bound to BindingContext.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Localization;
using SyviRia.Dalberio.Views.Behaviors;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using iOSSpecific = Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaFiltroProfessorPage : Xamarin.Forms.ContentView, Interface.IAgendaFiltroProfessorPage, SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage
    {
        /// <summary>
        /// Styles and templates are added to resources before the controls that use them; the
        /// hidden date picker writes Data two-way and forwards DateSelected to DataSelectedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            var datePicker = new SOLRITRABorderlessDatePicker();
            page = this;
            SOLRITRADatePicker = datePicker;

            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("ConverterBoolToCheckBoxIcon", new ConverterBoolToCheckBoxIcon());
            resources.Add("ConverterBoolToCollapseIcon", new ConverterBoolToCollapseIcon());
            resources.Add("ConverterByteArraytoImage", new ConverterByteArraytoImage());
            resources.Add("InverseBooleanConverter", new InverseBooleanConverter());
            resources.Add("EventToCommandBehavior", new EventToCommandBehavior());

            var labelStyle = new Xamarin.Forms.Style(typeof(SOLRITRABaseLabel));
            labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = EduFontSizeStyle.Medium });
            labelStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            labelStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(0) });
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Binding("BindingContext.Theme.TextColorPrimary", source: this) });
            resources.Add("LabelStyle", labelStyle);

            var datePickerStyle = new Xamarin.Forms.Style(typeof(DatePicker));
            datePickerStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            datePickerStyle.Setters.Add(new Setter { Property = DatePicker.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            datePickerStyle.Setters.Add(new Setter { Property = DatePicker.FontSizeProperty, Value = EduFontSizeStyle.Medium });
            datePickerStyle.Setters.Add(new Setter { Property = DatePicker.TextColorProperty, Value = new Binding("BindingContext.Theme.TextColorPrimary", source: this) });
            resources.Add("DatePickerStyle", datePickerStyle);

            var labelIconStyle = new Xamarin.Forms.Style(typeof(SOLRITRALabelIcon));
            labelIconStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            labelIconStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            labelIconStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Binding("BindingContext.Theme.TextColorPrimary", source: this) });
            resources.Add("LabelIconStyle", labelIconStyle);

            var gridStyle = new Xamarin.Forms.Style(typeof(Grid));
            gridStyle.Setters.Add(new Setter { Property = Grid.RowSpacingProperty, Value = 0d });
            gridStyle.Setters.Add(new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d });
            gridStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(0) });
            gridStyle.Setters.Add(new Setter { Property = Layout.IsClippedToBoundsProperty, Value = true });
            resources.Add("GridStyle", gridStyle);

            var stackLayoutStyle = new Xamarin.Forms.Style(typeof(StackLayout));
            stackLayoutStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(0) });
            stackLayoutStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0) });
            resources.Add("StackLayoutStyle", stackLayoutStyle);

            var buttonStyle = new Xamarin.Forms.Style(typeof(Button));
            buttonStyle.Setters.Add(new Setter { Property = Button.BorderWidthProperty, Value = 1d });
            buttonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Binding("BindingContext.MenuBackGroundColorAgenda", source: this) });
            buttonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = new Binding("BindingContext.MenuTextColorAgenda", source: this) });
            buttonStyle.Setters.Add(new Setter { Property = Button.BorderColorProperty, Value = new Binding("BindingContext.MenuTextColorAgenda", source: this) });
            buttonStyle.Setters.Add(new Setter { Property = Button.BorderWidthProperty, Value = 1d });
            buttonStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = 10 });
            buttonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = EduFontSizeStyle.Medium });
            buttonStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = SOLRITRAFont.DefaultFontFamily });
            resources.Add("ButtonStyle", buttonStyle);

            var turmasLoader = new TurmasTemplateLoader { root = this };
            var turmasDataTemplate = new DataTemplate(turmasLoader.LoadDataTemplate);
            turmasLoader.parentValues = new object[] { turmasDataTemplate, resources, this };
            resources.Add("TurmasDataTemplate", turmasDataTemplate);

            var alunosLoader = new AlunoTemplate { root = this };
            var alunosDataTemplate = new DataTemplate(alunosLoader.LoadDataTemplate);
            alunosLoader.parentValues = new object[] { alunosDataTemplate, resources, this };
            resources.Add("AlunosDataTemplate", alunosDataTemplate);

            var grid = new Grid { Style = gridStyle };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var header = new AbsoluteLayout();
            Grid.SetRow(header, 0);
            Grid.SetColumn(header, 0);

            var headerBackground = new BoxView { Opacity = 0.1 };
            AbsoluteLayout.SetLayoutBounds(headerBackground, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(headerBackground, AbsoluteLayoutFlags.All);
            headerBackground.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BindingContext.MenuBackGroundColorAgenda", source: this));
            header.Children.Add(headerBackground);

            var headerContent = new StackLayout
            {
                Padding = new Thickness(0, 0, 0, 5),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            AbsoluteLayout.SetLayoutBounds(headerContent, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(headerContent, AbsoluteLayoutFlags.All);
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("MostrarDatePickerCommand"));
            headerContent.GestureRecognizers.Add(tapGesture);

            var dataFormatadaLabel = new SOLRITRABaseLabel
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = labelStyle
            };
            dataFormatadaLabel.SetBinding(Label.TextProperty, new Binding("DataFormatada"));
            headerContent.Children.Add(dataFormatadaLabel);

            var dateRow = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal
            };

            var dataLabel = new SOLRITRABaseLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = labelStyle
            };
            dataLabel.SetBinding(Label.TextProperty, new Binding("Data", stringFormat: "{0:dd / MMM / yyyy}"));
            dateRow.Children.Add(dataLabel);

            datePicker.SetValue(iOSSpecific.DatePicker.UpdateModeProperty, iOSSpecific.UpdateMode.WhenFinished);
            datePicker.SetBinding(DatePicker.DateProperty, new Binding("Data", BindingMode.TwoWay));
            datePicker.HorizontalOptions = LayoutOptions.Center;
            datePicker.IsVisible = false;
            datePicker.Style = datePickerStyle;
            var dateSelectedBehavior = new EventToCommandBehavior();
            dateSelectedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("DataSelectedChanged"));
            dateSelectedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "DateSelected");
            datePicker.Behaviors.Add(dateSelectedBehavior);
            dateRow.Children.Add(datePicker);

            var calendarIcon = new SOLRITRALabelIcon
            {
                HorizontalOptions = LayoutOptions.Start,
                Style = labelIconStyle,
                Text = SOLRITRALabelIcons.Calendario,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            calendarIcon.SetBinding(Label.TextColorProperty, new Binding("Theme.TextColorPrimary"));
            dateRow.Children.Add(calendarIcon);

            headerContent.Children.Add(dateRow);
            header.Children.Add(headerContent);
            grid.Children.Add(header);

            var turmasView = new CollectionView
            {
                ItemTemplate = turmasDataTemplate,
                SelectionMode = SelectionMode.None,
                ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical) { Span = 1 }
            };
            Grid.SetRow(turmasView, 1);
            Grid.SetColumn(turmasView, 0);
            turmasView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Turmas", BindingMode.TwoWay));
            grid.Children.Add(turmasView);

            var activityIndicator = new ActivityIndicator
            {
                BackgroundColor = Color.Transparent,
                HeightRequest = 50,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 50
            };
            Grid.SetRow(activityIndicator, 0);
            Grid.SetRowSpan(activityIndicator, 3);
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsRunning"));
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRunning"));
            activityIndicator.SetBinding(ActivityIndicator.ColorProperty, new Binding("BindingContext.MenuBackGroundColorAgenda", source: this));
            grid.Children.Add(activityIndicator);

            var continuarButton = new SOLRITRAButton
            {
                Margin = new Thickness(10, 0, 10, 0),
                Style = buttonStyle,
                Text = (string)new TranslateExtension { Text = "SEduContinuar" }.ProvideValue(null),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(continuarButton, 2);
            Grid.SetColumn(continuarButton, 0);
            continuarButton.SetBinding(Button.CommandProperty, new Binding("ContinuarCommand"));
            grid.Children.Add(continuarButton);

            var liberarEventosButton = new SOLRITRAButton
            {
                Margin = new Thickness(10, 0, 10, 5),
                Style = buttonStyle,
                Text = (string)new TranslateExtension { Text = "SEduLiberarEventos" }.ProvideValue(null),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(liberarEventosButton, 3);
            Grid.SetColumn(liberarEventosButton, 0);
            liberarEventosButton.SetBinding(Button.CommandProperty, new Binding("LiberarEventosCommand"));
            liberarEventosButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAcessoLiberarEventoEmLote"));
            grid.Children.Add(liberarEventosButton);

            Content = grid;
        }
    }
}

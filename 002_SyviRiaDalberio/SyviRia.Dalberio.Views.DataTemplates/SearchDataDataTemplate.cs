/*
 * Defines a date filter page for a search item, plus the selector that picks which filter page to
 * show for each item. The page's Init lays out a row of four period buttons (Dia, Semana, Mes,
 * Periodo) in ContentMaster, then a column of switches with start and end date pickers, then a
 * search button in ContentBottom. Every control is bound by property path to SearchItemViewModel
 * members. SearchDataTemplateSelector compares an item's Title with SearchEnum names to choose
 * between this page, SearchCategoriaDataTemplate and SearchMensagensDataTemplate.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class SearchDataDataTemplate : BaseContentPage, IRMSPage
    {
        /// <summary>
        /// Set by AddButtons to the period button row, then reassigned by AddSearchButton, so once
        /// Init has run it holds the search-button layout.
        /// </summary>
        public StackLayout StackButtons { get; set; }
        public StackLayout StackSwitchs { get; set; }

        public SearchDataDataTemplate()
        {
            UseScroll = false;
            // Init is virtual and runs inside the constructor, so overrides execute before a
            // derived constructor body; the ContentBottom padding is applied only after Init has
            // added the search button there.
            Init();
            ContentBottom.Padding = new Thickness(0, 15);
        }

        public override void Init()
        {
            base.Init();
            // Must exist before the AddSwitch calls below, which add into it; if it were created
            // later it would be null and those calls would throw.
            StackSwitchs = new StackLayout() { Padding = new Thickness(10) };

            this.SetBinding(Xamarin.Forms.Page.TitleProperty, nameof(SearchItemViewModel.Title));
            // Children are appended in call order, so the button row lands in ContentMaster above
            // the switch column, and the search button goes to ContentBottom last.
            AddButtons();
            AddSwitchAtualOption();
            AddSwitchAnteriorOption();
            AddSwitchPeriodoOption();
            ContentMaster.Children.Add(StackSwitchs);
            AddSearchButton();
        }
        /// <summary>
        /// Builds four identical column layouts, each a full-width button over a line, and places
        /// them side by side in one horizontal row with 2-unit spacing. Each button's command comes
        /// from the view model, and the line under it is visible only while the matching
        /// IsButtom…Active flag is true, which is how the current choice is marked.
        /// </summary>
        public virtual void AddButtons()
        {
            var buttonDia = SOLRITRABaseControl<SOLRITRAButton>.Control;
            buttonDia.HorizontalOptions = LayoutOptions.FillAndExpand;
            buttonDia.Text = SOLRITRATranslator.Instance["SEduLabelDia"];
            // nameof keeps only the last name, so the path is
            // "Settings.Theme.PageBackgroundColor", resolved on the page's BindingContext.
            buttonDia.SetBinding(VisualElement.BackgroundColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme) + "." + nameof(Config.Theme.PageBackgroundColor));
            // The text color binds to the whole Theme object and lets
            // ConverterSelectedDataSearchPage compute the color; the same binding is repeated for
            // the Semana, Mes and Periodo buttons.
            buttonDia.SetBinding(Button.TextColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme), converter: new ConverterSelectedDataSearchPage(), mode: BindingMode.OneWay);
            buttonDia.SetBinding(Button.CommandProperty, nameof(SearchItemViewModel.DiaCommand));
            var stackDia = DesingPage.CreateStackLine();
            stackDia.SetBinding(IsVisibleProperty, nameof(SearchItemViewModel.IsButtomDiaActive));
            var layoutDia = new StackLayout()
            {
                Children =
                    {
                        buttonDia,
                        stackDia
                    },

                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            var buttonSemana = SOLRITRABaseControl<SOLRITRAButton>.Control;
            buttonSemana.HorizontalOptions = LayoutOptions.FillAndExpand;
            buttonSemana.Text = SOLRITRATranslator.Instance["SEduLabelSemana"];
            buttonSemana.SetBinding(VisualElement.BackgroundColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme) + "." + nameof(Config.Theme.PageBackgroundColor));
            buttonSemana.SetBinding(Button.TextColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme), converter: new ConverterSelectedDataSearchPage(), mode: BindingMode.OneWay);
            buttonSemana.SetBinding(Button.CommandProperty, nameof(SearchItemViewModel.SemanaCommand));
            var stackSemana = DesingPage.CreateStackLine();
            stackSemana.SetBinding(IsVisibleProperty, nameof(SearchItemViewModel.IsButtomSemanaActive));
            var layoutSemana = new StackLayout()
            {
                Children =
                {
                    buttonSemana,
                    stackSemana
                },
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            var buttonMes = SOLRITRABaseControl<SOLRITRAButton>.Control;
            buttonMes.HorizontalOptions = LayoutOptions.FillAndExpand;
            buttonMes.Text = SOLRITRATranslator.Instance["SEduLabelMes"];
            buttonMes.SetBinding(VisualElement.BackgroundColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme) + "." + nameof(Config.Theme.PageBackgroundColor));
            buttonMes.SetBinding(Button.TextColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme), converter: new ConverterSelectedDataSearchPage(), mode: BindingMode.OneWay);
            buttonMes.SetBinding(Button.CommandProperty, nameof(SearchItemViewModel.MesCommand));
            var stackMes = DesingPage.CreateStackLine();
            stackMes.SetBinding(IsVisibleProperty, nameof(SearchItemViewModel.IsButtomMesActive));
            var layoutMes = new StackLayout()
            {
                Children =
                {
                    buttonMes,
                    stackMes
                },
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            var buttonPeriodo = SOLRITRABaseControl<SOLRITRAButton>.Control;
            buttonPeriodo.HorizontalOptions = LayoutOptions.FillAndExpand;
            buttonPeriodo.Text = SOLRITRATranslator.Instance["SEduLabelPeriodo"];
            buttonPeriodo.SetBinding(VisualElement.BackgroundColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme) + "." + nameof(Config.Theme.PageBackgroundColor));
            buttonPeriodo.SetBinding(Button.TextColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme), converter: new ConverterSelectedDataSearchPage(), mode: BindingMode.OneWay);
            buttonPeriodo.SetBinding(Button.CommandProperty, nameof(SearchItemViewModel.PeriodoCommand));
            var stacPeriodo = DesingPage.CreateStackLine();
            stacPeriodo.SetBinding(IsVisibleProperty, nameof(SearchItemViewModel.IsButtomPeriodoActive));
            var layoutPeriodo = new StackLayout()
            {
                Children =
                {
                    buttonPeriodo,
                    stacPeriodo
                },
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // Horizontal, with every column set to FillAndExpand, so the four columns share the
            // row width.
            var buttonLayout = new StackLayout
            {

                Children = {
                            layoutDia,
                            layoutSemana,
                            layoutMes,
                            layoutPeriodo,
                        },
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation= StackOrientation.Horizontal,
                Padding = new Thickness(2, 5),
                Spacing = 2
            };
            StackButtons = buttonLayout;
            ContentMaster.Children.Add(StackButtons);
        }
        public virtual void AddSwitchAtualOption()
        {
            // This switch and the Anterior one share IsSwitchDatasVisible as their visibility
            // path, so they appear and disappear together; the final null argument is where the
            // Periodo switch passes IsDataFimVisible.
            var stackSwitch = DesingPage.CreateSwitch(true, nameof(SearchItemViewModel.TextAtual), nameof(SearchItemViewModel.IsAtual), nameof(SearchItemViewModel.IsSwitchDatasVisible), null);
            StackSwitchs.Children.Add(stackSwitch);
        }
        public virtual void AddSwitchAnteriorOption()
        {
            var stackSwitch = DesingPage.CreateSwitch(true, nameof(SearchItemViewModel.TextAnterior), nameof(SearchItemViewModel.IsAnterior), nameof(SearchItemViewModel.IsSwitchDatasVisible), null);
            StackSwitchs.Children.Add(stackSwitch);
        }
        public virtual void AddSwitchPeriodoOption()
        {
            // Format "dd/MM/yy" shows day, month and a two-digit year separated by slashes.
            // DatePicker.DateProperty binds TwoWay by default, so picking a date writes DataInicio
            // back to the view model.
            var datePickerDataInicio = new DatePicker()
            {
                Format = "dd/MM/yy",
            };
            datePickerDataInicio.SetBinding(DatePicker.DateProperty, nameof(SearchItemViewModel.DataInicio));
            datePickerDataInicio.VerticalOptions = LayoutOptions.StartAndExpand;
            datePickerDataInicio.SetBinding(DatePicker.TextColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme) + "." + nameof(Config.Theme.TextColorPrimary), BindingMode.TwoWay);
            var datePickerDataFim = new DatePicker()
            {
                Format = "dd/MM/yy",
            };
            datePickerDataFim.SetBinding(DatePicker.DateProperty, nameof(SearchItemViewModel.DataFim));
            // Only the end picker can be hidden; the start picker has no visibility binding of its
            // own.
            datePickerDataFim.SetBinding(IsVisibleProperty, nameof(SearchItemViewModel.IsDataFimVisible));
            datePickerDataFim.VerticalOptions = LayoutOptions.StartAndExpand;
            datePickerDataFim.SetBinding(DatePicker.TextColorProperty, nameof(SearchItemViewModel.Settings) + "." + nameof(Config.Theme) + "." + nameof(Config.Theme.TextColorPrimary), BindingMode.TwoWay);
            var stackSwitch = DesingPage.CreateSwitch(true, nameof(SearchItemViewModel.TextPeriodo), nameof(SearchItemViewModel.IsPeriodo), nameof(SearchItemViewModel.IsSwitchPeriodoVisible), nameof(SearchItemViewModel.IsDataFimVisible));
            // The pickers are appended to the layout returned by CreateSwitch, so they sit inside
            // the Periodo switch's layout after its own children.
            stackSwitch.Children.Add(datePickerDataInicio);
            stackSwitch.Children.Add(datePickerDataFim);
            StackSwitchs.Children.Add(stackSwitch);
        }
        public virtual void AddSearchButton()
        {
            // Replaces the StackButtons reference set in AddButtons; the button row stays on
            // screen because ContentMaster already holds it.
            StackButtons = DesingPage.CreateSearchButton(SOLRITRATranslator.Instance["SEduLabelTermosFiltrar"], nameof(SearchItemViewModel.SearchCommand));
            ContentBottom.Children.Add(StackButtons);
        }
    }
    public class SearchDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The three templates are built once here and returned for every item, rather than being
        /// created on each selection.
        /// </summary>
        private readonly DataTemplate _dataSearchDataTemplate;
        private readonly DataTemplate _categoriaSearchDataTemplate;
        private readonly DataTemplate _mensagensDataTemplate;

        public SearchDataTemplateSelector()
        {
            _dataSearchDataTemplate = new DataTemplate(typeof(SearchDataDataTemplate));
            _categoriaSearchDataTemplate = new DataTemplate(typeof(SearchCategoriaDataTemplate));
            _mensagensDataTemplate = new DataTemplate(typeof(SearchMensagensDataTemplate));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Matches Title against the enum member name with ordinal, case-sensitive string
            // equality: an item whose Title equals SearchEnum.Categorias.ToString() gets the
            // category template. A Title matching none of the three names falls through to the
            // date template.
            if ((item as ISearchItemViewModel).Title == SearchEnum.Data.ToString())
            {
                return _dataSearchDataTemplate;
            }
            else if ((item as ISearchItemViewModel).Title == SearchEnum.Categorias.ToString())
            {
                return _categoriaSearchDataTemplate;
            }
            else if ((item as ISearchItemViewModel).Title == SearchEnum.Mensagens.ToString())
            {
                return _mensagensDataTemplate;
            }
            return _dataSearchDataTemplate;
        }
    }
}

/*
 * Builds the list and repeater controls used by the notification, poll and settings screens.
 * TimeLineListView asks for more items through LoadMoreCommand when its last item scrolls into
 * view, and raises LongClicked for an item when multiple selection is enabled. The other list
 * views set their templates and bind their items and selection to fixed view-model paths.
 * SOLRITRARepeaterStackLayout creates one view per source item from a template and wires a tap on
 * each view to a shared command.
 */
using System;
using System.Collections;
using System.Windows.Input;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.DataTemplates;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Components
{
    /// <summary>
    /// Lista de notificações: carrega mais ao chegar perto do fim, seleção múltipla e toque longo.
    /// </summary>
    public class TimeLineListView : ListView
    {
        public static readonly BindableProperty LoadMoreCommandProperty =
            BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(TimeLineListView));
        /// <summary>
        /// IsLoadMore defaults to true and binds two-way; setting it to false stops the load-more
        /// requests.
        /// </summary>
        public static readonly BindableProperty IsLoadMoreProperty =
            BindableProperty.Create(nameof(IsLoadMore), typeof(bool), typeof(TimeLineListView), true, BindingMode.TwoWay);
        public static readonly BindableProperty IsMultipleSelectProperty =
            BindableProperty.Create(nameof(IsMultipleSelect), typeof(bool), typeof(TimeLineListView), false, BindingMode.TwoWay);

        public event EventHandler LongClicked;

        /// <summary>
        /// RecycleElement reuses cells while scrolling and rebinds them to other items, so a cell's
        /// state must come from its bindings.
        /// </summary>
        public TimeLineListView() : base(ListViewCachingStrategy.RecycleElement)
        {
            HasUnevenRows = true;
            SeparatorVisibility = SeparatorVisibility.None;
            ItemTemplate = new DataTemplate(typeof(TimeLineListViewItemDataTemplate));
            ItemAppearing += TimeLineListView_ItemAppearing;
        }

        public ICommand LoadMoreCommand
        {
            get => (ICommand)GetValue(LoadMoreCommandProperty);
            set => SetValue(LoadMoreCommandProperty, value);
        }

        public bool IsLoadMore
        {
            get => (bool)GetValue(IsLoadMoreProperty);
            set => SetValue(IsLoadMoreProperty, value);
        }

        public bool IsMultipleSelect
        {
            get => (bool)GetValue(IsMultipleSelectProperty);
            set => SetValue(IsMultipleSelectProperty, value);
        }

        /// <summary>Se o toque longo inicia a seleção múltipla.</summary>
        public bool EnableMultipleSelect { get; set; }

        /// <summary>
        /// Raises LongClicked with the item wrapped in ItemTappedEventArgs; when
        /// EnableMultipleSelect is false the call does nothing.
        /// </summary>
        public void OnLongClicked(object item)
        {
            if (EnableMultipleSelect)
                LongClicked?.Invoke(this, new ItemTappedEventArgs(this, item));
        }

        /// <summary>
        /// Loads more only when IsLoadMore is on, ItemsSource is a non-empty IList, and the
        /// appearing item is its last entry, compared by reference. A source that is not an IList
        /// never triggers loading. Example: with 20 items, only the appearance of item 19
        /// (zero-based) can execute the command. The command also runs only if it is set and
        /// CanExecute(null) allows it.
        /// </summary>
        private void TimeLineListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (!IsLoadMore || !(ItemsSource is IList itens) || itens.Count == 0 || e.Item != itens[itens.Count - 1])
                return;

            if (LoadMoreCommand != null && LoadMoreCommand.CanExecute(null))
                LoadMoreCommand.Execute(null);
        }
    }

    /// <summary>
    /// Item da seleção múltipla de notificações: marcação, assunto e data.
    /// </summary>
    public class MultipleItemDataTemplate : ViewCell
    {
        public MultipleItemDataTemplate()
        {
            var marcado = new Label { VerticalOptions = LayoutOptions.Center, FontSize = 18 };
            marcado.SetBinding(Label.TextProperty, nameof(IMensagemIndividualViewModel.IsSelected), BindingMode.OneWay, new ConverterMarcacao());

            var assunto = new Label { FontAttributes = FontAttributes.Bold, LineBreakMode = LineBreakMode.TailTruncation };
            assunto.SetBinding(Label.TextProperty, nameof(IMensagemIndividualViewModel.Mensagem) + ".Assunto");

            var data = new Label { FontSize = 11 };
            // DataEnvioMensagem is formatted as day/month/year with 24-hour time.
            data.SetBinding(Label.TextProperty, nameof(IMensagemIndividualViewModel.Mensagem) + ".DataEnvioMensagem", BindingMode.OneWay, null, "{0:dd/MM/yyyy HH:mm}");

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 5),
                Children = { marcado, new StackLayout { Spacing = 0, Children = { assunto, data } } }
            };
            // The row background follows SelectedColor of the item's binding context.
            layout.SetBinding(VisualElement.BackgroundColorProperty, nameof(ICategoriaViewModel.SelectedColor));
            View = layout;
        }

        private class ConverterMarcacao : ConverterUmSentido
        {
            /// <summary>
            /// Any value that is not the boolean true, including null, shows the empty box.
            /// </summary>
            public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
                value is bool b && b ? "☑" : "☐";
        }
    }

    /// <summary>
    /// Opções de uma enquete; a opção escolhida fica em MsgIndividual.OpcaoSelecionada.
    /// </summary>
    public class OpcoesEnqueteListView : ListView
    {
        public OpcoesEnqueteListView()
        {
            HasUnevenRows = true;
            ItemTemplate = new DataTemplate(typeof(EnqueteDataTemplate));
            // The poll options come from MsgIndividual's message through ConverterOpcoesEnquete.
            // The selected row is bound two-way to OpcaoSelecionada, so tapping an option stores
            // the choice in the view model, and a value set there highlights the row.
            this.SetBinding(ItemsSourceProperty, nameof(IMessageViewModel.MsgIndividual) + ".Mensagem.OpcoesVotacaoEnquete", BindingMode.OneWay, new ConverterOpcoesEnquete());
            this.SetBinding(SelectedItemProperty, nameof(IMessageViewModel.MsgIndividual) + "." + nameof(IMensagemIndividualViewModel.OpcaoSelecionada), BindingMode.TwoWay);
        }
    }

    /// <summary>
    /// Lista de opções da aba de configurações.
    /// </summary>
    public class SettingsListView : ListView
    {
        public SettingsListView()
        {
            HasUnevenRows = true;
            SeparatorVisibility = SeparatorVisibility.None;
            BackgroundColor = Color.Transparent;
            ItemTemplate = new DataTemplate(typeof(SettingsListViewDataTemplate));
            // Items and selection bind by name to MenuList and SelectedMenu of the binding
            // context; the selection is two-way.
            this.SetBinding(ItemsSourceProperty, "MenuList");
            this.SetBinding(SelectedItemProperty, "SelectedMenu", BindingMode.TwoWay);
        }
    }

    /// <summary>
    /// Pilha com uma vista por item (modelo <see cref="ItemTemplate"/>); o toque num item executa
    /// <see cref="CommandItem"/> com <see cref="CommandItemParameter"/> (ou o item).
    /// </summary>
    public class SOLRITRARepeaterStackLayout : StackLayout
    {
        /// <summary>
        /// Setting either ItemsSource or ItemTemplate to a new value rebuilds all children. Because
        /// this runs only when the property value changes, adding items to the same collection does
        /// not rebuild.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SOLRITRARepeaterStackLayout), null, propertyChanged: (b, o, n) => ((SOLRITRARepeaterStackLayout)b).Popula());
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SOLRITRARepeaterStackLayout), null, propertyChanged: (b, o, n) => ((SOLRITRARepeaterStackLayout)b).Popula());
        public static readonly BindableProperty CommandItemProperty =
            BindableProperty.Create(nameof(CommandItem), typeof(ICommand), typeof(SOLRITRARepeaterStackLayout));
        public static readonly BindableProperty CommandItemParameterProperty =
            BindableProperty.Create(nameof(CommandItemParameter), typeof(object), typeof(SOLRITRARepeaterStackLayout));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public ICommand CommandItem
        {
            get => (ICommand)GetValue(CommandItemProperty);
            set => SetValue(CommandItemProperty, value);
        }

        public object CommandItemParameter
        {
            get => GetValue(CommandItemParameterProperty);
            set => SetValue(CommandItemParameterProperty, value);
        }

        /// <summary>
        /// Clears the children first, so a null source or template leaves the layout empty. A
        /// DataTemplateSelector picks a template per item. Content that is a ViewCell contributes
        /// its View, other views are used directly, and anything else is skipped. Each view gets
        /// its item as binding context.
        /// </summary>
        private void Popula()
        {
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
                return;

            foreach (var item in ItemsSource)
            {
                var template = ItemTemplate is DataTemplateSelector seletor ? seletor.SelectTemplate(item, this) : ItemTemplate;
                var conteudo = template.CreateContent();
                var view = conteudo is ViewCell celula ? celula.View : conteudo as View;
                if (view == null)
                    continue;

                view.BindingContext = item;
                var toque = new TapGestureRecognizer();
                // The handler reads CommandItemParameter at tap time and falls back to the tapped
                // item when it is null. It then runs CommandItem only if it is set and CanExecute
                // allows it.
                toque.Tapped += (s, e) =>
                {
                    var parametro = CommandItemParameter ?? item;
                    if (CommandItem != null && CommandItem.CanExecute(parametro))
                        CommandItem.Execute(parametro);
                };
                view.GestureRecognizers.Add(toque);
                Children.Add(view);
            }
        }
    }
}

// Stand-in for Xamarin.Forms: ListView, CollectionView, CarouselView, IndicatorView and item layouts; each item gets a view made from the template.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace Xamarin.Forms
{
	/// <summary>Keeps one visual per item of an ItemsSource, in order, as logical children of the owner.</summary>
	internal sealed class ItemsTracker<T> where T : Element
	{
		readonly Element _owner;
		readonly Func<object, T> _create;
		INotifyCollectionChanged _watched;
		public readonly List<T> Items = new List<T>();

		public ItemsTracker(Element owner, Func<object, T> create) { _owner = owner; _create = create; }

		public void Reset(IEnumerable source)
		{
			if (_watched != null) _watched.CollectionChanged -= OnChanged;
			_watched = source as INotifyCollectionChanged;
			if (_watched != null) _watched.CollectionChanged += OnChanged;
			Rebuild(source);
		}

		void Rebuild(IEnumerable source)
		{
			foreach (var v in Items) _owner.RemoveLogicalChild(v);
			Items.Clear();
			if (source != null) foreach (var item in source.Cast<object>().ToList()) Insert(Items.Count, item);
		}

		void Insert(int index, object item)
		{
			var v = _create(item);
			Items.Insert(index, v);
			_owner.AddLogicalChild(v);
		}

		void OnChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex >= 0 && e.NewStartingIndex <= Items.Count)
			{
				int i = e.NewStartingIndex;
				foreach (var item in e.NewItems) Insert(i++, item);
			}
			else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldStartingIndex >= 0 && e.OldStartingIndex + e.OldItems.Count <= Items.Count)
			{
				for (int n = 0; n < e.OldItems.Count; n++) { _owner.RemoveLogicalChild(Items[e.OldStartingIndex]); Items.RemoveAt(e.OldStartingIndex); }
			}
			else Rebuild((IEnumerable)sender);
		}
	}

	public class ItemTappedEventArgs : EventArgs
	{
		[Obsolete] public ItemTappedEventArgs(object group, object item) : this(group, item, -1) { }
		public ItemTappedEventArgs(object group, object item, int itemIndex) { Group = group; Item = item; ItemIndex = itemIndex; }
		public object Group { get; }
		public object Item { get; }
		public int ItemIndex { get; }
	}

	public class SelectedItemChangedEventArgs : EventArgs
	{
		public SelectedItemChangedEventArgs(object selectedItem) : this(selectedItem, -1) { }
		public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex) { SelectedItem = selectedItem; SelectedItemIndex = selectedItemIndex; }
		public object SelectedItem { get; }
		public int SelectedItemIndex { get; }
	}

	public sealed class ItemVisibilityEventArgs : EventArgs
	{
		public ItemVisibilityEventArgs(object item, int itemIndex) { Item = item; ItemIndex = itemIndex; }
		public object Item { get; }
		public int ItemIndex { get; }
	}

	public class ScrollToRequestedEventArgs : EventArgs
	{
		internal ScrollToRequestedEventArgs(object item, int index, ScrollToPosition position, bool shouldAnimate) { Item = item; Index = index; Position = position; ShouldAnimate = shouldAnimate; }
		public object Item { get; }
		public int Index { get; }
		public ScrollToPosition Position { get; }
		public bool ShouldAnimate { get; }
	}

	public abstract class ItemsView<TVisual> : View where TVisual : BindableObject
	{
		internal ItemsView() { }
		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView<TVisual>), null,
			propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b).ItemsChanged());
		public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView<TVisual>), null,
			propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b).ItemsChanged());

		public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
		public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

		protected abstract TVisual CreateDefault(object item);
		internal abstract void ItemsChanged();

		internal TVisual CreateVisual(object item)
		{
			var template = ItemTemplate;
			var visual = template == null ? null : DataTemplate.CreateFor(template, item, this) as TVisual;
			if (visual == null) { visual = CreateDefault(item); visual.BindingContext = item; }
			return visual;
		}
	}

	/// <summary>One cell per item (TemplatedItems). A user's tap: NotifyRowTapped(index); scrolling an item into view: SendCellAppearing(cell); pull to refresh: SendRefreshing().</summary>
	public class ListView : ItemsView<Cell>
	{
		readonly ItemsTracker<Cell> _cells;
		object _header, _footer;

		public ListView() : this(ListViewCachingStrategy.RetainElement) { }
		public ListView(ListViewCachingStrategy cachingStrategy) { CachingStrategy = cachingStrategy; _cells = new ItemsTracker<Cell>(this, CreateVisual); }

		public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null, BindingMode.OneWayToSource,
			propertyChanged: (b, o, n) => { var l = (ListView)b; l.ItemSelected?.Invoke(l, new SelectedItemChangedEventArgs(n, l.IndexOf(n))); });
		public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(ListViewSelectionMode), typeof(ListView), ListViewSelectionMode.Single);
		public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(ListView), false);
		public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(ListView), -1);
		public static readonly BindableProperty SeparatorVisibilityProperty = BindableProperty.Create(nameof(SeparatorVisibility), typeof(SeparatorVisibility), typeof(ListView), SeparatorVisibility.Default);
		public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create(nameof(SeparatorColor), typeof(Color), typeof(ListView), Color.Default);
		public static readonly BindableProperty IsPullToRefreshEnabledProperty = BindableProperty.Create(nameof(IsPullToRefreshEnabled), typeof(bool), typeof(ListView), false);
		public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(ListView), false, BindingMode.TwoWay);
		public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(ListView), null);
		/// <summary>
		/// Xamarin.Forms pairs Header and Footer with HeaderTemplate and FooterTemplate; this stub
		/// has neither template, so a header or footer that is not an Element is stored but never
		/// becomes a view.
		/// </summary>
		public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(object), typeof(ListView), null,
			propertyChanged: (b, o, n) => Layout.SwapContent((Element)b, o, n));
		public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(ListView), null,
			propertyChanged: (b, o, n) => Layout.SwapContent((Element)b, o, n));
		public static readonly BindableProperty VerticalScrollBarVisibilityProperty = BindableProperty.Create(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ListView), ScrollBarVisibility.Default);

		public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
		public ListViewSelectionMode SelectionMode { get => (ListViewSelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
		public bool HasUnevenRows { get => (bool)GetValue(HasUnevenRowsProperty); set => SetValue(HasUnevenRowsProperty, value); }
		public int RowHeight { get => (int)GetValue(RowHeightProperty); set => SetValue(RowHeightProperty, value); }
		public SeparatorVisibility SeparatorVisibility { get => (SeparatorVisibility)GetValue(SeparatorVisibilityProperty); set => SetValue(SeparatorVisibilityProperty, value); }
		public Color SeparatorColor { get => (Color)GetValue(SeparatorColorProperty); set => SetValue(SeparatorColorProperty, value); }
		public bool IsPullToRefreshEnabled { get => (bool)GetValue(IsPullToRefreshEnabledProperty); set => SetValue(IsPullToRefreshEnabledProperty, value); }
		public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }
		public ICommand RefreshCommand { get => (ICommand)GetValue(RefreshCommandProperty); set => SetValue(RefreshCommandProperty, value); }
		public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
		public object Footer { get => GetValue(FooterProperty); set => SetValue(FooterProperty, value); }
		public ScrollBarVisibility VerticalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); set => SetValue(VerticalScrollBarVisibilityProperty, value); }
		public ListViewCachingStrategy CachingStrategy { get; }

		/// <summary>The cells made for the items, in the items' order.</summary>
		public IReadOnlyList<Cell> TemplatedItems => _cells.Items;

		public event EventHandler<ItemTappedEventArgs> ItemTapped;
		public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
		public event EventHandler<ItemVisibilityEventArgs> ItemAppearing;
		public event EventHandler<ItemVisibilityEventArgs> ItemDisappearing;
		public event EventHandler Refreshing;
		public event EventHandler<ScrollToRequestedEventArgs> ScrollToRequested;

		/// <summary>
		/// When there is no ItemTemplate, Xamarin.Forms ListView makes a TextCell whose Text is
		/// item.ToString(); this stub makes a ViewCell holding a Label instead, so code reading
		/// TemplatedItems sees a ViewCell, not a TextCell.
		/// </summary>
		protected override Cell CreateDefault(object item) => new ViewCell { View = new Label { Text = item?.ToString() } };
		internal override void ItemsChanged() => _cells.Reset(ItemsSource);

		int IndexOf(object item) => ItemsSource?.Cast<object>().ToList().IndexOf(item) ?? -1;

		/// <summary>The user tapped row <paramref name="index"/>: selects its item (unless SelectionMode is None), then raises the cell's Tapped and ItemTapped.</summary>
		public void NotifyRowTapped(int index, Cell cell = null)
		{
			cell = cell ?? _cells.Items[index];
			var item = cell.BindingContext;
			if (SelectionMode != ListViewSelectionMode.None) { if (Equals(SelectedItem, item)) ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(item, index)); else SelectedItem = item; }
			cell.SendTapped();
			// The group argument is always null because this ListView has no IsGroupingEnabled or
			// group support, unlike Xamarin.Forms.
			ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item, index));
		}

		public void SendCellAppearing(Cell cell)
		{
			cell.SendAppearing();
			ItemAppearing?.Invoke(this, new ItemVisibilityEventArgs(cell.BindingContext, _cells.Items.IndexOf(cell)));
		}

		public void SendCellDisappearing(Cell cell)
		{
			cell.SendDisappearing();
			ItemDisappearing?.Invoke(this, new ItemVisibilityEventArgs(cell.BindingContext, _cells.Items.IndexOf(cell)));
		}

		/// <summary>Pull to refresh: sets IsRefreshing, runs RefreshCommand, raises Refreshing.</summary>
		public void SendRefreshing()
		{
			if (!IsPullToRefreshEnabled && RefreshCommand == null) return;
			IsRefreshing = true;
			if (RefreshCommand?.CanExecute(null) ?? false) RefreshCommand.Execute(null);
			Refreshing?.Invoke(this, EventArgs.Empty);
		}


		public void ScrollTo(object item, ScrollToPosition position, bool animated)
			=> ScrollToRequested?.Invoke(this, new ScrollToRequestedEventArgs(item, IndexOf(item), position, animated));
	}

	public interface IItemsLayout { }

	public abstract class ItemsLayout : BindableObject, IItemsLayout
	{
		protected ItemsLayout(ItemsLayoutOrientation orientation) { Orientation = orientation; }
		/// <summary>Settable so XAML can write &lt;LinearItemsLayout Orientation="Horizontal"/&gt;.</summary>
		public ItemsLayoutOrientation Orientation { get; set; }
	}

	public class LinearItemsLayout : ItemsLayout
	{
		public LinearItemsLayout() : base(ItemsLayoutOrientation.Vertical) { }
		public LinearItemsLayout(ItemsLayoutOrientation orientation) : base(orientation) { }
		public static readonly IItemsLayout Vertical = new LinearItemsLayout(ItemsLayoutOrientation.Vertical);
		public static readonly IItemsLayout Horizontal = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal);
		/// <summary>
		/// Xamarin.Forms rejects a negative ItemSpacing through validateValue; this stub accepts
		/// any value.
		/// </summary>
		public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(LinearItemsLayout), 0d);
		public double ItemSpacing { get => (double)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
	}

	/// <summary>
	/// Xamarin.Forms GridItemsLayout also has VerticalItemSpacing and HorizontalItemSpacing, which
	/// this stub lacks.
	/// </summary>
	public class GridItemsLayout : ItemsLayout
	{
		public GridItemsLayout(ItemsLayoutOrientation orientation) : base(orientation) { }
		public GridItemsLayout(int span, ItemsLayoutOrientation orientation) : base(orientation) { Span = span; }
		public static readonly BindableProperty SpanProperty = BindableProperty.Create(nameof(Span), typeof(int), typeof(GridItemsLayout), 1, validateValue: (b, v) => (int)v >= 1);
		public int Span { get => (int)GetValue(SpanProperty); set => SetValue(SpanProperty, value); }
	}

	public class ItemsLayoutTypeConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			// Xamarin.Forms also accepts VerticalGrid and HorizontalGrid, optionally followed by a
			// comma and a span; here any value other than the two list names, including those grid
			// forms, throws.
			switch ((value ?? "").Trim())
			{
				case "VerticalList": return LinearItemsLayout.Vertical;
				case "HorizontalList": return LinearItemsLayout.Horizontal;
				default: throw Fail(value, typeof(IItemsLayout));
			}
		}
	}

	/// <summary>One view per item (TemplatedItems), BindingContext = item; reaching the end of the list: SendRemainingItemsThresholdReached().</summary>
	public abstract class ItemsView : View
	{
		/// <summary>
		/// Xamarin.Forms creates item views lazily on the platform side as items scroll into view;
		/// this stub builds one view for every item as soon as ItemsSource or ItemTemplate changes.
		/// </summary>
		readonly ItemsTracker<View> _views;
		internal ItemsView() { _views = new ItemsTracker<View>(this, CreateView); }

		/// <summary>
		/// Xamarin.Forms ItemsView also has EmptyView and EmptyViewTemplate; this stub has neither,
		/// so an empty source simply leaves TemplatedItems empty.
		/// </summary>
		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView), null,
			propertyChanged: (b, o, n) => ((ItemsView)b).ItemsChanged());
		public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView), null,
			propertyChanged: (b, o, n) => ((ItemsView)b).ItemsChanged());
		public static readonly BindableProperty RemainingItemsThresholdProperty = BindableProperty.Create(nameof(RemainingItemsThreshold), typeof(int), typeof(ItemsView), -1);
		public static readonly BindableProperty RemainingItemsThresholdReachedCommandProperty = BindableProperty.Create(nameof(RemainingItemsThresholdReachedCommand), typeof(ICommand), typeof(ItemsView), null);
		public static readonly BindableProperty RemainingItemsThresholdReachedCommandParameterProperty = BindableProperty.Create(nameof(RemainingItemsThresholdReachedCommandParameter), typeof(object), typeof(ItemsView), null);
		public static readonly BindableProperty HorizontalScrollBarVisibilityProperty = BindableProperty.Create(nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ItemsView), ScrollBarVisibility.Default);
		public static readonly BindableProperty VerticalScrollBarVisibilityProperty = BindableProperty.Create(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ItemsView), ScrollBarVisibility.Default);

		public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
		public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
		public int RemainingItemsThreshold { get => (int)GetValue(RemainingItemsThresholdProperty); set => SetValue(RemainingItemsThresholdProperty, value); }
		public ICommand RemainingItemsThresholdReachedCommand { get => (ICommand)GetValue(RemainingItemsThresholdReachedCommandProperty); set => SetValue(RemainingItemsThresholdReachedCommandProperty, value); }
		public object RemainingItemsThresholdReachedCommandParameter { get => GetValue(RemainingItemsThresholdReachedCommandParameterProperty); set => SetValue(RemainingItemsThresholdReachedCommandParameterProperty, value); }
		public ScrollBarVisibility HorizontalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); set => SetValue(HorizontalScrollBarVisibilityProperty, value); }
		public ScrollBarVisibility VerticalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); set => SetValue(VerticalScrollBarVisibilityProperty, value); }

		/// <summary>The views made for the items, in the items' order.</summary>
		public IReadOnlyList<View> TemplatedItems => _views.Items;

		public event EventHandler RemainingItemsThresholdReached;
		public event EventHandler<ScrollToRequestedEventArgs> ScrollToRequested;

		internal void ItemsChanged() { _views.Reset(ItemsSource); OnItemsChanged(); }
		internal virtual void OnItemsChanged() { }

		View CreateView(object item)
		{
			var template = ItemTemplate;
			var view = template == null ? null : DataTemplate.CreateFor(template, item, this) as View;
			if (view == null) { view = new Label { Text = item?.ToString() }; view.BindingContext = item; }
			return view;
		}

		public void SendRemainingItemsThresholdReached()
		{
			RemainingItemsThresholdReached?.Invoke(this, EventArgs.Empty);
			var cmd = RemainingItemsThresholdReachedCommand;
			if (cmd != null && cmd.CanExecute(RemainingItemsThresholdReachedCommandParameter)) cmd.Execute(RemainingItemsThresholdReachedCommandParameter);
		}

		public void ScrollTo(int index, int groupIndex = -1, ScrollToPosition position = ScrollToPosition.MakeVisible, bool animate = true)
			=> ScrollToRequested?.Invoke(this, new ScrollToRequestedEventArgs(index >= 0 && index < _views.Items.Count ? _views.Items[index].BindingContext : null, index, position, animate));
	}

	public class StructuredItemsView : ItemsView
	{
		public static readonly BindableProperty ItemsLayoutProperty = BindableProperty.Create(nameof(ItemsLayout), typeof(IItemsLayout), typeof(StructuredItemsView), null,
			defaultValueCreator: b => new LinearItemsLayout(ItemsLayoutOrientation.Vertical));
		public static readonly BindableProperty ItemSizingStrategyProperty = BindableProperty.Create(nameof(ItemSizingStrategy), typeof(ItemSizingStrategy), typeof(StructuredItemsView), ItemSizingStrategy.MeasureAllItems);
		/// <summary>
		/// Xamarin.Forms StructuredItemsView also has Header, HeaderTemplate and FooterTemplate;
		/// only Footer exists here.
		/// </summary>
		public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(StructuredItemsView), null,
			propertyChanged: (b, o, n) => Layout.SwapContent((Element)b, o, n));

		public IItemsLayout ItemsLayout { get => (IItemsLayout)GetValue(ItemsLayoutProperty); set => SetValue(ItemsLayoutProperty, value); }
		public ItemSizingStrategy ItemSizingStrategy { get => (ItemSizingStrategy)GetValue(ItemSizingStrategyProperty); set => SetValue(ItemSizingStrategyProperty, value); }
		public object Footer { get => GetValue(FooterProperty); set => SetValue(FooterProperty, value); }
	}

	/// <summary>
	/// Xamarin.Forms SelectableItemsView also has SelectedItems, SelectionChangedCommand and the
	/// SelectionChanged event; here setting SelectedItem raises nothing, and SelectionMode is never
	/// checked.
	/// </summary>
	public class SelectableItemsView : StructuredItemsView
	{
		public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SelectableItemsView), SelectionMode.None);
		public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SelectableItemsView), null, BindingMode.TwoWay);
		public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
		public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
	}

	/// <summary>
	/// Xamarin.Forms GroupableItemsView adds IsGrouped, GroupHeaderTemplate and
	/// GroupFooterTemplate; this stub adds nothing, so a grouped source gets one view per top-level
	/// item.
	/// </summary>
	public class GroupableItemsView : SelectableItemsView { }

	public class CollectionView : GroupableItemsView { }

	/// <summary>Swiping = setting Position (a linked IndicatorView follows).</summary>
	public class CarouselView : ItemsView
	{
		/// <summary>
		/// Xamarin.Forms CarouselView also has CurrentItem, PeekAreaInsets and the PositionChanged
		/// and CurrentItemChanged events; here a new Position raises no event and is not checked
		/// against the item count.
		/// </summary>
		public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselView), 0, BindingMode.TwoWay);
		public static readonly BindableProperty IsScrollAnimatedProperty = BindableProperty.Create(nameof(IsScrollAnimated), typeof(bool), typeof(CarouselView), true);
		public static readonly BindableProperty IsBounceEnabledProperty = BindableProperty.Create(nameof(IsBounceEnabled), typeof(bool), typeof(CarouselView), true);
		public static readonly BindableProperty IsSwipeEnabledProperty = BindableProperty.Create(nameof(IsSwipeEnabled), typeof(bool), typeof(CarouselView), true);
		public static readonly BindableProperty ItemsLayoutProperty = BindableProperty.Create(nameof(ItemsLayout), typeof(LinearItemsLayout), typeof(CarouselView), null,
			defaultValueCreator: b => new LinearItemsLayout(ItemsLayoutOrientation.Horizontal));
		public static readonly BindableProperty IndicatorViewProperty = BindableProperty.Create(nameof(IndicatorView), typeof(IndicatorView), typeof(CarouselView), null,
			propertyChanged: (b, o, n) => ((CarouselView)b).LinkIndicator((IndicatorView)n));

		public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
		public bool IsScrollAnimated { get => (bool)GetValue(IsScrollAnimatedProperty); set => SetValue(IsScrollAnimatedProperty, value); }
		public bool IsBounceEnabled { get => (bool)GetValue(IsBounceEnabledProperty); set => SetValue(IsBounceEnabledProperty, value); }
		public bool IsSwipeEnabled { get => (bool)GetValue(IsSwipeEnabledProperty); set => SetValue(IsSwipeEnabledProperty, value); }
		public LinearItemsLayout ItemsLayout { get => (LinearItemsLayout)GetValue(ItemsLayoutProperty); set => SetValue(ItemsLayoutProperty, value); }
		public IndicatorView IndicatorView { get => (IndicatorView)GetValue(IndicatorViewProperty); set => SetValue(IndicatorViewProperty, value); }

		void LinkIndicator(IndicatorView indicator)
		{
			if (indicator == null) return;
			// Xamarin.Forms also binds the indicator's ItemsSource to the carousel's; this stub
			// binds only Position.
			indicator.SetBinding(IndicatorView.PositionProperty, new Binding(nameof(Position), BindingMode.TwoWay, source: this));
		}
	}

	/// <summary>
	/// Xamarin.Forms IndicatorView also has ItemsSource, Count, IndicatorsShape and MaximumVisible;
	/// without them this stub has no notion of how many indicators there are.
	/// </summary>
	public class IndicatorView : TemplatedView
	{
		public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(IndicatorView), 0, BindingMode.TwoWay);
		public static readonly BindableProperty IndicatorColorProperty = BindableProperty.Create(nameof(IndicatorColor), typeof(Color), typeof(IndicatorView), Color.Default);
		public static readonly BindableProperty SelectedIndicatorColorProperty = BindableProperty.Create(nameof(SelectedIndicatorColor), typeof(Color), typeof(IndicatorView), Color.Default);
		public static readonly BindableProperty IndicatorSizeProperty = BindableProperty.Create(nameof(IndicatorSize), typeof(double), typeof(IndicatorView), 6d);

		public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
		public Color IndicatorColor { get => (Color)GetValue(IndicatorColorProperty); set => SetValue(IndicatorColorProperty, value); }
		public Color SelectedIndicatorColor { get => (Color)GetValue(SelectedIndicatorColorProperty); set => SetValue(SelectedIndicatorColorProperty, value); }
		public double IndicatorSize { get => (double)GetValue(IndicatorSizeProperty); set => SetValue(IndicatorSizeProperty, value); }
	}
}

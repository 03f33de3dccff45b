// Stand-in for CarouselView.FormsPlugin: CarouselViewControl makes a view per item of ItemsSource from ItemTemplate (or its selector); Position is the page shown.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
	/// <summary>
	/// Nothing is drawn here. The views made for each item are kept but never laid out or shown. No
	/// swipe ever changes Position, and the indicator properties are only stored. The plugin shows
	/// the pages and their indicators and updates Position as the user swipes.
	/// </summary>
	public class CarouselViewControl : View
	{
		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null,
			propertyChanged: (b, o, n) => ((CarouselViewControl)b).SourceChanged(o as INotifyCollectionChanged, n as INotifyCollectionChanged));
		public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), null,
			propertyChanged: (b, o, n) => ((CarouselViewControl)b).MakeViews());
		public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay);
		public static readonly BindableProperty ShowIndicatorsProperty = BindableProperty.Create(nameof(ShowIndicators), typeof(bool), typeof(CarouselViewControl), false);
		public static readonly BindableProperty IndicatorsTintColorProperty = BindableProperty.Create(nameof(IndicatorsTintColor), typeof(Color), typeof(CarouselViewControl), Color.Default);
		public static readonly BindableProperty CurrentPageIndicatorTintColorProperty = BindableProperty.Create(nameof(CurrentPageIndicatorTintColor), typeof(Color), typeof(CarouselViewControl), Color.Default);

		readonly List<View> views = new List<View>();

		public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
		public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
		public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
		public bool ShowIndicators { get => (bool)GetValue(ShowIndicatorsProperty); set => SetValue(ShowIndicatorsProperty, value); }
		public Color IndicatorsTintColor { get => (Color)GetValue(IndicatorsTintColorProperty); set => SetValue(IndicatorsTintColorProperty, value); }
		public Color CurrentPageIndicatorTintColor { get => (Color)GetValue(CurrentPageIndicatorTintColorProperty); set => SetValue(CurrentPageIndicatorTintColorProperty, value); }

		void SourceChanged(INotifyCollectionChanged oldSource, INotifyCollectionChanged newSource)
		{
			if (oldSource != null)
				oldSource.CollectionChanged -= ItemsChanged;
			if (newSource != null)
				newSource.CollectionChanged += ItemsChanged;
			MakeViews();
		}

		void ItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => MakeViews();

		// One page per item; the views belong to the carousel (Parent) and show their item (BindingContext).
		void MakeViews()
		{
			foreach (View old in views)
				old.Parent = null;
			views.Clear();
			if (ItemsSource == null || ItemTemplate == null)
				return;
			foreach (object item in ItemsSource)
			{
				DataTemplate template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
				if (!(template.CreateContent() is View view))
					continue;
				view.Parent = this;
				SetInheritedBindingContext(view, item);
				views.Add(view);
			}
		}
	}
}

// Stand-in for Xamarin.Forms: layouts (StackLayout, Grid, AbsoluteLayout, FlexLayout, RelativeLayout, ScrollView, ContentView, Frame) and BindableLayout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
	/// <summary>
	/// Unlike Xamarin.Forms, whose Layout declares an abstract LayoutChildren and its own measure
	/// and arrange steps, this Layout has no layout pass, so no layout in this file computes bounds
	/// for its children; they only store settings and keep children in the logical tree.
	/// </summary>
	public abstract class Layout : View
	{
		public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Layout), default(Thickness),
			defaultValueCreator: b => ((Layout)b).PaddingDefaultValueCreator());
		public static readonly BindableProperty IsClippedToBoundsProperty = BindableProperty.Create(nameof(IsClippedToBounds), typeof(bool), typeof(Layout), false);

		public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
		public bool IsClippedToBounds { get => (bool)GetValue(IsClippedToBoundsProperty); set => SetValue(IsClippedToBoundsProperty, value); }
		internal virtual Thickness PaddingDefaultValueCreator() => default(Thickness);

		/// <summary>Replaces a single content child (Content of ContentView/ScrollView/ContentPage...).</summary>
		internal static void SwapContent(Element owner, object oldContent, object newContent)
		{
			if (oldContent is Element o && o.Parent == owner) owner.RemoveLogicalChild(o);
			if (newContent is Element n) owner.AddLogicalChild(n);
		}

		/// <summary>Builds a ControlTemplate's content for its owner and puts it in the tree (TemplatedParent = owner).</summary>
		internal static void ApplyTemplate(Element owner, ControlTemplate template, ref Element root)
		{
			if (root != null) owner.RemoveLogicalChild(root);
			root = null;
			if (template == null) return;
			root = template.CreateContent() as Element;
			if (root == null) return;
			root.TemplateOwner = owner;
			owner.AddLogicalChild(root);
		}
	}

	[ContentProperty("Children")]
	public abstract class Layout<T> : Layout where T : View
	{
		readonly ElementCollection<T> _children;
		protected Layout() { _children = CreateChildren(); }
		internal virtual ElementCollection<T> CreateChildren() => new ElementCollection<T>(this);
		public IList<T> Children => _children;
	}

	public class StackLayout : Layout<View>
	{
		public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(StackLayout), StackOrientation.Vertical);
		public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(StackLayout), 6d);
		public StackOrientation Orientation { get => (StackOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
		public double Spacing { get => (double)GetValue(SpacingProperty); set => SetValue(SpacingProperty, value); }
	}

	public sealed class RowDefinition : BindableObject
	{
		public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(GridLength), typeof(RowDefinition), GridLength.Star);
		public GridLength Height { get => (GridLength)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }
	}

	public sealed class ColumnDefinition : BindableObject
	{
		public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(GridLength), typeof(ColumnDefinition), GridLength.Star);
		public GridLength Width { get => (GridLength)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }
	}

	public class DefinitionCollection<T> : ObservableCollection<T> where T : BindableObject { internal DefinitionCollection() { } }
	public sealed class RowDefinitionCollection : DefinitionCollection<RowDefinition> { public RowDefinitionCollection() { } }
	public sealed class ColumnDefinitionCollection : DefinitionCollection<ColumnDefinition> { public ColumnDefinitionCollection() { } }

	public class Grid : Layout<View>
	{
		/// <summary>
		/// The Xamarin.Forms IGridList also has AddHorizontal and AddVertical, which this stub
		/// omits.
		/// </summary>
		public interface IGridList<T> : IList<T> where T : View
		{
			void Add(View view, int left, int top);
			void Add(View view, int left, int right, int top, int bottom);
		}

		sealed class GridChildren : ElementCollection<View>, IGridList<View>
		{
			public GridChildren(Grid owner) : base(owner) { }
			public void Add(View view, int left, int top) => Add(view, left, left + 1, top, top + 1);
			public void Add(View view, int left, int right, int top, int bottom)
			{
				if (left < 0 || top < 0 || left >= right || top >= bottom) throw new ArgumentOutOfRangeException();
				SetRow(view, top); SetRowSpan(view, bottom - top); SetColumn(view, left); SetColumnSpan(view, right - left);
				Add(view);
			}
		}

		internal override ElementCollection<View> CreateChildren() => new GridChildren(this);
		public new IGridList<View> Children => (IGridList<View>)base.Children;

		public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0, validateValue: (b, v) => (int)v >= 0);
		public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0, validateValue: (b, v) => (int)v >= 0);
		public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1, validateValue: (b, v) => (int)v >= 1);
		public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1, validateValue: (b, v) => (int)v >= 1);
		public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(Grid), 6d);
		public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(Grid), 6d);
		/// <summary>
		/// Unlike Xamarin.Forms, changing row or column definitions here triggers no relayout;
		/// Track only passes the grid's BindingContext on to them.
		/// </summary>
		public static readonly BindableProperty RowDefinitionsProperty = BindableProperty.Create(nameof(RowDefinitions), typeof(RowDefinitionCollection), typeof(Grid), null,
			propertyChanged: (b, o, n) => ((Grid)b).Track((IEnumerable)n), defaultValueCreator: b => ((Grid)b).Track(new RowDefinitionCollection()));
		public static readonly BindableProperty ColumnDefinitionsProperty = BindableProperty.Create(nameof(ColumnDefinitions), typeof(ColumnDefinitionCollection), typeof(Grid), null,
			propertyChanged: (b, o, n) => ((Grid)b).Track((IEnumerable)n), defaultValueCreator: b => ((Grid)b).Track(new ColumnDefinitionCollection()));

		public static int GetRow(BindableObject bindable) => (int)bindable.GetValue(RowProperty);
		public static void SetRow(BindableObject bindable, int value) => bindable.SetValue(RowProperty, value);
		public static int GetColumn(BindableObject bindable) => (int)bindable.GetValue(ColumnProperty);
		public static void SetColumn(BindableObject bindable, int value) => bindable.SetValue(ColumnProperty, value);
		public static int GetRowSpan(BindableObject bindable) => (int)bindable.GetValue(RowSpanProperty);
		public static void SetRowSpan(BindableObject bindable, int value) => bindable.SetValue(RowSpanProperty, value);
		public static int GetColumnSpan(BindableObject bindable) => (int)bindable.GetValue(ColumnSpanProperty);
		public static void SetColumnSpan(BindableObject bindable, int value) => bindable.SetValue(ColumnSpanProperty, value);

		public double RowSpacing { get => (double)GetValue(RowSpacingProperty); set => SetValue(RowSpacingProperty, value); }
		public double ColumnSpacing { get => (double)GetValue(ColumnSpacingProperty); set => SetValue(ColumnSpacingProperty, value); }
		public RowDefinitionCollection RowDefinitions { get => (RowDefinitionCollection)GetValue(RowDefinitionsProperty); set => SetValue(RowDefinitionsProperty, value); }
		public ColumnDefinitionCollection ColumnDefinitions { get => (ColumnDefinitionCollection)GetValue(ColumnDefinitionsProperty); set => SetValue(ColumnDefinitionsProperty, value); }

		/// <summary>Row/column definitions follow the grid's BindingContext (their sizes may be bound).</summary>
		T Track<T>(T definitions) where T : IEnumerable
		{
			if (definitions is INotifyCollectionChanged ncc)
				ncc.CollectionChanged += (s, e) => { if (e.NewItems != null) foreach (BindableObject d in e.NewItems) SetInheritedBindingContext(d, BindingContext); };
			if (definitions != null) foreach (BindableObject d in definitions) SetInheritedBindingContext(d, BindingContext);
			return definitions;
		}

		protected override void OnBindingContextChanged()
		{
			foreach (var d in RowDefinitions.Cast<BindableObject>().Concat(ColumnDefinitions)) SetInheritedBindingContext(d, BindingContext);
			base.OnBindingContextChanged();
		}
	}

	public class AbsoluteLayout : Layout<View>
	{
		/// <summary>
		/// Xamarin.Forms also offers Add(View, Point) here; this stub has only the Rectangle
		/// overload.
		/// </summary>
		public interface IAbsoluteList<T> : IList<T> where T : View
		{
			void Add(View view, Rectangle bounds, AbsoluteLayoutFlags flags = AbsoluteLayoutFlags.None);
		}

		sealed class AbsoluteChildren : ElementCollection<View>, IAbsoluteList<View>
		{
			public AbsoluteChildren(AbsoluteLayout owner) : base(owner) { }
			public void Add(View view, Rectangle bounds, AbsoluteLayoutFlags flags = AbsoluteLayoutFlags.None)
			{
				SetLayoutBounds(view, bounds); SetLayoutFlags(view, flags); Add(view);
			}
		}

		internal override ElementCollection<View> CreateChildren() => new AbsoluteChildren(this);
		public new IAbsoluteList<View> Children => (IAbsoluteList<View>)base.Children;

		public static readonly BindableProperty LayoutBoundsProperty = BindableProperty.CreateAttached("LayoutBounds", typeof(Rectangle), typeof(AbsoluteLayout), new Rectangle(0, 0, -1, -1));
		public static readonly BindableProperty LayoutFlagsProperty = BindableProperty.CreateAttached("LayoutFlags", typeof(AbsoluteLayoutFlags), typeof(AbsoluteLayout), AbsoluteLayoutFlags.None);
		public static Rectangle GetLayoutBounds(BindableObject bindable) => (Rectangle)bindable.GetValue(LayoutBoundsProperty);
		public static void SetLayoutBounds(BindableObject bindable, Rectangle bounds) => bindable.SetValue(LayoutBoundsProperty, bounds);
		public static AbsoluteLayoutFlags GetLayoutFlags(BindableObject bindable) => (AbsoluteLayoutFlags)bindable.GetValue(LayoutFlagsProperty);
		public static void SetLayoutFlags(BindableObject bindable, AbsoluteLayoutFlags flags) => bindable.SetValue(LayoutFlagsProperty, flags);
	}

	/// <summary>
	/// Xamarin.Forms FlexLayout also has Direction, Position and the attached Grow, Shrink, Basis,
	/// Order and AlignSelf properties; this stub keeps only the four container properties and
	/// arranges nothing.
	/// </summary>
	public class FlexLayout : Layout<View>
	{
		public static readonly BindableProperty AlignContentProperty = BindableProperty.Create(nameof(AlignContent), typeof(FlexAlignContent), typeof(FlexLayout), FlexAlignContent.Stretch);
		public static readonly BindableProperty AlignItemsProperty = BindableProperty.Create(nameof(AlignItems), typeof(FlexAlignItems), typeof(FlexLayout), FlexAlignItems.Stretch);
		public static readonly BindableProperty JustifyContentProperty = BindableProperty.Create(nameof(JustifyContent), typeof(FlexJustify), typeof(FlexLayout), FlexJustify.Start);
		public static readonly BindableProperty WrapProperty = BindableProperty.Create(nameof(Wrap), typeof(FlexWrap), typeof(FlexLayout), FlexWrap.NoWrap);
		public FlexAlignContent AlignContent { get => (FlexAlignContent)GetValue(AlignContentProperty); set => SetValue(AlignContentProperty, value); }
		public FlexAlignItems AlignItems { get => (FlexAlignItems)GetValue(AlignItemsProperty); set => SetValue(AlignItemsProperty, value); }
		public FlexJustify JustifyContent { get => (FlexJustify)GetValue(JustifyContentProperty); set => SetValue(JustifyContentProperty, value); }
		public FlexWrap Wrap { get => (FlexWrap)GetValue(WrapProperty); set => SetValue(WrapProperty, value); }
	}

	/// <summary>
	/// Xamarin.Forms Constraint also offers RelativeToView and FromExpression; here only Constant
	/// and RelativeToParent exist, and nothing in this file calls Measure.
	/// </summary>
	public sealed class Constraint
	{
		internal Func<RelativeLayout, double> Measure;
		public static Constraint Constant(double size) => new Constraint { Measure = p => size };
		public static Constraint RelativeToParent(Func<RelativeLayout, double> measure) => new Constraint { Measure = measure };
	}

	public class RelativeLayout : Layout<View>
	{
		/// <summary>
		/// Xamarin.Forms IRelativeList also has Add overloads that take Expression lambdas for
		/// bounds or coordinates; this stub has only the Constraint overload.
		/// </summary>
		public interface IRelativeList<T> : IList<T> where T : View
		{
			void Add(T view, Constraint xConstraint = null, Constraint yConstraint = null, Constraint widthConstraint = null, Constraint heightConstraint = null);
		}

		sealed class RelativeChildren : ElementCollection<View>, IRelativeList<View>
		{
			public RelativeChildren(RelativeLayout owner) : base(owner) { }
			public void Add(View view, Constraint xConstraint = null, Constraint yConstraint = null, Constraint widthConstraint = null, Constraint heightConstraint = null)
			{
				view.SetValue(XConstraintProperty, xConstraint); view.SetValue(YConstraintProperty, yConstraint);
				view.SetValue(WidthConstraintProperty, widthConstraint); view.SetValue(HeightConstraintProperty, heightConstraint);
				Add(view);
			}
		}

		internal override ElementCollection<View> CreateChildren() => new RelativeChildren(this);
		public new IRelativeList<View> Children => (IRelativeList<View>)base.Children;

		public static readonly BindableProperty XConstraintProperty = BindableProperty.CreateAttached("XConstraint", typeof(Constraint), typeof(RelativeLayout), null);
		public static readonly BindableProperty YConstraintProperty = BindableProperty.CreateAttached("YConstraint", typeof(Constraint), typeof(RelativeLayout), null);
		public static readonly BindableProperty WidthConstraintProperty = BindableProperty.CreateAttached("WidthConstraint", typeof(Constraint), typeof(RelativeLayout), null);
		public static readonly BindableProperty HeightConstraintProperty = BindableProperty.CreateAttached("HeightConstraint", typeof(Constraint), typeof(RelativeLayout), null);
	}

	/// <summary>
	/// Xamarin.Forms ScrollView also has ScrollToAsync, the Scrolled event, ScrollX, ScrollY and
	/// ContentSize; this stub has none of them, so scrolling can be neither requested nor observed
	/// here.
	/// </summary>
	[ContentProperty("Content")]
	public class ScrollView : Layout
	{
		public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ScrollView), null,
			propertyChanged: (b, o, n) => SwapContent((Element)b, o, n));
		public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(ScrollOrientation), typeof(ScrollView), ScrollOrientation.Vertical);
		public static readonly BindableProperty HorizontalScrollBarVisibilityProperty = BindableProperty.Create(nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ScrollView), ScrollBarVisibility.Default);
		public static readonly BindableProperty VerticalScrollBarVisibilityProperty = BindableProperty.Create(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ScrollView), ScrollBarVisibility.Default);

		public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
		public ScrollOrientation Orientation { get => (ScrollOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
		public ScrollBarVisibility HorizontalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); set => SetValue(HorizontalScrollBarVisibilityProperty, value); }
		public ScrollBarVisibility VerticalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); set => SetValue(VerticalScrollBarVisibilityProperty, value); }
	}

	public class TemplatedView : Layout
	{
		Element _templateRoot;
		public static readonly BindableProperty ControlTemplateProperty = BindableProperty.Create(nameof(ControlTemplate), typeof(ControlTemplate), typeof(TemplatedView), null,
			propertyChanged: (b, o, n) => { var t = (TemplatedView)b; ApplyTemplate(t, (ControlTemplate)n, ref t._templateRoot); });
		public ControlTemplate ControlTemplate { get => (ControlTemplate)GetValue(ControlTemplateProperty); set => SetValue(ControlTemplateProperty, value); }
	}

	[ContentProperty("Content")]
	public class ContentView : TemplatedView
	{
		public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentView), null,
			propertyChanged: (b, o, n) => SwapContent((Element)b, o, n));
		public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
	}

	public class Frame : ContentView
	{
		public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(Frame), Color.Default);
		[Obsolete("OutlineColorProperty is obsolete. Please use BorderColorProperty instead.")]
		public static readonly BindableProperty OutlineColorProperty = BorderColorProperty;
		public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(Frame), true);
		public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(Frame), -1.0f);

		public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
		[Obsolete] public Color OutlineColor { get => BorderColor; set => BorderColor = value; }
		public bool HasShadow { get => (bool)GetValue(HasShadowProperty); set => SetValue(HasShadowProperty, value); }
		public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
		internal override Thickness PaddingDefaultValueCreator() => new Thickness(20);
	}

	/// <summary>Attached ItemsSource/ItemTemplate/ItemTemplateSelector: the layout gets one child view per item (BindingContext = item).</summary>
	public static class BindableLayout
	{
		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.CreateAttached("ItemsSource", typeof(IEnumerable), typeof(Layout<View>), null,
			propertyChanged: (b, o, n) => Watch(b, (IEnumerable)o, (IEnumerable)n));
		public static readonly BindableProperty ItemTemplateProperty = BindableProperty.CreateAttached("ItemTemplate", typeof(DataTemplate), typeof(Layout<View>), null,
			propertyChanged: (b, o, n) => Rebuild(b));
		public static readonly BindableProperty ItemTemplateSelectorProperty = BindableProperty.CreateAttached("ItemTemplateSelector", typeof(DataTemplateSelector), typeof(Layout<View>), null,
			propertyChanged: (b, o, n) => Rebuild(b));

		static readonly ConditionalWeakTable<BindableObject, NotifyCollectionChangedEventHandler> Handlers = new ConditionalWeakTable<BindableObject, NotifyCollectionChangedEventHandler>();

		public static IEnumerable GetItemsSource(BindableObject b) => (IEnumerable)b.GetValue(ItemsSourceProperty);
		public static void SetItemsSource(BindableObject b, IEnumerable value) => b.SetValue(ItemsSourceProperty, value);
		public static DataTemplate GetItemTemplate(BindableObject b) => (DataTemplate)b.GetValue(ItemTemplateProperty);
		public static void SetItemTemplate(BindableObject b, DataTemplate value) => b.SetValue(ItemTemplateProperty, value);
		public static DataTemplateSelector GetItemTemplateSelector(BindableObject b) => (DataTemplateSelector)b.GetValue(ItemTemplateSelectorProperty);
		public static void SetItemTemplateSelector(BindableObject b, DataTemplateSelector value) => b.SetValue(ItemTemplateSelectorProperty, value);

		static void Watch(BindableObject b, IEnumerable oldSource, IEnumerable newSource)
		{
			if (oldSource is INotifyCollectionChanged o && Handlers.TryGetValue(b, out var h)) { o.CollectionChanged -= h; Handlers.Remove(b); }
			if (newSource is INotifyCollectionChanged n)
			{
				NotifyCollectionChangedEventHandler handler = (s, e) => Rebuild(b);
				n.CollectionChanged += handler;
				Handlers.Add(b, handler);
			}
			Rebuild(b);
		}

		/// <summary>
		/// Any change to the source, template or selector clears every child and recreates them
		/// all, unlike Xamarin.Forms, which applies Add, Remove, Move and Replace notifications to
		/// the matching children; views made earlier are never reused here.
		/// </summary>
		static void Rebuild(BindableObject b)
		{
			if (!(b is Layout<View> layout)) return;
			layout.Children.Clear();
			var source = GetItemsSource(b);
			if (source == null) return;
			var template = (DataTemplate)GetItemTemplateSelector(b) ?? GetItemTemplate(b);
			foreach (var item in source.Cast<object>().ToList())
			{
				var view = template == null ? null : DataTemplate.CreateFor(template, item, layout) as View;
				if (view == null) { view = new Label { Text = item?.ToString() }; view.BindingContext = item; }
				layout.Children.Add(view);
			}
		}
	}
}

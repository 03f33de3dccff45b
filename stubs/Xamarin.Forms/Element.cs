// Stand-in for Xamarin.Forms: the element tree (Element, NavigableElement, VisualElement, View), name scopes, resources look-up, gestures, effects.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ContentPropertyAttribute : Attribute
	{
		public ContentPropertyAttribute(string name) { Name = name; }
		public string Name { get; }
	}

	public class ElementEventArgs : EventArgs
	{
		public ElementEventArgs(Element element) { Element = element ?? throw new ArgumentNullException(nameof(element)); }
		public Element Element { get; }
	}

	/// <summary>A collection whose items become logical children of its owner (Parent set, BindingContext inherited).</summary>
	internal class ElementCollection<T> : ObservableCollection<T>
	{
		readonly Element _owner;
		public ElementCollection(Element owner) { _owner = owner; }
		protected override void InsertItem(int index, T item)
		{
			if (item == null) throw new ArgumentNullException(nameof(item));
			base.InsertItem(index, item);
			if (item is Element e) _owner.AddLogicalChild(e);
			else if (item is BindableObject b) BindableObject.SetInheritedBindingContext(b, _owner.BindingContext);
		}
		protected override void RemoveItem(int index)
		{
			var item = this[index];
			base.RemoveItem(index);
			if (item is Element e) _owner.RemoveLogicalChild(e);
		}
		protected override void SetItem(int index, T item) { RemoveItem(index); InsertItem(index, item); }
		protected override void ClearItems() { while (Count > 0) RemoveItem(Count - 1); }
	}

	public abstract class Element : BindableObject, INameScope
	{
		internal static readonly List<WeakReference<Element>> DynamicUsers = new List<WeakReference<Element>>();

		readonly List<Element> _children = new List<Element>();
		Element _parent;
		ObservableCollection<Effect> _effects;
		internal Element TemplateOwner;

		public static readonly BindableProperty AutomationIdProperty = BindableProperty.Create(nameof(AutomationId), typeof(string), typeof(Element), null);
		public static readonly BindableProperty ClassIdProperty = BindableProperty.Create(nameof(ClassId), typeof(string), typeof(Element), null);

		public string AutomationId { get => (string)GetValue(AutomationIdProperty); set => SetValue(AutomationIdProperty, value); }
		public string ClassId { get => (string)GetValue(ClassIdProperty); set => SetValue(ClassIdProperty, value); }
		string _styleId;
		public string StyleId { get => _styleId; set { if (_styleId == value) return; OnPropertyChanging(); _styleId = value; OnPropertyChanged(); } }

		public event EventHandler<ElementEventArgs> DescendantAdded;
		public event EventHandler<ElementEventArgs> DescendantRemoved;

		public Element Parent
		{
			get => _parent;
			set
			{
				if (_parent == value) return;
				OnPropertyChanging();
				_parent = value;
				OnParentSet();
				foreach (var e in SelfAndDescendants()) { e.RefreshResources(); e.ApplyRelativeBindings(); }
				OnPropertyChanged();
			}
		}

		/// <summary>The element whose ControlTemplate produced this one (or an ancestor of it).</summary>
		public Element TemplatedParent
		{
			get { for (var e = this; e != null; e = e._parent) if (e.TemplateOwner != null) return e.TemplateOwner; return null; }
		}
		internal override object TemplatedParentForBinding => TemplatedParent;

		public IList<Effect> Effects
		{
			get
			{
				if (_effects == null)
				{
					_effects = new ObservableCollection<Effect>();
					_effects.CollectionChanged += (s, e) =>
					{
						if (e.OldItems != null) foreach (Effect x in e.OldItems) x.Detach();
						if (e.NewItems != null) foreach (Effect x in e.NewItems) x.Attach(this);
					};
				}
				return _effects;
			}
		}

		/// <summary>The logical children (content, layout children, cells, item views, toolbar items, gesture recognizers...).</summary>
		public IReadOnlyList<Element> LogicalChildren => _children;

		public IEnumerable<Element> Descendants()
		{
			var queue = new Queue<Element>(_children);
			while (queue.Count > 0)
			{
				var e = queue.Dequeue();
				yield return e;
				foreach (var c in e._children) queue.Enqueue(c);
			}
		}

		IEnumerable<Element> SelfAndDescendants() => new[] { this }.Concat(Descendants()).ToList();

		internal void AddLogicalChild(Element child)
		{
			if (child == null || _children.Contains(child)) return;
			child._parent?.RemoveLogicalChild(child);
			_children.Add(child);
			OnChildAdded(child);
		}

		internal void RemoveLogicalChild(Element child)
		{
			if (child == null || !_children.Remove(child)) return;
			OnChildRemoved(child);
		}

		protected virtual void OnChildAdded(Element child)
		{
			child.Parent = this;
			SetInheritedBindingContext(child, BindingContext);
			foreach (var d in new[] { child }.Concat(child.Descendants()).ToList())
				for (var e = this; e != null; e = e._parent) e.DescendantAdded?.Invoke(this, new ElementEventArgs(d));
		}

		protected virtual void OnChildRemoved(Element child)
		{
			child.Parent = null;
			foreach (var d in new[] { child }.Concat(child.Descendants()).ToList())
				for (var e = this; e != null; e = e._parent) e.DescendantRemoved?.Invoke(this, new ElementEventArgs(d));
		}

		protected virtual void OnParentSet() { }

		protected override void OnBindingContextChanged()
		{
			foreach (var c in _children.ToList()) SetInheritedBindingContext(c, BindingContext);
			base.OnBindingContextChanged();
		}

		#region resources
		/// <summary>Looks a resource up in this element's and its parents' Resources, then in Application.Current.Resources.</summary>
		public bool TryGetResource(string key, out object value)
		{
			for (var e = this; e != null; e = e._parent)
				if (e is IResourcesProvider rp && rp.IsResourcesCreated && rp.Resources.TryGetValue(key, out value)) return true;
			var app = Application.Current;
			if (app != null && !(this is Application) && app.IsResourcesCreated && app.Resources.TryGetValue(key, out value)) return true;
			value = null;
			return false;
		}

		public void SetDynamicResource(BindableProperty property, string key) => SetDynamicResource(property, key, false);

		internal void SetDynamicResource(BindableProperty property, string key, bool fromStyle)
		{
			if (property == null) throw new ArgumentNullException(nameof(property));
			if (string.IsNullOrEmpty(key)) throw new ArgumentNullException(nameof(key));
			var s = SlotOf(property);
			if (fromStyle && s.DynamicKey != null && !s.DynamicFromStyle) return;
			if (!fromStyle && s.Binding != null) { s.Binding.Unapply(); s.Binding = null; }
			s.DynamicKey = key; s.DynamicFromStyle = fromStyle;
			lock (DynamicUsers) if (!DynamicUsers.Any(w => w.TryGetTarget(out var t) && t == this)) DynamicUsers.Add(new WeakReference<Element>(this));
			ResolveDynamic(property, s);
		}

		public void RemoveDynamicResource(BindableProperty property)
		{
			if (Slots.TryGetValue(property, out var s)) s.DynamicKey = null;
		}

		void ResolveDynamic(BindableProperty p, Slot s)
		{
			if (s.DynamicKey == null || !TryGetResource(s.DynamicKey, out var v)) return;
			if (s.DynamicFromStyle) SetStyleValue(p, v, true);
			else SetLocal(p, v, false, true);
		}

		internal void RefreshDynamic(string key)
		{
			List<KeyValuePair<BindableProperty, Slot>> slots;
			lock (Slots) slots = Slots.ToList();
			foreach (var kv in slots) if (kv.Value.DynamicKey != null && (key == null || kv.Value.DynamicKey == key)) ResolveDynamic(kv.Key, kv.Value);
		}

		/// <summary>Called for this element when it (or an ancestor) moves in the tree or when a resource changes.</summary>
		internal virtual void RefreshResources() => RefreshDynamic(null);

		internal static void ResourceChanged(string key, bool isStyle, Element owner)
		{
			List<Element> users;
			lock (DynamicUsers)
			{
				DynamicUsers.RemoveAll(w => !w.TryGetTarget(out _));
				users = DynamicUsers.Select(w => w.TryGetTarget(out var t) ? t : null).Where(t => t != null).ToList();
			}
			foreach (var u in users) u.RefreshDynamic(key);
			var top = owner is Application || owner == null ? Application.Current : owner;
			if (top != null && isStyle) foreach (var e in new[] { top }.Concat(top.Descendants()).OfType<NavigableElement>().ToList()) e.RefreshImplicitStyle();
		}
		#endregion

		#region name scope
		INameScope GetNameScope()
		{
			for (var e = this; e != null; e = e._parent) { var ns = NameScope.GetNameScope(e); if (ns != null) return ns; }
			return null;
		}

		/// <summary>Finds a named element in the name scope this element belongs to (null when none).</summary>
		public object FindByName(string name) => GetNameScope()?.FindByName(name);

		public void RegisterName(string name, object scopedElement)
		{
			var ns = GetNameScope();
			if (ns == null) NameScope.SetNameScope(this, ns = new NameScope());
			ns.RegisterName(name, scopedElement);
		}

		public void UnregisterName(string name) => GetNameScope()?.UnregisterName(name);
		#endregion
	}

	public interface IResourcesProvider
	{
		bool IsResourcesCreated { get; }
		ResourceDictionary Resources { get; set; }
	}

	public class NavigableElement : Element
	{
		Style _implicitStyle, _appliedStyle;
		public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(NavigableElement), null,
			propertyChanged: (b, o, n) => ((NavigableElement)b).ApplyMergedStyle());

		public Style Style { get => (Style)GetValue(StyleProperty); set => SetValue(StyleProperty, value); }

		/// <summary>
		/// Each read builds a new NavigationProxy here, so two reads give two different objects;
		/// Xamarin.Forms keeps one proxy per element in a bindable property that is set when the
		/// element is created.
		/// </summary>
		public INavigation Navigation => new NavigationProxy(this);

		internal override void RefreshResources() { base.RefreshResources(); RefreshImplicitStyle(); }

		internal void RefreshImplicitStyle()
		{
			Style found = null;
			for (var t = GetType(); t != null && t != typeof(NavigableElement); t = t.BaseType)
				if (TryGetResource(t.FullName, out var v) && v is Style st && (t == GetType() || st.ApplyToDerivedTypes)) { found = st; break; }
			if (found == _implicitStyle) return;
			_implicitStyle = found;
			ApplyMergedStyle();
		}

		void ApplyMergedStyle()
		{
			var style = Style ?? _implicitStyle;
			if (style == _appliedStyle) return;
			_appliedStyle?.UnApply(this);
			_appliedStyle = style;
			style?.Apply(this);
		}
	}

	public class FocusEventArgs : EventArgs
	{
		public FocusEventArgs(VisualElement visualElement, bool isFocused) { VisualElement = visualElement; IsFocused = isFocused; }
		public bool IsFocused { get; }
		public VisualElement VisualElement { get; }
	}

	public class VisualElement : NavigableElement, IResourcesProvider
	{
		ResourceDictionary _resources;
		ElementCollection<Behavior> _behaviors;
		ObservableCollection<TriggerBase> _triggers;

		public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);
		public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(VisualElement), true);
		public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(double), typeof(VisualElement), 1d, coerceValue: (b, v) => Math.Min(1, Math.Max(0, (double)v)));
		public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement), Color.Default);
		public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create(nameof(HeightRequest), typeof(double), typeof(VisualElement), -1d);
		public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create(nameof(WidthRequest), typeof(double), typeof(VisualElement), -1d);
		public static readonly BindableProperty MinimumHeightRequestProperty = BindableProperty.Create(nameof(MinimumHeightRequest), typeof(double), typeof(VisualElement), -1d);
		public static readonly BindableProperty MinimumWidthRequestProperty = BindableProperty.Create(nameof(MinimumWidthRequest), typeof(double), typeof(VisualElement), -1d);
		public static readonly BindableProperty InputTransparentProperty = BindableProperty.Create(nameof(InputTransparent), typeof(bool), typeof(VisualElement), false);
		static readonly BindablePropertyKey IsFocusedPropertyKey = BindableProperty.CreateReadOnly(nameof(IsFocused), typeof(bool), typeof(VisualElement), false);
		public static readonly BindableProperty IsFocusedProperty = IsFocusedPropertyKey.BindableProperty;
		static readonly BindablePropertyKey WidthPropertyKey = BindableProperty.CreateReadOnly(nameof(Width), typeof(double), typeof(VisualElement), -1d);
		public static readonly BindableProperty WidthProperty = WidthPropertyKey.BindableProperty;
		static readonly BindablePropertyKey HeightPropertyKey = BindableProperty.CreateReadOnly(nameof(Height), typeof(double), typeof(VisualElement), -1d);
		public static readonly BindableProperty HeightProperty = HeightPropertyKey.BindableProperty;

		public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
		public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty) && IsEnabledCore; set => SetValue(IsEnabledProperty, value); }
		/// <summary>False while the element's command cannot execute (Button, SearchBar...).</summary>
		protected virtual bool IsEnabledCore => true;
		public double Opacity { get => (double)GetValue(OpacityProperty); set => SetValue(OpacityProperty, value); }
		public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
		public double HeightRequest { get => (double)GetValue(HeightRequestProperty); set => SetValue(HeightRequestProperty, value); }
		public double WidthRequest { get => (double)GetValue(WidthRequestProperty); set => SetValue(WidthRequestProperty, value); }
		public double MinimumHeightRequest { get => (double)GetValue(MinimumHeightRequestProperty); set => SetValue(MinimumHeightRequestProperty, value); }
		public double MinimumWidthRequest { get => (double)GetValue(MinimumWidthRequestProperty); set => SetValue(MinimumWidthRequestProperty, value); }
		public bool InputTransparent { get => (bool)GetValue(InputTransparentProperty); set => SetValue(InputTransparentProperty, value); }
		public bool IsFocused => (bool)GetValue(IsFocusedProperty);
		public double Width => (double)GetValue(WidthProperty);
		public double Height => (double)GetValue(HeightProperty);

		public event EventHandler<FocusEventArgs> Focused;
		public event EventHandler<FocusEventArgs> Unfocused;

		public bool IsResourcesCreated => _resources != null;
		public ResourceDictionary Resources
		{
			get => _resources ?? (_resources = new ResourceDictionary { Owner = this });
			set { _resources = value; if (value != null) value.Owner = this; OnPropertyChanged(); foreach (var e in new[] { (Element)this }.Concat(Descendants()).ToList()) e.RefreshResources(); }
		}

		public IList<Behavior> Behaviors => _behaviors ?? (_behaviors = new BehaviorCollection(this));

		public IList<TriggerBase> Triggers
		{
			get
			{
				if (_triggers == null)
				{
					_triggers = new ObservableCollection<TriggerBase>();
					_triggers.CollectionChanged += (s, e) =>
					{
						if (e.OldItems != null) foreach (TriggerBase t in e.OldItems) t.DetachFrom(this);
						if (e.NewItems != null) foreach (TriggerBase t in e.NewItems) t.AttachTo(this);
					};
				}
				return _triggers;
			}
		}

		protected override void OnBindingContextChanged()
		{
			if (_behaviors != null) foreach (var b in _behaviors.ToList()) SetInheritedBindingContext(b, BindingContext);
			base.OnBindingContextChanged();
		}

		/// <summary>Gives the element the focus (raises Focused); what a tap into an entry does.</summary>
		public bool Focus()
		{
			if (IsFocused) return true;
			// This stub sets IsFocused and raises Focused itself, and it returns true whenever
			// focus was not already held. Xamarin.Forms instead raises FocusChangeRequested for
			// the platform renderer and returns false when no renderer handles it.
			SetValue(IsFocusedPropertyKey, true);
			Focused?.Invoke(this, new FocusEventArgs(this, true));
			return true;
		}

		public void Unfocus()
		{
			if (!IsFocused) return;
			// As in Focus, this stub clears IsFocused and raises Unfocused itself, whereas
			// Xamarin.Forms only asks the renderer through FocusChangeRequested and leaves the
			// state change to it.
			SetValue(IsFocusedPropertyKey, false);
			Unfocused?.Invoke(this, new FocusEventArgs(this, false));
		}

		sealed class BehaviorCollection : ElementCollection<Behavior>
		{
			readonly VisualElement _owner;
			public BehaviorCollection(VisualElement owner) : base(owner) { _owner = owner; }
			protected override void InsertItem(int index, Behavior item) { base.InsertItem(index, item); item.AttachTo(_owner); }
			protected override void RemoveItem(int index) { var b = this[index]; b.DetachFrom(_owner); base.RemoveItem(index); }
		}
	}

	public class View : VisualElement
	{
		ElementCollection<IGestureRecognizer> _gestures;
		public static readonly BindableProperty MarginProperty = BindableProperty.Create(nameof(Margin), typeof(Thickness), typeof(View), default(Thickness));
		public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
		public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);

		public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }
		public LayoutOptions HorizontalOptions { get => (LayoutOptions)GetValue(HorizontalOptionsProperty); set => SetValue(HorizontalOptionsProperty, value); }
		public LayoutOptions VerticalOptions { get => (LayoutOptions)GetValue(VerticalOptionsProperty); set => SetValue(VerticalOptionsProperty, value); }

		public IList<IGestureRecognizer> GestureRecognizers
		{
			get => _gestures ?? (_gestures = new ElementCollection<IGestureRecognizer>(this));
			set { var list = GestureRecognizers; list.Clear(); if (value != null) foreach (var g in value.ToList()) list.Add(g); }
		}
	}

	public class GestureElement : Element
	{
		ElementCollection<IGestureRecognizer> _gestures;
		public IList<IGestureRecognizer> GestureRecognizers => _gestures ?? (_gestures = new ElementCollection<IGestureRecognizer>(this));
	}

	public interface IGestureRecognizer { }

	public class GestureRecognizer : Element, IGestureRecognizer { }

	public class TappedEventArgs : EventArgs
	{
		public TappedEventArgs(object parameter) { Parameter = parameter; }
		public object Parameter { get; }
	}

	public sealed class TapGestureRecognizer : GestureRecognizer
	{
		public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapGestureRecognizer), null);
		public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TapGestureRecognizer), null);
		public static readonly BindableProperty NumberOfTapsRequiredProperty = BindableProperty.Create(nameof(NumberOfTapsRequired), typeof(int), typeof(TapGestureRecognizer), 1);

		public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
		public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
		public int NumberOfTapsRequired { get => (int)GetValue(NumberOfTapsRequiredProperty); set => SetValue(NumberOfTapsRequiredProperty, value); }

		public event EventHandler Tapped;

		/// <summary>What the platform calls when the view is tapped NumberOfTapsRequired times: runs Command and raises Tapped.</summary>
		public void SendTapped(View sender)
		{
			var cmd = Command;
			if (cmd != null && cmd.CanExecute(CommandParameter)) cmd.Execute(CommandParameter);
			Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
		}
	}

	public abstract class Effect
	{
		public Element Element { get; private set; }
		public bool IsAttached { get; private set; }
		public string ResolveId { get; internal set; }
		protected abstract void OnAttached();
		protected abstract void OnDetached();

		/// <summary>No effect is exported on this platform, so every name resolves to an effect that does nothing (as XF does for unknown names).</summary>
		public static Effect Resolve(string name) => new NullEffect { ResolveId = name };

		internal void Attach(Element element) { Element = element; IsAttached = true; OnAttached(); }
		internal void Detach() { if (!IsAttached) return; OnDetached(); IsAttached = false; Element = null; }

		sealed class NullEffect : Effect { protected override void OnAttached() { } protected override void OnDetached() { } }
	}

	/// <summary>Marks a renderer for an element type (read by the Android stand-in).</summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : Attribute
	{
		public ExportRendererAttribute(Type handler, Type target) { Handler = handler; Target = target; }
		public Type Handler { get; }
		public Type Target { get; }
	}
}

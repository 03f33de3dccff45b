// Stand-in for Xamarin.Forms: the bindable property store (BindableObject, BindableProperty, attached and read-only properties).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
	public enum BindingMode { Default, TwoWay, OneWay, OneWayToSource, OneTime }

	public sealed class BindableProperty
	{
		public delegate bool ValidateValueDelegate(BindableObject bindable, object value);
		public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);
		public delegate void BindingPropertyChangingDelegate(BindableObject bindable, object oldValue, object newValue);
		public delegate object CoerceValueDelegate(BindableObject bindable, object value);
		public delegate object CreateDefaultValueDelegate(BindableObject bindable);

		public static readonly object UnsetValue = new object();

		public string PropertyName { get; }
		public Type ReturnType { get; }
		public Type DeclaringType { get; }
		public object DefaultValue { get; }
		public BindingMode DefaultBindingMode { get; }
		public bool IsReadOnly { get; }
		internal ValidateValueDelegate Validate;
		internal BindingPropertyChangedDelegate Changed;
		internal BindingPropertyChangingDelegate Changing;
		internal CoerceValueDelegate Coerce;
		internal CreateDefaultValueDelegate DefaultCreator;

		BindableProperty(string name, Type type, Type declaring, object def, BindingMode mode, ValidateValueDelegate validate,
			BindingPropertyChangedDelegate changed, BindingPropertyChangingDelegate changing, CoerceValueDelegate coerce,
			CreateDefaultValueDelegate creator, bool readOnly)
		{
			// Only the name and the type are checked here, whereas Forms also throws for a null
			// declaringType and for a default value that is not of the return type.
			if (name == null) throw new ArgumentNullException(nameof(name));
			PropertyName = name; ReturnType = type ?? throw new ArgumentNullException(nameof(type)); DeclaringType = declaring;
			DefaultValue = def == null && type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : def;
			DefaultBindingMode = mode == BindingMode.Default ? BindingMode.OneWay : mode;
			Validate = validate; Changed = changed; Changing = changing; Coerce = coerce; DefaultCreator = creator; IsReadOnly = readOnly;
		}

		public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
			BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
			BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
			CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
			=> new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator, false);

		public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue,
			BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
			BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
			CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
			=> new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator, false);

		public static BindablePropertyKey CreateReadOnly(string propertyName, Type returnType, Type declaringType, object defaultValue,
			BindingMode defaultBindingMode = BindingMode.OneWayToSource, ValidateValueDelegate validateValue = null,
			BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
			CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
			=> new BindablePropertyKey(new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator, true));

		public override string ToString() => PropertyName;
	}

	public sealed class BindablePropertyKey
	{
		internal BindablePropertyKey(BindableProperty property) { BindableProperty = property; }
		public BindableProperty BindableProperty { get; }
	}

	/// <summary>Values come in layers: a trigger beats a local value (set in code, by a binding or a DynamicResource), which beats a style,
	/// which beats the BindingContext inherited from the parent, which beats the default.</summary>
	public abstract class BindableObject : INotifyPropertyChanged
	{
		internal sealed class Slot
		{
			public object Local, Style, Trigger, Default; public bool HasLocal, HasStyle, HasTrigger, HasDefault;
			public BindingExpression Binding; public bool BindingFromStyle; public string DynamicKey; public bool DynamicFromStyle;
			/// <summary>Values of the active triggers, by setter; the last one applied wins, and leaving uncovers the one below.</summary>
			public readonly List<KeyValuePair<object, object>> Triggers = new List<KeyValuePair<object, object>>();
		}

		internal readonly Dictionary<BindableProperty, Slot> Slots = new Dictionary<BindableProperty, Slot>();
		object _inheritedContext;

		public static readonly BindableProperty BindingContextProperty = BindableProperty.Create(nameof(BindingContext), typeof(object), typeof(BindableObject), null,
			propertyChanged: (b, o, n) => { b.ApplyBindings(); b.OnBindingContextChanged(); });

		public event PropertyChangedEventHandler PropertyChanged;
		public event PropertyChangingEventHandler PropertyChanging;
		public event EventHandler BindingContextChanged;

		public object BindingContext { get => GetValue(BindingContextProperty); set => SetValue(BindingContextProperty, value); }

		internal object InheritedBindingContext => _inheritedContext;

		public object GetValue(BindableProperty property)
		{
			if (property == null) throw new ArgumentNullException(nameof(property));
			Slot s;
			lock (Slots) Slots.TryGetValue(property, out s);
			if (property == BindingContextProperty && (s == null || !(s.HasLocal || s.HasStyle || s.HasTrigger))) return _inheritedContext;
			if (s != null)
			{
				if (s.HasTrigger) return s.Trigger;
				if (s.HasLocal) return s.Local;
				if (s.HasStyle) return s.Style;
			}
			if (property.DefaultCreator == null) return property.DefaultValue;
			s = SlotOf(property);
			if (!s.HasDefault) { s.Default = property.DefaultCreator(this); s.HasDefault = true; }
			return s.Default;
		}

		public void SetValue(BindableProperty property, object value)
		{
			if (property == null) throw new ArgumentNullException(nameof(property));
			if (property.IsReadOnly) throw new InvalidOperationException($"The BindableProperty \"{property.PropertyName}\" is readonly.");
			SetLocal(property, value, false);
		}

		public void SetValue(BindablePropertyKey propertyKey, object value)
		{
			if (propertyKey == null) throw new ArgumentNullException(nameof(propertyKey));
			SetLocal(propertyKey.BindableProperty, value, false);
		}

		public void ClearValue(BindableProperty property)
		{
			// A read-only property is cleared here without complaint, whereas Forms throws
			// InvalidOperationException when ClearValue is given one directly.
			if (!Slots.TryGetValue(property, out var s) || !s.HasLocal) return;
			Change(property, () => { s.HasLocal = false; s.Local = null; }, true);
		}

		public bool IsSet(BindableProperty targetProperty)
			=> Slots.TryGetValue(targetProperty, out var s) && (s.HasLocal || s.HasStyle || s.HasTrigger);

		public void SetBinding(BindableProperty targetProperty, BindingBase binding) => SetBinding(targetProperty, binding, false);

		internal void SetBinding(BindableProperty targetProperty, BindingBase binding, bool fromStyle)
		{
			if (targetProperty == null) throw new ArgumentNullException(nameof(targetProperty));
			if (binding == null) throw new ArgumentNullException(nameof(binding));
			var s = SlotOf(targetProperty);
			if (fromStyle && (s.Binding != null ? !s.BindingFromStyle : s.HasLocal)) return;
			s.Binding?.Unapply();
			s.DynamicKey = null;
			s.Binding = new BindingExpression(this, targetProperty, binding);
			s.BindingFromStyle = fromStyle;
			s.Binding.Apply();
		}

		public void RemoveBinding(BindableProperty property)
		{
			if (Slots.TryGetValue(property, out var s) && s.Binding != null) { s.Binding.Unapply(); s.Binding = null; }
		}

		public static void SetInheritedBindingContext(BindableObject bindable, object value)
		{
			// Forms ignores the inherited context while BindingContext is set by hand. Here the
			// value is still stored, so it takes over once the local, style or trigger value is
			// cleared.
			if (bindable == null || ReferenceEquals(bindable._inheritedContext, value) && bindable._inheritedSet) return;
			bindable._inheritedSet = true;
			var old = bindable.BindingContext;
			bindable._inheritedContext = value;
			bindable.ApplyBindings(true);
			if (!bindable.IsSet(BindingContextProperty) && !ReferenceEquals(old, value))
			{
				bindable.OnPropertyChanging(nameof(BindingContext));
				bindable.ApplyBindings();
				bindable.OnBindingContextChanged();
				bindable.OnPropertyChanged(nameof(BindingContext));
			}
		}
		bool _inheritedSet;

		protected virtual void OnBindingContextChanged() => BindingContextChanged?.Invoke(this, EventArgs.Empty);

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
			=> PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null)
			=> PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));

		protected void ApplyBindings() => ApplyBindings(false);

		/// <summary>Re-reads every binding that follows the BindingContext (onlyContextBinding: just the one set on BindingContext itself).</summary>
		internal void ApplyBindings(bool onlyContextBinding)
		{
			var list = new List<BindingExpression>();
			lock (Slots)
				foreach (var kv in Slots)
					if (kv.Value.Binding != null && kv.Value.Binding.UsesContext && (kv.Key == BindingContextProperty) == onlyContextBinding) list.Add(kv.Value.Binding);
			foreach (var b in list) b.Apply();
		}

		internal void ApplyRelativeBindings()
		{
			var list = new List<BindingExpression>();
			lock (Slots) foreach (var kv in Slots) if (kv.Value.Binding != null && kv.Value.Binding.UsesTemplatedParent) list.Add(kv.Value.Binding);
			foreach (var b in list) b.Apply();
		}

		internal Slot SlotOf(BindableProperty p)
		{
			lock (Slots)
			{
				if (!Slots.TryGetValue(p, out var s)) Slots[p] = s = new Slot();
				return s;
			}
		}

		internal object Prepare(BindableProperty property, object value)
		{
			// A value that cannot be converted throws here. Forms only logs a warning and leaves
			// the property as it was, so a mismatched binding or setter does not stop the app
			// there.
			if (!ValueConverter.TryConvert(ref value, property.ReturnType))
				throw new ArgumentException($"Value {value} is not assignable to {property.PropertyName} of type {property.ReturnType}.");
			if (property.Validate != null && !property.Validate(this, value))
				throw new ArgumentException($"Value was an invalid value for {property.PropertyName}", nameof(value));
			if (property.Coerce != null) value = property.Coerce(this, value);
			return value;
		}

		/// <summary>A local value: from code (drops one-way bindings and dynamic resources, pushes to two-way sources) or from a binding.</summary>
		internal void SetLocal(BindableProperty property, object value, bool fromBinding, bool fromDynamic = false)
		{
			value = Prepare(property, value);
			var s = SlotOf(property);
			if (!fromBinding && !fromDynamic)
			{
				if (s.Binding != null && (s.Binding.Mode == BindingMode.OneWay || s.Binding.Mode == BindingMode.OneTime)) { s.Binding.Unapply(); s.Binding = null; }
				s.DynamicKey = null;
			}
			Change(property, () => { s.Local = value; s.HasLocal = true; }, !fromBinding);
		}

		internal void SetStyleValue(BindableProperty property, object value, bool set)
		{
			var s = SlotOf(property);
			if (set) value = Prepare(property, value);
			Change(property, () => { s.Style = set ? value : null; s.HasStyle = set; }, true);
		}

		internal void SetTriggerValue(BindableProperty property, object value, bool set, object setter = null)
		{
			var s = SlotOf(property);
			if (set) value = Prepare(property, value);
			Change(property, () =>
			{
				s.Triggers.RemoveAll(t => t.Key == setter);
				if (set) s.Triggers.Add(new KeyValuePair<object, object>(setter, value));
				s.HasTrigger = s.Triggers.Count > 0;
				s.Trigger = s.HasTrigger ? s.Triggers[s.Triggers.Count - 1].Value : null;
			}, true);
		}

		void Change(BindableProperty property, Action store, bool pushToSource)
		{
			var old = GetValue(property);
			store();
			var now = GetValue(property);
			if (Equals(old, now)) return;
			// Forms raises the changing callback and PropertyChanging before it stores the new
			// value. Here both run after store(), so a PropertyChanging handler that reads the
			// property already gets the new value.
			property.Changing?.Invoke(this, old, now);
			OnPropertyChanging(property.PropertyName);
			// As Forms: a two-way binding updates its source before the property's change callbacks run.
			if (pushToSource && Slots.TryGetValue(property, out var s) && s.Binding != null) s.Binding.PushToSource();
			property.Changed?.Invoke(this, old, now);
			OnPropertyChanged(property.PropertyName);
		}

		internal virtual object TemplatedParentForBinding => null;
	}

	public static class BindableObjectExtensions
	{
		public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, string stringFormat = null)
			=> self.SetBinding(targetProperty, new Binding(path, mode, converter, stringFormat: stringFormat));

		[Obsolete]
		public static void SetBinding<TSource>(this BindableObject self, BindableProperty targetProperty, Expression<Func<TSource, object>> sourceProperty, BindingMode mode = BindingMode.Default, IValueConverter converter = null, string stringFormat = null)
			=> self.SetBinding(targetProperty, new Binding(PathOf(sourceProperty.Body), mode, converter, stringFormat: stringFormat));

		static string PathOf(Expression e)
		{
			while (e is UnaryExpression u) e = u.Operand;
			if (e is MemberExpression m) { var left = PathOf(m.Expression); return left.Length == 0 ? m.Member.Name : left + "." + m.Member.Name; }
			if (e is MethodCallExpression c && c.Method.Name == "get_Item" && c.Arguments.Count == 1)
				return PathOf(c.Object) + "[" + Expression.Lambda(c.Arguments[0]).Compile().DynamicInvoke() + "]";
			if (e is ParameterExpression) return "";
			throw new ArgumentException("Unsupported binding expression " + e);
		}
	}
}

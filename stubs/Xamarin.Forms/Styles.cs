// Stand-in for Xamarin.Forms: ResourceDictionary, Style, Setter, DataTrigger, Behavior.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	/// <summary>Keyed resources; a Style added without key is stored under its TargetType's full name (implicit style).</summary>
	public class ResourceDictionary : IDictionary<string, object>
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();
		/// <summary>The element whose Resources this is (implicit styles are re-applied below it when a style is added).</summary>
		internal Element Owner;

		void Changed(string key, object value) => Element.ResourceChanged(key, value is Style, Owner);

		public object this[string index]
		{
			get => _values.TryGetValue(index, out var v) ? v : throw new KeyNotFoundException($"The resource '{index}' is not present in the dictionary.");
			set { _values[index] = value; Changed(index, value); }
		}

		public void Add(string key, object value)
		{
			if (_values.ContainsKey(key)) throw new ArgumentException($"A resource with the key '{key}' is already present in the ResourceDictionary.");
			_values.Add(key, value);
			Changed(key, value);
		}

		public void Add(Style style) => Add(style.TargetType.FullName, style);

		public bool TryGetValue(string key, out object value) => _values.TryGetValue(key, out value);
		public bool ContainsKey(string key) => _values.ContainsKey(key);
		public bool Remove(string key) { _values.TryGetValue(key, out var v); var r = _values.Remove(key); if (r) Changed(key, v); return r; }
		public void Clear() { _values.Clear(); Element.ResourceChanged(null, true, Owner); }
		public int Count => _values.Count;
		public ICollection<string> Keys => _values.Keys;
		public ICollection<object> Values => _values.Values;
		public bool IsReadOnly => false;
		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _values.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item) => Add(item.Key, item.Value);
		bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item) => ((ICollection<KeyValuePair<string, object>>)_values).Contains(item);
		void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) => ((ICollection<KeyValuePair<string, object>>)_values).CopyTo(array, arrayIndex);
		/// <summary>
		/// The pair is removed by key, whatever its value. Xamarin.Forms passes the pair to its
		/// inner dictionary, which removes it only when the value matches too.
		/// </summary>
		bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item) => Remove(item.Key);
	}

	[ContentProperty("Setters")]
	public sealed class Style
	{
		public Style(Type targetType) { TargetType = targetType ?? throw new ArgumentNullException(nameof(targetType)); }
		public Type TargetType { get; }
		public Style BasedOn { get; set; }
		public bool ApplyToDerivedTypes { get; set; }
		public bool CanCascade { get; set; }
		public IList<Setter> Setters { get; } = new List<Setter>();

		IEnumerable<Setter> AllSetters() => (BasedOn?.AllSetters() ?? Enumerable.Empty<Setter>()).Concat(Setters);

		internal void Apply(BindableObject target) { foreach (var s in AllSetters().ToList()) s.Apply(target, true); }
		internal void UnApply(BindableObject target) { foreach (var s in AllSetters().ToList()) s.UnApply(target, true); }
	}

	[ContentProperty("Value")]
	public sealed class Setter
	{
		public BindableProperty Property { get; set; }
		public object Value { get; set; }

		/// <summary>fromStyle: the value goes under local values; otherwise (trigger) it goes over them until UnApply.</summary>
		internal void Apply(BindableObject target, bool fromStyle)
		{
			if (Property == null) return;
			if (Value is BindingBase binding) target.SetBinding(Property, binding, fromStyle);
			else if (Value is DynamicResource dyn && target is Element e) e.SetDynamicResource(Property, dyn.Key, fromStyle);
			else if (fromStyle) target.SetStyleValue(Property, Value, true);
			else target.SetTriggerValue(Property, Value, true, this);
		}

		internal void UnApply(BindableObject target, bool fromStyle)
		{
			if (Property == null || !target.Slots.TryGetValue(Property, out var s)) return;
			if (Value is BindingBase && s.Binding != null && s.BindingFromStyle) { target.RemoveBinding(Property); target.ClearValue(Property); }
			else if (Value is DynamicResource && s.DynamicKey != null && s.DynamicFromStyle == fromStyle)
			{
				s.DynamicKey = null;
				if (fromStyle) target.SetStyleValue(Property, null, false); else target.ClearValue(Property);
			}
			else if (fromStyle) target.SetStyleValue(Property, null, false);
			else target.SetTriggerValue(Property, null, false, this);
		}
	}

	public abstract class TriggerBase : BindableObject
	{
		internal TriggerBase(Type targetType) { TargetType = targetType ?? throw new ArgumentNullException(nameof(targetType)); }
		public Type TargetType { get; }
		public IList<Setter> Setters { get; set; } = new List<Setter>();
		internal abstract void AttachTo(BindableObject bindable);
		internal abstract void DetachFrom(BindableObject bindable);
	}

	/// <summary>Applies its setters over the element's own values while the binding's value equals Value.</summary>
	[ContentProperty("Setters")]
	public sealed class DataTrigger : TriggerBase
	{
		readonly BindableProperty _watch;
		readonly ConditionalWeakTable<BindableObject, object> _active = new ConditionalWeakTable<BindableObject, object>();

		public DataTrigger(Type targetType) : base(targetType)
		{
			_watch = BindableProperty.CreateAttached("DataTriggerValue", typeof(object), typeof(DataTrigger), null, propertyChanged: (b, o, n) => Evaluate(b, n));
		}

		public BindingBase Binding { get; set; }
		public object Value { get; set; }

		internal override void AttachTo(BindableObject bindable)
		{
			if (Binding == null) return;
			bindable.SetBinding(_watch, Binding);
			Evaluate(bindable, bindable.GetValue(_watch));
		}

		internal override void DetachFrom(BindableObject bindable)
		{
			bindable.RemoveBinding(_watch);
			Evaluate(bindable, BindableProperty.UnsetValue);
		}

		void Evaluate(BindableObject target, object value)
		{
			object expected = Value;
			bool match = value != BindableProperty.UnsetValue && (value == null ? expected == null
				: ValueConverter.TryConvert(ref expected, value.GetType()) && Equals(value, expected));
			bool active = _active.TryGetValue(target, out _);
			if (match == active) return;
			if (match) { _active.Add(target, null); foreach (var s in Setters.ToList()) s.Apply(target, false); }
			else { _active.Remove(target); foreach (var s in Setters.ToList()) s.UnApply(target, false); }
		}
	}

	public abstract class Behavior : BindableObject
	{
		protected Behavior() : this(typeof(BindableObject)) { }
		internal Behavior(Type associatedType) { AssociatedType = associatedType; }
		protected Type AssociatedType { get; }

		internal void AttachTo(BindableObject bindable)
		{
			if (!AssociatedType.IsInstanceOfType(bindable)) throw new InvalidOperationException("bindable not an instance of AssociatedType");
			OnAttachedTo(bindable);
		}
		internal void DetachFrom(BindableObject bindable) => OnDetachingFrom(bindable);

		protected virtual void OnAttachedTo(BindableObject bindable) { }
		protected virtual void OnDetachingFrom(BindableObject bindable) { }
	}

	public abstract class Behavior<T> : Behavior where T : BindableObject
	{
		protected Behavior() : base(typeof(T)) { }
		protected override void OnAttachedTo(BindableObject bindable) { base.OnAttachedTo(bindable); OnAttachedTo((T)bindable); }
		protected virtual void OnAttachedTo(T bindable) { }
		protected override void OnDetachingFrom(BindableObject bindable) { OnDetachingFrom((T)bindable); base.OnDetachingFrom(bindable); }
		protected virtual void OnDetachingFrom(T bindable) { }
	}
}

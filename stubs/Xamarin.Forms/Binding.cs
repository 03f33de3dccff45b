// Stand-in for Xamarin.Forms: bindings (paths with dots and indexers, modes, converters, StringFormat, Source, TemplatedParent).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
	public interface IValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);
		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}

	public abstract class BindingBase
	{
		public BindingMode Mode { get; set; }
		public string StringFormat { get; set; }

		internal virtual object GetSourceValue(object value, Type targetPropertyType)
		{
			if (value != null && StringFormat != null) return string.Format(CultureInfo.CurrentCulture, StringFormat, value);
			return value;
		}
		internal virtual object GetTargetValue(object value, Type sourcePropertyType) => value;
		internal abstract string PathText { get; }
	}

	public sealed class Binding : BindingBase
	{
		public const string SelfPath = ".";
		public Binding() { }
		public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null, string stringFormat = null, object source = null)
		{
			Path = path; Mode = mode; Converter = converter; ConverterParameter = converterParameter; StringFormat = stringFormat; Source = source;
		}
		public string Path { get; set; }
		public IValueConverter Converter { get; set; }
		public object ConverterParameter { get; set; }
		public object Source { get; set; }
		internal override string PathText => Path;

		internal override object GetSourceValue(object value, Type targetPropertyType)
		{
			if (Converter != null) value = Converter.Convert(value, targetPropertyType, ConverterParameter, CultureInfo.CurrentUICulture);
			return base.GetSourceValue(value, targetPropertyType);
		}
		internal override object GetTargetValue(object value, Type sourcePropertyType)
			=> Converter != null ? Converter.ConvertBack(value, sourcePropertyType, ConverterParameter, CultureInfo.CurrentUICulture) : value;
	}

	[Obsolete("Use Binding.Source=RelativeBindingSource.TemplatedParent")]
	public sealed class TemplateBinding : BindingBase
	{
		public TemplateBinding() { }
		public TemplateBinding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null, string stringFormat = null)
		{
			Path = path; Mode = mode; Converter = converter; ConverterParameter = converterParameter; StringFormat = stringFormat;
		}
		public string Path { get; set; }
		public IValueConverter Converter { get; set; }
		public object ConverterParameter { get; set; }
		internal override string PathText => Path;

		internal override object GetSourceValue(object value, Type targetPropertyType)
		{
			if (Converter != null) value = Converter.Convert(value, targetPropertyType, ConverterParameter, CultureInfo.CurrentUICulture);
			return base.GetSourceValue(value, targetPropertyType);
		}
		internal override object GetTargetValue(object value, Type sourcePropertyType)
			=> Converter != null ? Converter.ConvertBack(value, sourcePropertyType, ConverterParameter, CultureInfo.CurrentUICulture) : value;
	}

	/// <summary>
	/// This stub's enum has only TemplatedParent. The Xamarin.Forms RelativeBindingSourceMode also
	/// has Self, FindAncestor and FindAncestorBindingContext.
	/// </summary>
	public enum RelativeBindingSourceMode { TemplatedParent }

	/// <summary>
	/// Unlike Xamarin.Forms, this stub's RelativeBindingSource takes no ancestor type or ancestor
	/// level and has no static Self instance. So a relative source here can only name the templated
	/// parent.
	/// </summary>
	public sealed class RelativeBindingSource
	{
		public RelativeBindingSource(RelativeBindingSourceMode mode) { Mode = mode; }
		public RelativeBindingSourceMode Mode { get; }
		public static RelativeBindingSource TemplatedParent { get; } = new RelativeBindingSource(RelativeBindingSourceMode.TemplatedParent);
	}

	/// <summary>One applied binding: reads the path from its source, listens to INotifyPropertyChanged along it, writes back for TwoWay.</summary>
	internal sealed class BindingExpression
	{
		sealed class Part { public string Name; public string Index; }

		readonly BindableObject _target;
		readonly BindableProperty _property;
		readonly BindingBase _binding;
		readonly List<Part> _parts = new List<Part>();
		readonly List<Action> _unsubscribe = new List<Action>();
		bool _applying, _pushing, _reapply, _active = true;

		public BindingExpression(BindableObject target, BindableProperty property, BindingBase binding)
		{
			_target = target; _property = property; _binding = binding;
			foreach (var raw in (binding.PathText ?? "").Trim().Split('.'))
			{
				var seg = raw.Trim();
				while (seg.Length > 0)
				{
					int b = seg.IndexOf('[');
					if (b < 0) { _parts.Add(new Part { Name = seg }); break; }
					if (b > 0) _parts.Add(new Part { Name = seg.Substring(0, b) });
					int e = seg.IndexOf(']', b);
					_parts.Add(new Part { Index = seg.Substring(b + 1, e - b - 1).Trim() });
					seg = seg.Substring(e + 1);
				}
			}
		}

		public BindingMode Mode => _binding.Mode == BindingMode.Default ? _property.DefaultBindingMode : _binding.Mode;
		object RelSource => (_binding as Binding)?.Source;
		public bool UsesTemplatedParent => _binding is TemplateBinding || RelSource is RelativeBindingSource;
		public bool UsesContext => !(_binding is TemplateBinding) && RelSource == null;

		object Source()
		{
			if (_binding is TemplateBinding) return _target.TemplatedParentForBinding;
			var src = RelSource;
			if (src is RelativeBindingSource) return _target.TemplatedParentForBinding;
			if (src != null) return src;
			return _property == BindableObject.BindingContextProperty ? _target.InheritedBindingContext : _target.BindingContext;
		}

		public void Unapply() { _active = false; Unsubscribe(); }

		void Unsubscribe() { foreach (var u in _unsubscribe) u(); _unsubscribe.Clear(); }

		public void Apply()
		{
			if (!_active) return;
			if (_pushing) { _reapply = true; return; } // the source changed while taking the target's value: given back after
			Unsubscribe();
			var mode = Mode;
			if (mode == BindingMode.OneWayToSource) { PushToSource(); return; }
			bool ok = Walk(Source(), _parts.Count, mode != BindingMode.OneTime, out var value);
			// When the path cannot be followed, this stub uses the property's default value.
			// Xamarin.Forms uses the binding's FallbackValue first, and it puts TargetNullValue in
			// place of a null result. BindingBase here has neither property.
			value = ok ? _binding.GetSourceValue(value, _property.ReturnType) : _property.DefaultValue;
			if (!ValueConverter.TryConvert(ref value, _property.ReturnType)) return;
			_applying = true;
			try { _target.SetLocal(_property, value, true); }
			finally { _applying = false; }
		}

		/// <summary>Follows the first <paramref name="count"/> parts of the path from <paramref name="current"/>.</summary>
		bool Walk(object current, int count, bool listen, out object value)
		{
			value = current;
			for (int i = 0; i < count; i++)
			{
				if (current == null) return false;
				var part = _parts[i];
				if (listen) Listen(current, part);
				if (!TryGet(current, part, out current)) return false;
			}
			value = current;
			return true;
		}

		void Listen(object owner, Part part)
		{
			if (owner is INotifyPropertyChanged npc)
			{
				PropertyChangedEventHandler h = (s, e) =>
				{
					var n = e.PropertyName;
					if (string.IsNullOrEmpty(n) || n == part.Name || part.Index != null && (n == "Item[]" || n == "Item" || n == "Item[" + part.Index + "]")) Apply();
				};
				npc.PropertyChanged += h;
				_unsubscribe.Add(() => npc.PropertyChanged -= h);
			}
			if (part.Index != null && owner is INotifyCollectionChanged ncc)
			{
				NotifyCollectionChangedEventHandler h = (s, e) => Apply();
				ncc.CollectionChanged += h;
				_unsubscribe.Add(() => ncc.CollectionChanged -= h);
			}
		}

		static PropertyInfo FindProperty(Type t, string name)
		{
			for (; t != null; t = t.BaseType)
			{
				var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (p != null && p.GetIndexParameters().Length == 0) return p;
			}
			return null;
		}

		static PropertyInfo FindIndexer(Type t, out object key, string index)
		{
			key = index;
			foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				var ps = p.GetIndexParameters();
				if (ps.Length != 1) continue;
				object k = index;
				if (ValueConverter.TryConvert(ref k, ps[0].ParameterType)) { key = k; return p; }
			}
			return null;
		}

		static bool TryGet(object owner, Part part, out object value)
		{
			value = null;
			if (part.Name != null)
			{
				var p = FindProperty(owner.GetType(), part.Name);
				if (p == null || !p.CanRead) return false;
				value = p.GetValue(owner);
				return true;
			}
			if (owner is IList list && int.TryParse(part.Index, out var i) && !(owner is IDictionary))
			{
				if (i < 0 || i >= list.Count) return false;
				value = list[i];
				return true;
			}
			var ix = FindIndexer(owner.GetType(), out var key, part.Index);
			if (ix == null) return false;
			try { value = ix.GetValue(owner, new[] { key }); return true; }
			catch (TargetInvocationException) { return false; }
		}

		/// <summary>Writes the target's value back to the source (TwoWay / OneWayToSource).</summary>
		public void PushToSource()
		{
			if (!_active || _applying || _pushing) return;
			var mode = Mode;
			if (mode != BindingMode.TwoWay && mode != BindingMode.OneWayToSource || _parts.Count == 0) return;
			if (!Walk(Source(), _parts.Count - 1, false, out var owner) || owner == null) return;
			var last = _parts[_parts.Count - 1];
			PropertyInfo p; object key = null;
			if (last.Name != null) p = FindProperty(owner.GetType(), last.Name);
			else p = FindIndexer(owner.GetType(), out key, last.Index);
			if (p == null || !p.CanWrite) return;
			var value = _binding.GetTargetValue(_target.GetValue(_property), p.PropertyType);
			if (!ValueConverter.TryConvert(ref value, p.PropertyType)) return;
			_pushing = true;
			_reapply = false;
			try { p.SetValue(owner, value, key == null ? null : new[] { key }); }
			finally { _pushing = false; }
			if (_reapply && !Equals(p.GetValue(owner, key == null ? null : new[] { key }), value))
				Apply();
		}
	}

	/// <summary>Conversions a binding or a property store does to fit a value to the property's type.</summary>
	internal static class ValueConverter
	{
		internal static readonly Dictionary<Type, TypeConverter> FromString = new Dictionary<Type, TypeConverter>
		{
			[typeof(Color)] = new ColorTypeConverter(), [typeof(Thickness)] = new ThicknessTypeConverter(), [typeof(GridLength)] = new GridLengthTypeConverter(),
			[typeof(LayoutOptions)] = new LayoutOptionsConverter(), [typeof(Keyboard)] = new KeyboardTypeConverter(), [typeof(Rectangle)] = new RectangleTypeConverter(),
			[typeof(CornerRadius)] = new CornerRadiusTypeConverter(), [typeof(TextAlignment)] = new TextAlignmentConverter(), [typeof(IItemsLayout)] = new ItemsLayoutTypeConverter(),
		};

		public static bool TryConvert(ref object value, Type type)
		{
			if (value == null) return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
			if (type.IsInstanceOfType(value)) return true;
			var u = Nullable.GetUnderlyingType(type) ?? type;
			if (u.IsInstanceOfType(value)) return true;
			try
			{
				if (value is string s && FromString.TryGetValue(u, out var tc)) { value = tc.ConvertFromInvariantString(s); return true; }
				if (u.IsEnum)
				{
					value = value is string es ? Enum.Parse(u, es, true) : Enum.ToObject(u, value);
					return true;
				}
				var op = Implicit(u, value.GetType());
				if (op != null) { value = op.Invoke(null, new[] { value }); return true; }
				if (u == typeof(string)) { value = value is IFormattable f ? f.ToString(null, CultureInfo.CurrentCulture) : value.ToString(); return true; }
				if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(u))
				{
					value = System.Convert.ChangeType(value, u, CultureInfo.InvariantCulture);
					return true;
				}
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException || e is TargetInvocationException) { }
			return false;
		}

		static MethodInfo Implicit(Type to, Type from)
		{
			foreach (var t in new[] { to, from })
				foreach (var m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
					if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == to && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsAssignableFrom(from))
						return m;
			return null;
		}
	}
}

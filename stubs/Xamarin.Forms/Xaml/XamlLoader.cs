// Stand-in for Xamarin.Forms' XAML loader: reads a class's embedded .xaml at run time and builds it onto the instance.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Xaml
{
	public static class Extensions
	{
		public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
		{
			XamlLoader.Load(view, callingType);
			return view;
		}
	}

	sealed class XamlLoader
	{
		const string FormsUri = "http://xamarin.com/schemas/2014/forms";
		static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly Dictionary<Assembly, Dictionary<string, XElement>> sources = new Dictionary<Assembly, Dictionary<string, XElement>>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		/// <summary>
		/// Only these four x: primitives are known, so x:Int32, x:Char, x:TimeSpan and the like
		/// fail to resolve here. The Xamarin.Forms loader accepts the XAML 2009 language
		/// primitives.
		/// </summary>
		static readonly Dictionary<string, Type> xTypes = new Dictionary<string, Type>
		{
			["Boolean"] = typeof(bool), ["Double"] = typeof(double), ["Single"] = typeof(float), ["String"] = typeof(string),
		};

		// The objects around an element in the document, innermost first: where resources and TargetType are found.
		sealed class Node
		{
			public readonly object Value;
			public readonly Node Up;
			public Node(object value, Node up) { Value = value; Up = up; }
		}

		sealed class NoServices : IServiceProvider
		{
			/// <summary>
			/// Every service request gets null, so a markup extension that asks for
			/// IProvideValueTarget, IXamlTypeResolver or a name scope gets nothing. Xamarin.Forms
			/// passes a provider that answers these.
			/// </summary>
			public object GetService(Type serviceType) => null;
		}

		readonly object root;
		readonly Assembly local;
		readonly INameScope scope;
		readonly XamlLoader outer;
		readonly Dictionary<XElement, object> made = new Dictionary<XElement, object>();
		readonly Dictionary<XElement, HashSet<string>> used = new Dictionary<XElement, HashSet<string>>();

		XamlLoader(object root, Assembly local, INameScope scope, XamlLoader outer)
		{
			this.root = root;
			this.local = local;
			this.scope = scope;
			this.outer = outer;
		}

		internal static void Load(object view, Type callingType)
		{
			XElement doc = FindXaml(callingType) ?? throw new XamlParseException("No embeddedresource found for " + callingType.FullName);
			INameScope scope = new NameScope();
			if (view is BindableObject b)
			{
				if (NameScope.GetNameScope(b) is INameScope own)
					scope = own;
				else
					NameScope.SetNameScope(b, scope);
			}
			var loader = new XamlLoader(view, callingType.Assembly, scope, null);
			loader.made[doc] = view;
			loader.Register(doc);
			loader.Build(doc, null);
		}

		static XElement FindXaml(Type type)
		{
			Dictionary<string, XElement> map;
			lock (sources)
			{
				if (!sources.TryGetValue(type.Assembly, out map))
				{
					sources[type.Assembly] = map = new Dictionary<string, XElement>();
					foreach (string name in type.Assembly.GetManifestResourceNames())
					{
						if (!name.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
							continue;
						using (var reader = new StreamReader(type.Assembly.GetManifestResourceStream(name)))
						{
							XElement doc = XDocument.Parse(reader.ReadToEnd(), LoadOptions.SetLineInfo).Root;
							string cls = (string)doc.Attribute(X + "Class");
							if (cls != null && !map.ContainsKey(cls))
								map[cls] = doc;
						}
					}
				}
			}
			return map.TryGetValue(type.FullName, out XElement xaml) ? xaml : null;
		}

		#region Building

		// First pass: every x:Name of this scope (not inside templates) is created and registered, so forward references work.
		void Register(XElement e)
		{
			string name = (string)e.Attribute(X + "Name");
			if (name != null)
				At(e, () => scope.RegisterName(name, Made(e)));
			if (e.Name.Namespace != X && !e.Name.LocalName.Contains('.') && IsTemplate(TypeOf(e.Name.Namespace, e.Name.LocalName, e, false)))
				return;
			foreach (XElement c in e.Elements())
				Register(c);
		}

		static bool IsTemplate(Type t) => t == typeof(DataTemplate) || t == typeof(ControlTemplate);

		object Build(XElement e, Node up)
		{
			string name = e.Name.LocalName;
			if (e.Name.NamespaceName == FormsUri && (name == "OnPlatform" || name == "OnIdiom"))
				return OnValue(e, up);
			if (e.Name.NamespaceName == FormsUri && name == "StaticResource")
				return Resource((string)e.Attribute("Key"), up, e);
			if (e.Name.Namespace != X && IsTemplate(TypeOf(e.Name.Namespace, name, e, false)))
				return Template(TypeOf(e.Name.Namespace, name, e), e, up);
			object o = Made(e);
			if (o == null || o is string || o.GetType().IsValueType)
				return o;
			Apply(o, e, up);
			return o is IMarkupExtension m ? m.ProvideValue(new NoServices()) : o;
		}

		object Made(XElement e)
		{
			if (made.TryGetValue(e, out object o))
				return o;
			Type t = TypeOf(e.Name.Namespace, e.Name.LocalName, e);
			string text = e.HasElements ? null : e.Value.Trim();
			if (t == typeof(string))
				o = text ?? "";
			else if (t.IsValueType && !string.IsNullOrEmpty(text))
				o = FromString(text, t, e, null);
			else
				o = Create(t, e);
			return made[e] = o;
		}

		// Picks the constructor whose parameters are all given as attributes (Style TargetType, ListView CachingStrategy...).
		object Create(Type t, XElement e)
		{
			// Any public constructor counts, matched to attributes by parameter name with case
			// ignored, and x:Arguments and x:FactoryMethod are not read. Xamarin.Forms matches
			// attributes only to constructor parameters marked with ParameterAttribute.
			var attrs = e.Attributes().Where(a => a.Name.Namespace == XNamespace.None).ToList();
			ConstructorInfo best = null;
			foreach (ConstructorInfo c in t.GetConstructors())
			{
				ParameterInfo[] ps = c.GetParameters();
				if (ps.All(p => attrs.Any(a => Same(a.Name.LocalName, p.Name))) && (best == null || ps.Length > best.GetParameters().Length))
					best = c;
			}
			if (best == null)
				return Activator.CreateInstance(t);
			var set = used[e] = new HashSet<string>();
			object[] args = best.GetParameters().Select(p =>
			{
				XAttribute a = attrs.First(x => Same(x.Name.LocalName, p.Name));
				set.Add(a.Name.LocalName);
				return Convert(Eval(a.Value, e, null), p.ParameterType, e, null);
			}).ToArray();
			return best.Invoke(args);
		}

		static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

		void Apply(object o, XElement e, Node up)
		{
			var here = new Node(o, up);
			List<XElement> kids = e.Elements().ToList();
			foreach (XElement c in kids.Where(c => c.Name.LocalName.EndsWith(".Resources")))
				At(c, () => Property(o, c, here));
			used.TryGetValue(e, out HashSet<string> done);
			foreach (XAttribute a in e.Attributes().OrderBy(a => a.Name.LocalName == "Property" ? 0 : 1))
			{
				if (a.IsNamespaceDeclaration || a.Name.Namespace != XNamespace.None || done?.Contains(a.Name.LocalName) == true)
					continue;
				At(a, () => Set(o, e, e.GetDefaultNamespace(), a.Name.LocalName, Eval(a.Value, e, here), here));
			}
			var content = new List<XElement>();
			foreach (XElement c in kids)
			{
				if (!c.Name.LocalName.Contains('.'))
					content.Add(c);
				else if (!c.Name.LocalName.EndsWith(".Resources"))
					At(c, () => Property(o, c, here));
			}
			if (content.Count > 0)
				At(content[0], () => Content(o, content, here));
		}

		static void At(IXmlLineInfo where, Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex) when (!(ex is XamlParseException))
			{
				if (ex is TargetInvocationException && ex.InnerException != null)
					ex = ex.InnerException;
				throw ex as XamlParseException ?? new XamlParseException(ex.Message, where, ex);
			}
		}

		// <Owner.Prop>value(s)</Owner.Prop>: a property of the object, or an attached property of Owner.
		void Property(object o, XElement c, Node up)
		{
			string full = c.Name.LocalName;
			string prop = full.Substring(full.IndexOf('.') + 1);
			Type owner = TypeOf(c.Name.Namespace, full.Substring(0, full.IndexOf('.')), c);
			List<XElement> vals = c.Elements().ToList();
			if (!owner.IsInstanceOfType(o))
			{
				Attached((BindableObject)o, owner, prop, vals.Count > 0 ? Build(vals[0], up) : c.Value.Trim(), c, up);
				return;
			}
			Fill(o, prop, vals, c, up);
		}

		// The content children go to the ContentProperty (or are added, for a dictionary or a list).
		void Content(object o, List<XElement> kids, Node up)
		{
			string prop = o.GetType().GetCustomAttribute<ContentPropertyAttribute>(true)?.Name;
			if (prop == null)
			{
				if (!IsCollection(o))
					throw new XamlParseException($"{o.GetType().Name} has no content property", kids[0]);
				foreach (XElement k in kids)
					Add(o, Build(k, up), k);
				return;
			}
			Fill(o, prop, kids, kids[0], up);
		}

		void Fill(object o, string prop, List<XElement> vals, XElement at, Node up)
		{
			if (vals.Count == 0)
			{
				Set(o, at, at.Name.Namespace, prop, at.Value.Trim(), up);
				return;
			}
			PropertyInfo pi = Clr(o.GetType(), prop);
			object cur = pi != null && pi.CanRead ? pi.GetValue(o) : null;
			if (vals.Count == 1)
			{
				object v = Build(vals[0], up);
				if (IsCollection(cur) && !(pi.CanWrite && pi.PropertyType.IsInstanceOfType(v)))
					Add(cur, v, vals[0]);
				else
					Set(o, vals[0], at.Name.Namespace, prop, v, up);
				return;
			}
			if (!IsCollection(cur))
				throw new XamlParseException($"Property {prop} takes one value", at);
			foreach (XElement v in vals)
				Add(cur, Build(v, up), v);
		}

		static bool IsCollection(object o) => o != null && !(o is string) && (o is IList || o is ResourceDictionary || AddMethod(o, null) != null);

		static MethodInfo AddMethod(object coll, object value) =>
			coll.GetType().GetMethods().Concat(coll.GetType().GetInterfaces().SelectMany(i => i.GetMethods()))
				.FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1 && (value == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)));

		static void Add(object coll, object value, XElement from)
		{
			if (coll is ResourceDictionary rd)
			{
				string key = (string)from.Attribute(X + "Key");
				if (key != null)
					rd.Add(key, value);
				else if (value is Style style)
					rd.Add(style);
				else if (value is ResourceDictionary merged)
				{
					// A dictionary without x:Key among resources is merged into them.
					foreach (KeyValuePair<string, object> kv in merged)
						rd[kv.Key] = kv.Value;
				}
				else
					throw new XamlParseException("Resources in ResourceDictionary require a x:Key attribute", from);
				return;
			}
			MethodInfo add = AddMethod(coll, value);
			if (add != null)
				add.Invoke(coll, new[] { value });
			else
				((IList)coll).Add(value);
		}

		// DataTemplate/ControlTemplate: the content is built anew, with its own name scope, each time the template is used.
		object Template(Type t, XElement e, Node up)
		{
			XElement body = e.Elements().FirstOrDefault(k => !k.Name.LocalName.Contains('.'));
			Func<object> load = () =>
			{
				if (body == null)
					return null;
				var inner = new XamlLoader(root, local, new NameScope(), this);
				inner.Register(body);
				object v = inner.Build(body, up);
				if (v is BindableObject b && NameScope.GetNameScope(b) == null)
					NameScope.SetNameScope(b, inner.scope);
				return v;
			};
			return Activator.CreateInstance(t, load);
		}

		// <OnPlatform>/<OnIdiom>: the Android (or this device's idiom) value, else Default, converted to x:TypeArguments.
		object OnValue(XElement e, Node up)
		{
			string ta = (string)e.Attribute(X + "TypeArguments");
			Type t = ta == null ? null : TypeOf(e, ta);
			// OnPlatform is fixed to the Android entry whatever Device.RuntimePlatform says, where
			// Xamarin.Forms takes the entry for the platform it runs on.
			string[] keys = e.Name.LocalName == "OnPlatform" ? new[] { Device.Android, "Default" } : new[] { Device.Idiom.ToString(), "Default" };
			foreach (string k in keys)
			{
				XElement on = e.Elements(e.Name.Namespace + "On").FirstOrDefault(c => ((string)c.Attribute("Platform") ?? "").Split(',').Any(p => p.Trim() == k));
				XElement prop = e.Element(e.Name + "." + k);
				object v;
				if (on != null)
					v = on.Attribute("Value") != null ? Eval(on.Attribute("Value").Value, on, up) : Build(on.Elements().First(), up);
				else if (e.Attribute(k) != null)
					v = Eval(e.Attribute(k).Value, e, up);
				else if (prop != null)
					v = Build(prop.Elements().First(), up);
				else
					continue;
				return t == null ? v : Convert(v, t, e, up);
			}
			return t != null && t.IsValueType ? Activator.CreateInstance(t) : null;
		}

		#endregion

		#region Setting properties

		void Set(object o, XElement e, XNamespace ns, string member, object value, Node up)
		{
			Type type = o.GetType();
			int dot = member.IndexOf('.');
			if (dot > 0)
			{
				Type owner = TypeOf(ns, member.Substring(0, dot), e);
				member = member.Substring(dot + 1);
				if (!owner.IsInstanceOfType(o))
				{
					Attached((BindableObject)o, owner, member, value, e, up);
					return;
				}
			}
			if (o is Setter setter && member == "Value")
			{
				setter.Value = value is string s && setter.Property != null ? Convert(s, setter.Property.ReturnType, e, up) : value;
				return;
			}
			EventInfo ev = type.GetEvent(member);
			if (ev != null && value is string handler)
			{
				ev.AddEventHandler(o, Handler(ev.EventHandlerType, handler, e));
				return;
			}
			BindableProperty bp = o is BindableObject ? Field(type, member) : null;
			PropertyInfo pi = Clr(type, member);
			if (bp != null && (pi == null || !pi.PropertyType.IsInstanceOfType(value) || value is BindingBase))
				SetBindable((BindableObject)o, bp, value, e, up);
			else if (pi != null && pi.CanWrite && !(value is BindingBase && !pi.PropertyType.IsInstanceOfType(value)))
				pi.SetValue(o, Convert(value, pi.PropertyType, e, up));
			else
				throw new XamlParseException($"Cannot assign property \"{member}\" of {type.Name}", e);
		}

		void Attached(BindableObject o, Type owner, string prop, object value, XElement e, Node up)
		{
			BindableProperty bp = Field(owner, prop) ?? throw new XamlParseException($"No property {owner.Name}.{prop}", e);
			SetBindable(o, bp, value, e, up);
		}

		void SetBindable(BindableObject o, BindableProperty bp, object value, XElement e, Node up)
		{
			if (value is BindingBase binding)
				o.SetBinding(bp, binding);
			else if (value is DynamicResource d)
				((Element)o).SetDynamicResource(bp, d.Key);
			else
				o.SetValue(bp, Convert(value, bp.ReturnType, e, up));
		}

		// The most derived declaration wins (controls that hide a base property with `new`).
		static BindableProperty Field(Type t, string name)
		{
			for (; t != null; t = t.BaseType)
				if (t.GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly) is FieldInfo f)
					return f.GetValue(null) as BindableProperty;
			return null;
		}

		static PropertyInfo Clr(Type t, string name)
		{
			for (; t != null; t = t.BaseType)
				if (t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) is PropertyInfo p)
					return p;
			return null;
		}

		// Clicked="OnFoo": a method of the loaded instance's class, any visibility.
		Delegate Handler(Type delegateType, string method, XElement e)
		{
			for (Type t = root.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == 2);
				if (mi != null)
					return Delegate.CreateDelegate(delegateType, root, mi);
			}
			throw new XamlParseException($"No method {method} on {root.GetType().Name}", e);
		}

		object Find(string name)
		{
			for (XamlLoader l = this; l != null; l = l.outer)
			{
				object v = l.scope.FindByName(name);
				if (v != null)
					return v;
			}
			return null;
		}

		static object Resource(string key, Node up, XElement e)
		{
			for (Node n = up; ; n = n.Up)
			{
				object o = n == null ? Application.Current : n.Value;
				ResourceDictionary rd = o as ResourceDictionary ?? (o is IResourcesProvider rp && rp.IsResourcesCreated ? rp.Resources : null);
				if (rd != null && rd.TryGetValue(key, out object v))
					return v;
				if (n == null)
					break;
			}
			throw new XamlParseException($"StaticResource not found for key {key}", e);
		}

		#endregion

		#region Markup extensions

		sealed class Arg
		{
			public string Key, Text;
			public bool Quoted;
		}

		object Eval(string s, XElement e, Node up)
		{
			if (s.StartsWith("{}"))
				return s.Substring(2);
			return s.StartsWith("{") ? Markup(s, e, up) : s;
		}

		object ArgValue(Arg a, XElement e, Node up) => a.Quoted ? a.Text : Eval(a.Text, e, up);

		object Markup(string s, XElement e, Node up)
		{
			List<Arg> args = Parse(s, out string name);
			int colon = name.IndexOf(':');
			XNamespace ns = colon > 0 ? e.GetNamespaceOfPrefix(name.Substring(0, colon)) : e.GetDefaultNamespace();
			name = name.Substring(colon + 1);
			string first = args.FirstOrDefault()?.Text;
			string kind = ns == X ? "x:" + name : ns.NamespaceName == FormsUri ? name : null;
			switch (kind)
			{
				case "Binding":
				case "TemplateBinding":
					string path = ".", format = null;
					BindingMode mode = BindingMode.Default;
					IValueConverter converter = null;
					object parameter = null, source = null;
					foreach (Arg a in args)
					{
						object v = ArgValue(a, e, up);
						switch (a.Key ?? "Path")
						{
							case "Path": path = (string)v; break;
							case "Mode": mode = (BindingMode)Enum.Parse(typeof(BindingMode), (string)v); break;
							case "Converter": converter = (IValueConverter)v; break;
							case "ConverterParameter": parameter = v; break;
							case "StringFormat": format = (string)v; break;
							case "Source" when kind == "Binding": source = v; break;
							// TargetNullValue, FallbackValue and UpdateSourceEventName, which
							// Xamarin.Forms' Binding extension accepts, land here and throw.
							default: throw new XamlParseException($"Unknown {kind} property {a.Key}", e);
						}
					}
					return kind == "Binding" ? new Binding(path, mode, converter, parameter, format, source)
						: (object)new TemplateBinding(path, mode, converter, parameter, format);
				case "StaticResource":
					return Resource(first, up, e);
				case "DynamicResource":
					return new DynamicResource(first);
				case "OnPlatform":
				case "OnIdiom":
					// The same fixed Android choice as the element form, where Xamarin.Forms'
					// OnPlatform extension reads Device.RuntimePlatform.
					string pick = kind == "OnPlatform" ? Device.Android : Device.Idiom.ToString();
					Arg chosen = args.FirstOrDefault(a => a.Key == pick) ?? args.FirstOrDefault(a => a.Key == "Default");
					return chosen == null ? null : ArgValue(chosen, e, up);
				case "Reference":
				case "x:Reference":
					return Find(first) ?? throw new XamlParseException($"Can not find the object referenced by `{first}`", e);
				case "x:Static":
					int dot = first.LastIndexOf('.');
					Type owner = TypeOf(e, first.Substring(0, dot));
					string member = first.Substring(dot + 1);
					FieldInfo fi = owner.GetField(member, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
					PropertyInfo pi = owner.GetProperty(member, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
					if (fi == null && pi == null)
						throw new XamlParseException($"No static member {first}", e);
					return fi != null ? fi.GetValue(null) : pi.GetValue(null);
				case "x:RelativeSource":
				case "RelativeSource":
					if (first != "TemplatedParent")
						throw new XamlParseException($"RelativeSource {first} is not supported", e);
					return RelativeBindingSource.TemplatedParent;
			}
			// The app's own extensions: {loc:Translate Text=...}, {extension:ImageResource Source=...}
			Type t = TypeOf(ns, name + "Extension", e, false) ?? TypeOf(ns, name, e);
			object ext = Activator.CreateInstance(t);
			foreach (Arg a in args)
			{
				string prop = a.Key ?? t.GetCustomAttribute<ContentPropertyAttribute>(true)?.Name
					?? throw new XamlParseException($"{t.Name} has no content property", e);
				PropertyInfo p = Clr(t, prop) ?? throw new XamlParseException($"No property {prop} on {t.Name}", e);
				p.SetValue(ext, Convert(ArgValue(a, e, up), p.PropertyType, e, up));
			}
			if (ext is IMarkupExtension me)
				return me.ProvideValue(new NoServices());
			throw new XamlParseException($"{t.Name} is not a markup extension", e);
		}

		// {Name positional, Key=value, Key={Nested ...}, Key='quoted'}: nested values are kept as text and evaluated when used.
		static List<Arg> Parse(string s, out string name)
		{
			var args = new List<Arg>();
			int i = 1;
			while (char.IsWhiteSpace(s[i]))
				i++;
			int start = i;
			while (i < s.Length && !char.IsWhiteSpace(s[i]) && s[i] != '}' && s[i] != ',')
				i++;
			name = s.Substring(start, i - start);
			while (i < s.Length)
			{
				if (char.IsWhiteSpace(s[i]) || s[i] == ',')
				{
					i++;
					continue;
				}
				if (s[i] == '}')
				{
					i++;
					break;
				}
				var arg = new Arg();
				int k = i;
				while (k < s.Length && (char.IsLetterOrDigit(s[k]) || s[k] == '_' || s[k] == '.' || s[k] == ':'))
					k++;
				int eq = k;
				while (eq < s.Length && char.IsWhiteSpace(s[eq]))
					eq++;
				if (k > i && eq < s.Length && s[eq] == '=')
				{
					arg.Key = s.Substring(i, k - i);
					i = eq + 1;
					while (char.IsWhiteSpace(s[i]))
						i++;
				}
				if (s[i] == '\'' || s[i] == '"')
				{
					char q = s[i++];
					int b = i;
					while (s[i] != q)
						i++;
					arg.Text = s.Substring(b, i++ - b);
					arg.Quoted = true;
				}
				else
				{
					var sb = new StringBuilder();
					int depth = 0;
					while (i < s.Length && (depth > 0 || (s[i] != ',' && s[i] != '}')))
					{
						if (s[i] == '\\' && i + 1 < s.Length)
							i++;
						else if (s[i] == '{')
							depth++;
						else if (s[i] == '}')
							depth--;
						sb.Append(s[i++]);
					}
					arg.Text = sb.ToString().Trim();
				}
				args.Add(arg);
			}
			return args;
		}

		#endregion

		#region Types and values

		Type TypeOf(XElement e, string qualified)
		{
			int colon = qualified.IndexOf(':');
			XNamespace ns = colon > 0 ? e.GetNamespaceOfPrefix(qualified.Substring(0, colon)) : e.GetDefaultNamespace();
			return TypeOf(ns, qualified.Substring(colon + 1), e);
		}

		// The default namespace is Xamarin.Forms (+ .Xaml); clr-namespace:N;assembly=A, without assembly= the calling type's assembly.
		Type TypeOf(XNamespace ns, string name, IXmlLineInfo at, bool must = true)
		{
			string uri = ns.NamespaceName;
			Type t;
			if (uri == X.NamespaceName)
				xTypes.TryGetValue(name, out t);
			else
			{
				string key = local.FullName + "|" + uri + "|" + name;
				lock (types)
				{
					if (!types.TryGetValue(key, out t))
						types[key] = t = Lookup(uri, name);
				}
			}
			if (t == null && must)
				throw new XamlParseException($"Type {name} not found in xmlns {uri}", at);
			return t;
		}

		Type Lookup(string uri, string name)
		{
			if (uri == FormsUri)
			{
				Assembly forms = typeof(BindableObject).Assembly;
				return forms.GetType("Xamarin.Forms." + name) ?? forms.GetType("Xamarin.Forms.Xaml." + name);
			}
			// Only the Forms URI and clr-namespace are understood, so an xmlns URI that a library
			// maps with XmlnsDefinitionAttribute gives no type here, unlike Xamarin.Forms.
			if (!uri.StartsWith("clr-namespace:"))
				return null;
			string[] parts = uri.Substring("clr-namespace:".Length).Split(';');
			string asmName = parts.Skip(1).Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("assembly="))?.Substring("assembly=".Length);
			Assembly asm = asmName == null ? local : AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == asmName);
			if (asm == null)
			{
				try { asm = Assembly.Load(new AssemblyName(asmName)); }
				catch (IOException) { return null; }
			}
			return asm.GetType(parts[0].Trim() + "." + name);
		}

		object Convert(object v, Type t, XElement e, Node up)
		{
			if (v == null || t == typeof(object) || t.IsInstanceOfType(v))
				return v;
			if (v is string s)
				return FromString(s.Trim(), Nullable.GetUnderlyingType(t) ?? t, e, up);
			return ValueConverter.TryConvert(ref v, t) ? v : throw new XamlParseException($"Cannot convert {v} into {t.Name}", e);
		}

		// Attribute strings: what needs the document (type names, Setter.Property, element names, FontSize names), else the
		// Forms stand-in's own conversions (Color, Thickness, GridLength, LayoutOptions, Keyboard, enums, numbers...).
		object FromString(string s, Type t, XElement e, Node up)
		{
			// Here any double-typed value accepts a NamedSize name, not only properties with
			// FontSizeConverter as in Xamarin.Forms. The size is looked up for the type of the
			// innermost object being built, or for Label when there is none, so inside a Setter it
			// is the Setter's type.
			if (t == typeof(double) && !double.TryParse(s, NumberStyles.Float, Inv, out _) && Enum.TryParse(s, out NamedSize size))
				return Device.GetNamedSize(size, up?.Value?.GetType() ?? typeof(Label));
			if (t == typeof(Type))
				return TypeOf(e, s);
			if (t == typeof(BindableProperty))
			{
				int dot = s.IndexOf('.');
				Type owner = dot > 0 ? TypeOf(e, s.Substring(0, dot)) : TargetType(up) ?? throw new XamlParseException("No TargetType for " + s, e);
				return Field(owner, s.Substring(dot + 1)) ?? throw new XamlParseException($"No bindable property {s} on {owner.Name}", e);
			}
			// A name given where an element is expected (CarouselView IndicatorView="indicatorView").
			if (typeof(Element).IsAssignableFrom(t))
				return Find(s) ?? throw new XamlParseException($"Can not find the object named `{s}`", e);
			object v = s;
			return ValueConverter.TryConvert(ref v, t) ? v : throw new XamlParseException($"Cannot convert \"{s}\" into {t.Name}", e);
		}

		static Type TargetType(Node up)
		{
			for (Node n = up; n != null; n = n.Up)
				if (n.Value?.GetType().GetProperty("TargetType")?.GetValue(n.Value) is Type t)
					return t;
			return null;
		}

		#endregion
	}
}

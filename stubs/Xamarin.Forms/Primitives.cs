// Stand-in for Xamarin.Forms: value types (Color, Thickness, GridLength, LayoutOptions...), enums and string converters.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
	public enum Aspect { AspectFit, AspectFill, Fill }
	public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }
	public enum TextAlignment { Start, Center, End }
	[Flags] public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }
	public enum NamedSize { Default, Micro, Small, Medium, Large, Body, Header, Title, Subtitle, Caption }
	public enum StackOrientation { Vertical, Horizontal }
	public enum GridUnitType { Absolute, Star, Auto }
	public enum SeparatorVisibility { Default, None }
	public enum EditorAutoSizeOption { Disabled, TextChanges }
	public enum ScrollBarVisibility { Default, Always, Never }
	public enum ScrollToPosition { MakeVisible, Start, Center, End }
	[Flags] public enum AbsoluteLayoutFlags { None = 0, XProportional = 1, YProportional = 2, WidthProportional = 4, HeightProportional = 8, PositionProportional = 3, SizeProportional = 12, All = ~0 }
	public enum SelectionMode { None, Single, Multiple }
	public enum ItemsLayoutOrientation { Vertical, Horizontal }
	public enum TargetIdiom { Unsupported, Phone, Tablet, Desktop, TV, Watch }
	public enum ScrollOrientation { Vertical, Horizontal, Both, Neither }
	public enum ToolbarItemOrder { Default, Primary, Secondary }
	public enum FlexAlignContent { Stretch, Center, Start, End, SpaceBetween, SpaceAround, SpaceEvenly }
	public enum FlexAlignItems { Stretch, Center, Start, End }
	public enum FlexJustify { Start, Center, End, SpaceBetween, SpaceAround, SpaceEvenly }
	public enum FlexWrap { NoWrap, Wrap, Reverse }
	public enum ListViewCachingStrategy { RetainElement = 0, RecycleElement = 1, RecycleElementAndDataTemplate = 3 }
	public enum ListViewSelectionMode { None, Single }
	public enum TextType { Text, Html }
	public enum ItemSizingStrategy { MeasureAllItems, MeasureFirstItem }
	public enum ReturnType { Default, Done, Go, Next, Search, Send }
	[Flags] public enum TextDecorations { None = 0, Underline = 1, Strikethrough = 2 }
	public enum LayoutAlignment { Start, Center, End, Fill }
	public enum WebNavigationEvent { Back = 1, Forward = 2, NewPage = 3, Refresh = 4 }
	public enum WebNavigationResult { Success = 1, Cancel = 2, Timeout = 3, Failure = 4 }

	public struct Color : IEquatable<Color>
	{
		readonly bool _isDefault;
		public Color(double r, double g, double b, double a) { R = Clamp(r); G = Clamp(g); B = Clamp(b); A = Clamp(a); _isDefault = false; }
		public Color(double r, double g, double b) : this(r, g, b, 1) { }
		public Color(double value) : this(value, value, value, 1) { }
		Color(bool isDefault) { R = G = B = A = -1; _isDefault = isDefault; }

		public double R { get; }
		public double G { get; }
		public double B { get; }
		public double A { get; }
		public bool IsDefault => _isDefault;
		public static Color Default => new Color(true);

		static double Clamp(double v) => v < 0 ? 0 : v > 1 ? 1 : v;

		public static Color FromRgb(int r, int g, int b) => FromRgba(r, g, b, 255);
		public static Color FromRgba(int r, int g, int b, int a) => new Color(r / 255.0, g / 255.0, b / 255.0, a / 255.0);
		public static Color FromRgb(double r, double g, double b) => new Color(r, g, b, 1);
		public static Color FromRgba(double r, double g, double b, double a) => new Color(r, g, b, a);

		/// <summary>#RGB, #ARGB, #RRGGBB or #AARRGGBB (the '#' may be left out); anything else gives Default.</summary>
		public static Color FromHex(string hex)
		{
			if (hex == null) return Default;
			hex = hex.Trim();
			if (hex.StartsWith("#")) hex = hex.Substring(1);
			if (!hex.All(Uri.IsHexDigit)) return Default;
			int N(int i, int len) => int.Parse(len == 1 ? new string(hex[i], 2) : hex.Substring(i, 2), NumberStyles.HexNumber);
			switch (hex.Length)
			{
				case 3: return FromRgb(N(0, 1), N(1, 1), N(2, 1));
				case 4: return FromRgba(N(1, 1), N(2, 1), N(3, 1), N(0, 1));
				case 6: return FromRgb(N(0, 2), N(2, 2), N(4, 2));
				case 8: return FromRgba(N(2, 2), N(4, 2), N(6, 2), N(0, 2));
				default: return Default;
			}
		}

		public static readonly Color Transparent = FromRgba(255, 255, 255, 0);
		public static readonly Color White = FromRgb(255, 255, 255);
		public static readonly Color Black = FromRgb(0, 0, 0);
		public static readonly Color Gray = FromRgb(128, 128, 128);
		public static readonly Color LightGray = FromRgb(211, 211, 211);
		public static readonly Color Blue = FromRgb(0, 0, 255);
		public static readonly Color Orange = FromRgb(255, 165, 0);
		/// <summary>
		/// Only these eight named colors are declared here. ColorTypeConverter looks names up by
		/// reflection, so other color names that Xamarin.Forms defines, such as Green or Yellow,
		/// throw when parsed through this stub.
		/// </summary>
		public static readonly Color Red = FromRgb(255, 0, 0);

		public bool Equals(Color other) => _isDefault && other._isDefault || !_isDefault && !other._isDefault && R == other.R && G == other.G && B == other.B && A == other.A;
		public override bool Equals(object obj) => obj is Color c && Equals(c);
		public override int GetHashCode() => HashCode.Combine(R, G, B, A, _isDefault);
		public static bool operator ==(Color a, Color b) => a.Equals(b);
		public static bool operator !=(Color a, Color b) => !a.Equals(b);
		/// <summary>
		/// Xamarin.Forms also appends Hue, Saturation and Luminosity to this text, but this stub
		/// prints only A, R, G and B.
		/// </summary>
		public override string ToString() => _isDefault ? "[Color: Default]" : $"[Color: A={A}, R={R}, G={G}, B={B}]";
	}

	public struct Thickness : IEquatable<Thickness>
	{
		public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize) { }
		public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize) { }
		public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public double Left { get; set; }
		public double Top { get; set; }
		public double Right { get; set; }
		public double Bottom { get; set; }
		public double HorizontalThickness => Left + Right;
		public double VerticalThickness => Top + Bottom;
		public static implicit operator Thickness(double uniformSize) => new Thickness(uniformSize);
		public bool Equals(Thickness o) => Left == o.Left && Top == o.Top && Right == o.Right && Bottom == o.Bottom;
		public override bool Equals(object obj) => obj is Thickness t && Equals(t);
		public override int GetHashCode() => HashCode.Combine(Left, Top, Right, Bottom);
		public static bool operator ==(Thickness a, Thickness b) => a.Equals(b);
		public static bool operator !=(Thickness a, Thickness b) => !a.Equals(b);
	}

	public struct GridLength : IEquatable<GridLength>
	{
		public static GridLength Auto => new GridLength(1, GridUnitType.Auto);
		public static GridLength Star => new GridLength(1, GridUnitType.Star);
		public GridLength(double value) : this(value, GridUnitType.Absolute) { }
		public GridLength(double value, GridUnitType type)
		{
			if (value < 0 || double.IsNaN(value)) throw new ArgumentException("value is less than 0 or is not a number", nameof(value));
			Value = value; GridUnitType = type;
		}
		public double Value { get; }
		public GridUnitType GridUnitType { get; }
		public bool IsAbsolute => GridUnitType == GridUnitType.Absolute;
		public bool IsAuto => GridUnitType == GridUnitType.Auto;
		public bool IsStar => GridUnitType == GridUnitType.Star;
		public static implicit operator GridLength(double absoluteValue) => new GridLength(absoluteValue);
		public bool Equals(GridLength o) => Value == o.Value && GridUnitType == o.GridUnitType;
		public override bool Equals(object obj) => obj is GridLength g && Equals(g);
		public override int GetHashCode() => HashCode.Combine(Value, GridUnitType);
		public override string ToString() => $"{Value}.{GridUnitType}";
	}

	public struct LayoutOptions
	{
		public LayoutOptions(LayoutAlignment alignment, bool expands) { Alignment = alignment; Expands = expands; }
		public LayoutAlignment Alignment { get; set; }
		public bool Expands { get; set; }
		public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
		public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
		public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
		public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
		public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
		public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
		public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
		public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);
	}

	public struct Rectangle
	{
		public Rectangle(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
	}

	public struct CornerRadius
	{
		public CornerRadius(double uniformRadius) : this(uniformRadius, uniformRadius, uniformRadius, uniformRadius) { }
		public CornerRadius(double topLeft, double topRight, double bottomLeft, double bottomRight) { TopLeft = topLeft; TopRight = topRight; BottomLeft = bottomLeft; BottomRight = bottomRight; }
		public double TopLeft { get; }
		public double TopRight { get; }
		public double BottomLeft { get; }
		public double BottomRight { get; }
		public static implicit operator CornerRadius(double uniformRadius) => new CornerRadius(uniformRadius);
	}

	public class Keyboard
	{
		readonly string _name;
		Keyboard(string name) { _name = name; }
		public static Keyboard Default { get; } = new Keyboard(nameof(Default));
		public static Keyboard Email { get; } = new Keyboard(nameof(Email));
		public static Keyboard Numeric { get; } = new Keyboard(nameof(Numeric));
		/// <summary>
		/// Only four keyboards exist here, so KeyboardTypeConverter throws for names such as Chat,
		/// Plain, Telephone or Url, which Xamarin.Forms accepts.
		/// </summary>
		public static Keyboard Text { get; } = new Keyboard(nameof(Text));
		public override string ToString() => _name;
	}

	public abstract class TypeConverter
	{
		public virtual bool CanConvertFrom(Type sourceType) => sourceType == typeof(string);
		public virtual object ConvertFromInvariantString(string value) => throw new NotSupportedException();
		protected static string[] Parts(string value) => value.Split(',').Select(p => p.Trim()).ToArray();
		protected static double D(string s) => double.Parse(s, NumberStyles.Number, CultureInfo.InvariantCulture);
		protected static Exception Fail(string value, Type type) => new InvalidOperationException($"Cannot convert \"{value}\" into {type}");
		protected static object Named(Type type, string value)
		{
			var name = value.Trim();
			if (name.StartsWith(type.Name + ".")) name = name.Substring(type.Name.Length + 1);
			var f = type.GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
			if (f != null) return f.GetValue(null);
			var p = type.GetProperty(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
			return p?.GetValue(null) ?? throw Fail(value, type);
		}
	}

	public class ColorTypeConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			if (value == null) throw Fail(value, typeof(Color));
			value = value.Trim();
			if (value.StartsWith("#")) return Color.FromHex(value);
			// Every value that does not start with '#' goes to the named lookup, so CSS-style
			// strings such as rgb(...) or hsl(...) throw here. Xamarin.Forms parses those strings
			// into colors.
			return Named(typeof(Color), value);
		}
	}

	public class ThicknessTypeConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			var p = Parts(value ?? throw Fail(value, typeof(Thickness)));
			switch (p.Length)
			{
				case 1: return new Thickness(D(p[0]));
				case 2: return new Thickness(D(p[0]), D(p[1]));
				case 4: return new Thickness(D(p[0]), D(p[1]), D(p[2]), D(p[3]));
				default: throw Fail(value, typeof(Thickness));
			}
		}
	}

	public class GridLengthTypeConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			if (value == null) return null;
			value = value.Trim();
			if (value.Equals("auto", StringComparison.OrdinalIgnoreCase)) return GridLength.Auto;
			if (value == "*") return GridLength.Star;
			if (value.EndsWith("*")) return new GridLength(D(value.Substring(0, value.Length - 1)), GridUnitType.Star);
			return new GridLength(D(value));
		}
	}

	public class LayoutOptionsConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value) => Named(typeof(LayoutOptions), value ?? throw Fail(value, typeof(LayoutOptions)));
	}

	public class TextAlignmentConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			switch ((value ?? "").Trim().ToLowerInvariant())
			{
				case "start": case "left": return TextAlignment.Start;
				case "center": case "middle": return TextAlignment.Center;
				case "end": case "right": return TextAlignment.End;
				default: throw Fail(value, typeof(TextAlignment));
			}
		}
	}

	public class KeyboardTypeConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value) => Named(typeof(Keyboard), value ?? throw Fail(value, typeof(Keyboard)));
	}

	public class RectangleTypeConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			var p = Parts(value ?? throw Fail(value, typeof(Rectangle)));
			if (p.Length != 4) throw Fail(value, typeof(Rectangle));
			return new Rectangle(D(p[0]), D(p[1]), D(p[2]), D(p[3]));
		}
	}

	public class CornerRadiusTypeConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			var p = Parts(value ?? throw Fail(value, typeof(CornerRadius)));
			if (p.Length == 1) return new CornerRadius(D(p[0]));
			if (p.Length == 4) return new CornerRadius(D(p[0]), D(p[1]), D(p[2]), D(p[3]));
			throw Fail(value, typeof(CornerRadius));
		}
	}
}

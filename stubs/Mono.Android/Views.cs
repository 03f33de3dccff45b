// Stand-in for Android's views, widgets, graphics and text (Mono.Android): plain objects holding what is set on them; nothing is drawn on a screen.
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;

namespace Android.Views
{
	public enum LayerType { None = 0, Software = 1, Hardware = 2 }

	public enum TextAlignment { TextStart = 2 }

	public interface IMenu : IJavaObject { }

	class Menu : Java.Lang.Object, IMenu { }

	public class Window : Java.Lang.Object
	{
		public View DecorView { get; } = new View(null);
	}

	public class View : Java.Lang.Object
	{
		public View(Context context) { Context = context; }

		public Context Context { get; }
		public Android.Graphics.Drawables.Drawable Background { get; set; }
		public int Width { get; protected set; }
		public int Height { get; protected set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public TextAlignment TextAlignment { get; set; }
		/// <summary>
		/// This is always null here. Android gives a token once the view is attached to a window.
		/// </summary>
		public Android.OS.IBinder WindowToken => null;
		public LayerType LayerType { get; private set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public bool IsFocused { get; private set; }

		public void ClearFocus() { IsFocused = false; }
		public void Invalidate() { }
		public void SetLayerType(LayerType layerType, Paint paint) { LayerType = layerType; }
		public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }

		/// <summary>
		/// Only the children are drawn. Android's Draw also paints the background and calls OnDraw
		/// before dispatching to children.
		/// </summary>
		public void Draw(Canvas canvas) => DispatchDraw(canvas);
		protected virtual void DispatchDraw(Canvas canvas) { }
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context) { }

		public void AddView(View child) { children.Add(child); }
		public void RemoveAllViews() { children.Clear(); }

		protected override void DispatchDraw(Canvas canvas)
		{
			// The drawing time passed to children is wall-clock milliseconds since 1970, whereas
			// Android passes an uptime-based time. The children list is copied first so that a
			// child can change the list while drawing.
			long time = JavaSystem.CurrentTimeMillis();
			foreach (var child in children.ToArray()) DrawChild(canvas, child, time);
		}

		protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime)
		{
			child.Draw(canvas);
			return true;
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
			public LayoutParams(int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			/// <summary>
			/// A null source gives WrapContent by WrapContent here. Android's copy constructor
			/// throws when the source is null.
			/// </summary>
			public MarginLayoutParams(LayoutParams source) : base(source?.Width ?? WrapContent, source?.Height ?? WrapContent) { }
			public int LeftMargin { get; private set; }
			public int TopMargin { get; private set; }
			public int RightMargin { get; private set; }
			public int BottomMargin { get; private set; }
			public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}
}

namespace Android.Views.InputMethods
{
	public enum HideSoftInputFlags { None = 0 }

	public class InputMethodManager : Java.Lang.Object
	{
		// No soft keyboard is ever shown on this device, so there is none to hide.
		public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => false;
	}
}

namespace Android.Widget
{
	using Android.Text.Method;
	using Android.Text.Util;
	using Android.Util;
	using Android.Views;

	public class TextView : View
	{
		ICharSequence formatted;
		string text = "";

		public TextView(Context context) : base(context) { }

		public string Text { get => text; set { text = value ?? ""; formatted = null; } }
		public ICharSequence TextFormatted { get => formatted; set { formatted = value; text = value?.ToString() ?? ""; } }
		public Typeface Typeface { get; set; }
		public TypefaceStyle TypefaceStyle { get; private set; }
		/// <summary>
		/// The setter stores the raw number. On Android, setting TextSize means scaled pixels,
		/// while reading it gives pixels.
		/// </summary>
		public float TextSize { get; set; } = 14f;
		public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);
		public float LineSpacingExtra { get; private set; }
		public float LineSpacingMultiplier { get; private set; } = 1f;
		public int MaxLines { get; private set; } = int.MaxValue;
		public bool TextIsSelectable { get; private set; }
		public MatchOptions AutoLinkMask { get; set; }
		public IMovementMethod MovementMethod { get; set; }

		public void SetText(ICharSequence text, BufferType type) { TextFormatted = text; }
		public void SetTextColor(Color color) { CurrentTextColor = color.ToArgb(); }
		public void SetTypeface(Typeface tf, TypefaceStyle style) { Typeface = tf; TypefaceStyle = style; }
		public void SetLineSpacing(float add, float mult) { LineSpacingExtra = add; LineSpacingMultiplier = mult; }
		public void SetLines(int lines) { MaxLines = lines; }
		public void SetTextIsSelectable(bool selectable) { TextIsSelectable = selectable; }

		public void SetTextSize(ComplexUnitType unit, float size)
		{
			// Every unit other than Px is scaled by Density, as if it were dip. Android uses the
			// font scale for Sp and its own factors for Pt, In and Mm.
			TextSize = unit == ComplexUnitType.Px ? size : size * (Context?.Resources.DisplayMetrics.Density ?? 1f);
		}

		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }
	}

	public class SearchView : ViewGroup
	{
		public SearchView(Context context) : base(context) { }
	}

	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast : Java.Lang.Object
	{
		string text;
		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
		public void Show() => AndroidDevice.Show("[toast] " + text);
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;
		public Color(int argb) { this.argb = argb; }
		public byte A => (byte)(argb >> 24);
		public byte R => (byte)(argb >> 16);
		public byte G => (byte)(argb >> 8);
		public byte B => (byte)argb;
		public int ToArgb() => argb;
		public static explicit operator int(Color color) => color.argb;
		public static Color Blue => new Color(unchecked((int)0xFF0000FF));
		public static Color Transparent => new Color(0);
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2 }

	public class Typeface : Java.Lang.Object
	{
		public string Asset { get; private set; }
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface { Asset = path };
	}

	public class Canvas : Java.Lang.Object
	{
		int saves;
		public int Save() => ++saves;
		/// <summary>
		/// An unmatched Restore is ignored here. Android's Canvas throws IllegalStateException when
		/// Restore is called more often than Save.
		/// </summary>
		public void Restore() { if (saves > 0) saves--; }
		public bool ClipPath(Path path) => true;
		public void DrawPath(Path path, Paint paint) { }
	}

	public class Paint : Java.Lang.Object
	{
		public bool AntiAlias { get; set; }
		public Color Color { get; set; }
		public float StrokeWidth { get; set; }
		public Style PaintStyle { get; private set; } = Style.Fill;
		public void SetStyle(Style style) { PaintStyle = style; }

		public sealed class Style : Java.Lang.Enum
		{
			Style() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static Style Fill { get; } = new Style();
			public static Style Stroke { get; } = new Style();
		}
	}

	public class Path : Java.Lang.Object
	{
		public readonly List<(float X, float Y, float Radius)> Circles = new List<(float, float, float)>();
		public void AddCircle(float x, float y, float radius, Direction dir) { Circles.Add((x, y, radius)); }

		public sealed class Direction : Java.Lang.Enum
		{
			Direction() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static Direction Ccw { get; } = new Direction();
		}
	}

	/// <summary>ARGB pixels; Compress(Png) writes a real PNG.</summary>
	public class Bitmap : Java.Lang.Object
	{
		public int Width { get; }
		public int Height { get; }
		internal readonly int[] pixels;

		internal Bitmap(int width, int height) { Width = width; Height = height; pixels = new int[width * height]; }

		internal void SetPixel(int x, int y, Color color) { pixels[y * Width + x] = color.ToArgb(); }

		public bool Compress(CompressFormat format, int quality, System.IO.Stream stream)
		{
			var raw = new System.IO.MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
				for (int y = 0; y < Height; y++)
				{
					z.WriteByte(0);
					for (int x = 0; x < Width; x++)
					{
						var c = new Color(pixels[y * Width + x]);
						z.Write(new[] { c.R, c.G, c.B, c.A });
					}
				}
			stream.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			var header = new byte[13];
			BigEndian(header, 0, Width);
			BigEndian(header, 4, Height);
			header[8] = 8; header[9] = 6;   // 8 bits, RGBA
			Chunk(stream, "IHDR", header);
			Chunk(stream, "IDAT", raw.ToArray());
			Chunk(stream, "IEND", new byte[0]);
			return true;
		}

		static void BigEndian(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

		static void Chunk(System.IO.Stream s, string type, byte[] data)
		{
			var head = new byte[8];
			BigEndian(head, 0, data.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			uint crc = 0xFFFFFFFF;
			foreach (var b in head[4..]) crc = Crc(crc, b);
			foreach (var b in data) crc = Crc(crc, b);
			var tail = new byte[4];
			BigEndian(tail, 0, (int)~crc);
			s.Write(head); s.Write(data); s.Write(tail);
		}

		static uint Crc(uint crc, byte b)
		{
			crc ^= b;
			for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			return crc;
		}

		public sealed class CompressFormat : Java.Lang.Enum
		{
			CompressFormat() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static CompressFormat Png { get; } = new CompressFormat();
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object { }

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color) { Color = color; }
		public Color Color { get; }
	}
}

namespace Android.Text
{
	public enum FromHtmlOptions { ModeLegacy = 0 }

	public enum SpanTypes { ExclusiveExclusive = 33 }

	public interface ISpanned : ICharSequence { }

	class Spanned : Java.Lang.Object, ISpanned
	{
		readonly string text;
		public Spanned(string text) { this.text = text; }
		public int Length() => text.Length;
		public override string ToString() => text;
	}

	public class SpannableString : Java.Lang.Object, ISpanned
	{
		readonly string text;
		public readonly List<(Java.Lang.Object What, int Start, int End)> Spans = new List<(Java.Lang.Object, int, int)>();
		public SpannableString(string source) { text = source ?? ""; }
		public int Length() => text.Length;
		/// <summary>
		/// Spans are only recorded, with no range check. Android throws when start or end lies
		/// outside the text.
		/// </summary>
		public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { Spans.Add((what, start, end)); }
		public override string ToString() => text;
	}

	/// <summary>Html to styled text: line breaks and paragraphs kept, tags dropped, entities decoded.</summary>
	public static class Html
	{
		public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);

		/// <summary>
		/// Only br and closing p tags shape the text here, while every other tag vanishes along
		/// with its styling. Android's FromHtml turns tags such as b, i and a into spans on the
		/// text.
		/// </summary>
		public static ISpanned FromHtml(string source, FromHtmlOptions flags)
		{
			var s = Regex.Replace(source ?? "", @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"</p\s*>", "\n\n", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, "<[^>]*>", "");
			return new Spanned(WebUtility.HtmlDecode(s));
		}
	}
}

namespace Android.Text.Style
{
	public class TypefaceSpan : Java.Lang.Object
	{
		public TypefaceSpan(string family) { Family = family; }
		public string Family { get; }
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod : IJavaObject { }

	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod { }
}

namespace Android.Text.Util
{
	[Flags]
	public enum MatchOptions { WebUrls = 1 }
}

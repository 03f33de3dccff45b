// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init, FormsAppCompatActivity (runs the Forms app, writes each page it shows to the console), renderers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

namespace Xamarin.Forms
{
	public static class Forms
	{
		[Obsolete("Context is obsolete as of version 2.5.")]
		public static Context Context { get; private set; }
		public static bool IsInitialized { get; private set; }

		/// <summary>
		/// Unlike Xamarin.Forms, which also sets up platform services and renderer registration in
		/// Init, this stub only stores the context and sets IsInitialized, ignoring the bundle and
		/// resource assembly.
		/// </summary>
		public static void Init(Context activity, Bundle bundle, Assembly resourceAssembly)
		{
#pragma warning disable 618
			Context = activity;
#pragma warning restore 618
			IsInitialized = true;
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public interface IVisualElementRenderer : IDisposable
	{
		VisualElement Element { get; }
		AView View { get; }
		void SetElement(VisualElement element);
	}

	public static class ColorExtensions
	{
		public static AColor ToAndroid(this Color self)
		{
			int C(double v) => (int)Math.Round(255 * Math.Max(0, Math.Min(1, v)));
			return new AColor(C(self.A) << 24 | C(self.R) << 16 | C(self.G) << 8 | C(self.B));
		}
	}

	public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		protected VisualElementRenderer(Context context) : base(context) { }

		public TElement Element { get; private set; }
		VisualElement IVisualElementRenderer.Element => Element;
		AView IVisualElementRenderer.View => this;

		public void SetElement(TElement element)
		{
			var old = Element;
			if (old != null) old.PropertyChanged -= OnElementPropertyChanged;
			Element = element;
			if (element != null) element.PropertyChanged += OnElementPropertyChanged;
			OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
		}

		void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }
		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

		// Nothing is measured or laid out on this device.
		public void UpdateLayout() { }

		protected override void Dispose(bool disposing)
		{
			if (disposing && Element != null) Element.PropertyChanged -= OnElementPropertyChanged;
			base.Dispose(disposing);
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
	{
		protected ViewRenderer(Context context) : base(context) { }

		public TNativeView Control { get; private set; }

		protected void SetNativeControl(TNativeView control)
		{
			RemoveAllViews();
			Control = control;
			AddView(control);
		}
	}

	public class LabelRenderer : ViewRenderer<Label, TextView>
	{
		public LabelRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement == null) return;
			if (Control == null) SetNativeControl(new TextView(Context));
			Control.Text = Element.Text;
			Control.SetTextSize(global::Android.Util.ComplexUnitType.Sp, (float)Element.FontSize);
			if (!Element.TextColor.IsDefault) Control.SetTextColor(Element.TextColor.ToAndroid());
		}

		/// <summary>
		/// Only Text changes reach the TextView in this stub, while the real LabelRenderer also
		/// follows changes to colour, font and other properties.
		/// </summary>
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == Label.TextProperty.PropertyName && Control != null) Control.Text = Element.Text;
		}
	}

	public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
	{
		public ButtonRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement == null) return;
			if (Control == null) SetNativeControl(new global::Android.Widget.Button(Context));
			Control.Text = Element.Text;
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == Button.TextProperty.PropertyName && Control != null) Control.Text = Element.Text;
		}
	}

	public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
	{
		public DatePickerRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement == null) return;
			if (Control == null) SetNativeControl(new EditText(Context));
			Control.Text = Element.Date.ToString(Element.Format);
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if ((e.PropertyName == DatePicker.DateProperty.PropertyName || e.PropertyName == DatePicker.FormatProperty.PropertyName) && Control != null)
				Control.Text = Element.Date.ToString(Element.Format);
		}
	}

	public class SearchBarRenderer : ViewRenderer<SearchBar, SearchView>
	{
		public SearchBarRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<SearchBar> e)
		{
			base.OnElementChanged(e);
			// The real SearchBarRenderer also copies the query text, placeholder and other
			// properties to the SearchView; this stub only creates the control.
			if (e.NewElement != null && Control == null) SetNativeControl(new SearchView(Context));
		}
	}

	public class ImageRenderer : ViewRenderer<Image, ImageView>
	{
		public ImageRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
		{
			base.OnElementChanged(e);
			// The real ImageRenderer also loads the element's Source into the ImageView, whereas
			// this stub leaves the control empty.
			if (e.NewElement != null && Control == null) SetNativeControl(new ImageView(Context));
		}
	}

	/// <summary>Android's RecyclerView for a CollectionView.</summary>
	public class CollectionViewRenderer : global::Android.Views.ViewGroup, IVisualElementRenderer
	{
		/// <summary>
		/// The real renderer is a RecyclerView with an adapter, but this stub is a plain ViewGroup
		/// that only keeps the element, so no item views are created and no element-changed
		/// callback runs.
		/// </summary>
		public CollectionViewRenderer(Context context) : base(context) { }

		protected GroupableItemsView ItemsView { get; private set; }
		VisualElement IVisualElementRenderer.Element => ItemsView;
		AView IVisualElementRenderer.View => this;
		void IVisualElementRenderer.SetElement(VisualElement element) { ItemsView = (GroupableItemsView)element; }
	}

	public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		public static int TabLayoutResource { get; set; }
		public static int ToolbarResource { get; set; }

		Application application;
		bool stopped;

		/// <summary>The app becomes Current, starts (its visible page appears) and each page that appears is shown.</summary>
		protected void LoadApplication(Application application)
		{
			this.application = application ?? throw new ArgumentNullException(nameof(application));
			Application.Current = application;
			Platform.Attach(this, application);
			application.SendStart();
		}

		protected override void OnStart()
		{
			base.OnStart();
			if (stopped) { stopped = false; application?.SendResume(); }
		}

		protected override void OnStop()
		{
			base.OnStop();
			stopped = true;
			application?.SendSleep();
		}
	}

	/// <summary>
	/// The screen: a page that appears is written to the console ("[screen] Title (Type)"), and the renderers registered with
	/// [assembly: ExportRenderer] are created for its elements (and for elements added while it is shown), then drawn once.
	/// A renderer is disposed when its element leaves the app's element tree.
	/// </summary>
	public static class Platform
	{
		static Dictionary<Type, Type> registered;
		static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
		static readonly HashSet<Page> shown = new HashSet<Page>();

		public static IVisualElementRenderer GetRenderer(VisualElement element) => renderers.TryGetValue(element, out var r) ? r : null;

		internal static void Attach(Context context, Application application)
		{
			application.PageAppearing += (s, page) => Show(context, page);
			application.PageDisappearing += (s, page) => shown.Remove(page);
			application.DescendantAdded += (s, e) =>
			{
				var page = e.Element.Parent;
				while (page != null && !(page is Page)) page = page.Parent;
				if (page != null && shown.Contains(page)) Render(context, e.Element);
			};
			application.DescendantRemoved += (s, e) =>
			{
				if (e.Element is Page p) shown.Remove(p);
				if (e.Element is VisualElement ve && renderers.TryGetValue(ve, out var renderer))
				{
					renderers.Remove(ve);
					renderer.Dispose();
				}
			};
		}

		static void Show(Context context, Page page)
		{
			if (page is NavigationPage) return;   // its CurrentPage is what shows
			AndroidDevice.Show($"[screen] {page.Title} ({page.GetType().FullName})");
			if (page is IPageContainer<Page>) return;   // its CurrentPage appears by itself
			shown.Add(page);
			Render(context, page);
			foreach (var d in page.Descendants().ToList()) Render(context, d);
		}

		static void Render(Context context, Element element)
		{
			if (!(element is VisualElement ve) || renderers.TryGetValue(ve, out _)) return;
			var rendererType = RendererFor(ve.GetType());
			if (rendererType == null) return;
			var renderer = (IVisualElementRenderer)Activator.CreateInstance(rendererType, context);
			renderers.Add(ve, renderer);
			renderer.SetElement(ve);
			renderer.View.Draw(new global::Android.Graphics.Canvas());
		}

		static Type RendererFor(Type elementType)
		{
			if (registered == null)
				registered = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
					.SelectMany(a => a.GetCustomAttributes<ExportRendererAttribute>())
					.GroupBy(x => x.Handler).ToDictionary(g => g.Key, g => g.Last().Target);
			for (var t = elementType; t != null; t = t.BaseType)
				if (registered.TryGetValue(t, out var r)) return r;
			return null;
		}
	}
}

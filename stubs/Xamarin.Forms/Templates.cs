// Stand-in for Xamarin.Forms: DataTemplate, DataTemplateSelector, ControlTemplate, ContentPresenter, cells.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms
{
	public class ElementTemplate
	{
		internal ElementTemplate() { }
		internal ElementTemplate(Type type) : this(() => Activator.CreateInstance(type ?? throw new ArgumentNullException(nameof(type)))) { }
		internal ElementTemplate(Func<object> loadTemplate) { LoadTemplate = loadTemplate ?? throw new ArgumentNullException(nameof(loadTemplate)); }

		/// <summary>Builds one copy of the template's content (the XAML loader sets it for templates written in XAML).</summary>
		public Func<object> LoadTemplate { get; set; }

		public object CreateContent()
		{
			if (LoadTemplate == null) throw new InvalidOperationException("LoadTemplate should not be null");
			if (this is DataTemplateSelector) throw new InvalidOperationException("Cannot call CreateContent directly on a DataTemplateSelector");
			return LoadTemplate();
		}
	}

	public class DataTemplate : ElementTemplate
	{
		public DataTemplate() { }
		public DataTemplate(Type type) : base(type) { }
		public DataTemplate(Func<object> loadTemplate) : base(loadTemplate) { }

		/// <summary>The content for one item: picks the template (selector), builds it and gives it the item as BindingContext.</summary>
		internal static object CreateFor(DataTemplate template, object item, BindableObject container)
		{
			if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, container);
			if (template == null) return null;
			var content = template.CreateContent();
			if (content is BindableObject b) b.BindingContext = item;
			return content;
		}
	}

	public abstract class DataTemplateSelector : DataTemplate
	{
		public DataTemplate SelectTemplate(object item, BindableObject container)
		{
			// OnSelectTemplate runs on every call in this stub, unlike Xamarin.Forms, which keeps
			// the template chosen for each item type and reuses it when the container is a
			// ListView with the RecycleElementAndDataTemplate caching strategy.
			var result = OnSelectTemplate(item, container);
			if (result is DataTemplateSelector) throw new NotSupportedException("DataTemplateSelector.OnSelectTemplate must not return another DataTemplateSelector");
			return result;
		}

		protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
	}

	public class ControlTemplate : ElementTemplate
	{
		public ControlTemplate() { }
		public ControlTemplate(Type type) : base(type) { }
		public ControlTemplate(Func<object> createTemplate) : base(createTemplate) { }
	}

	/// <summary>Shows the Content of the templated parent inside a ControlTemplate.</summary>
	[ContentProperty("Content")]
	public class ContentPresenter : Layout
	{
		public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPresenter), null,
			propertyChanged: (b, o, n) => { var p = (ContentPresenter)b; if (o is View ov && ov.Parent == p) p.RemoveLogicalChild(ov); if (n is View nv) p.AddLogicalChild(nv); });

		public ContentPresenter()
		{
			SetBinding(ContentProperty, new Binding(nameof(ContentView.Content), source: RelativeBindingSource.TemplatedParent));
		}

		public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
	}

	public abstract class Cell : Element
	{
		public event EventHandler Appearing;
		public event EventHandler Disappearing;
		public event EventHandler Tapped;

		protected virtual void OnAppearing() => Appearing?.Invoke(this, EventArgs.Empty);
		protected virtual void OnDisappearing() => Disappearing?.Invoke(this, EventArgs.Empty);
		protected virtual void OnTapped() => Tapped?.Invoke(this, EventArgs.Empty);

		public void SendAppearing() => OnAppearing();
		public void SendDisappearing() => OnDisappearing();
		internal void SendTapped() => OnTapped();
	}

	[ContentProperty("View")]
	public class ViewCell : Cell
	{
		View _view;
		public View View
		{
			get => _view;
			set
			{
				if (_view == value) return;
				OnPropertyChanging();
				if (_view != null) RemoveLogicalChild(_view);
				_view = value;
				if (value != null) AddLogicalChild(value);
				OnPropertyChanged();
			}
		}
	}
}

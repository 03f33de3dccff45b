// Stand-in for Xamarin.Forms: pages, navigation and modal stacks with Appearing/Disappearing, alerts waiting for an answer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public interface INavigation
	{
		IReadOnlyList<Page> ModalStack { get; }
		IReadOnlyList<Page> NavigationStack { get; }
		void InsertPageBefore(Page page, Page before);
		Task<Page> PopAsync();
		Task<Page> PopAsync(bool animated);
		Task<Page> PopModalAsync();
		Task<Page> PopModalAsync(bool animated);
		Task PopToRootAsync();
		Task PopToRootAsync(bool animated);
		Task PushAsync(Page page);
		Task PushAsync(Page page, bool animated);
		Task PushModalAsync(Page page);
		Task PushModalAsync(Page page, bool animated);
		void RemovePage(Page page);
	}

	public interface IPageContainer<out T> where T : Page
	{
		T CurrentPage { get; }
	}

	/// <summary>An element's Navigation: page stack of the nearest NavigationPage above it, modal stack of the Application.</summary>
	internal sealed class NavigationProxy : INavigation
	{
		readonly Element _owner;
		public NavigationProxy(Element owner) { _owner = owner; }

		NavigationPage Nav
		{
			get { for (var e = _owner; e != null; e = e.Parent) if (e is NavigationPage np) return np; return null; }
		}
		NavigationPage NavOrThrow => Nav ?? throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");
		static Application App => Application.Current ?? throw new InvalidOperationException("No Application");

		public IReadOnlyList<Page> ModalStack => Application.Current?.Modals.ToList() ?? new List<Page>();
		public IReadOnlyList<Page> NavigationStack => Nav?.Stack.ToList() ?? new List<Page>();
		public void InsertPageBefore(Page page, Page before) => NavOrThrow.InsertPageBefore(page, before);
		public Task<Page> PopAsync() => NavOrThrow.PopAsync();
		public Task<Page> PopAsync(bool animated) => NavOrThrow.PopAsync(animated);
		public Task<Page> PopModalAsync() => App.PopModal();
		public Task<Page> PopModalAsync(bool animated) => App.PopModal();
		public Task PopToRootAsync() => NavOrThrow.PopToRootAsync();
		public Task PopToRootAsync(bool animated) => NavOrThrow.PopToRootAsync(animated);
		public Task PushAsync(Page page) => NavOrThrow.PushAsync(page);
		public Task PushAsync(Page page, bool animated) => NavOrThrow.PushAsync(page, animated);
		/// <summary>
		/// Both modal push overloads and both pop overloads on the proxy ignore animated and return
		/// tasks that have already finished. In Xamarin.Forms, the task waits for the platform
		/// transition.
		/// </summary>
		public Task PushModalAsync(Page page) => App.PushModal(page);
		public Task PushModalAsync(Page page, bool animated) => App.PushModal(page);
		public void RemovePage(Page page) => NavOrThrow.RemovePage(page);
	}

	public class Page : VisualElement
	{
		/// <summary>Instance form of the string-path overload (XF has it as an extension only; pages call it unqualified).</summary>
		public void SetBinding(BindableProperty targetProperty, string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, string stringFormat = null)
			=> SetBinding(targetProperty, new Binding(path, mode, converter, stringFormat: stringFormat));

		ElementCollection<ToolbarItem> _toolbarItems;
		internal bool HasAppeared;

		public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page), null);

		public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
		public IList<ToolbarItem> ToolbarItems => _toolbarItems ?? (_toolbarItems = new ElementCollection<ToolbarItem>(this));

		public event EventHandler Appearing;
		public event EventHandler Disappearing;

		protected virtual void OnAppearing() { }
		protected virtual void OnDisappearing() { }

		/// <summary>Back button: a modal page (not the MainPage) pops itself; pages in a NavigationPage are popped by it.</summary>
		protected virtual bool OnBackButtonPressed()
		{
			var app = Parent as Application;
			if (app == null || app.MainPage == this || !app.Modals.Contains(this)) return false;
			app.PopModal();
			return true;
		}

		/// <summary>The page comes on screen (once until it disappears); a container passes it to its CurrentPage.</summary>
		public void SendAppearing()
		{
			if (HasAppeared) return;
			HasAppeared = true;
			OnAppearing();
			Appearing?.Invoke(this, EventArgs.Empty);
			(this as IPageContainer<Page>)?.CurrentPage?.SendAppearing();
			Application.Current?.OnPageAppearing(this);
		}

		public void SendDisappearing()
		{
			if (!HasAppeared) return;
			(this as IPageContainer<Page>)?.CurrentPage?.SendDisappearing();
			HasAppeared = false;
			OnDisappearing();
			Disappearing?.Invoke(this, EventArgs.Empty);
			Application.Current?.OnPageDisappearing(this);
		}

		public bool SendBackButtonPressed() => OnBackButtonPressed();

		public Task DisplayAlert(string title, string message, string cancel) => DisplayAlert(title, message, null, cancel);

		/// <summary>Queues the alert in Internals.Dialogs.Pending; the task ends when someone calls SetResult on it.</summary>
		public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
		{
			if (string.IsNullOrEmpty(cancel)) throw new ArgumentNullException(nameof(cancel));
			var args = new AlertArguments(title, message, accept, cancel);
			Dialogs.Show(args);
			return args.Result.Task;
		}

		public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
		{
			var args = new ActionSheetArguments(title, cancel, destruction, buttons);
			Dialogs.Show(args);
			return args.Result.Task;
		}
	}

	public class TemplatedPage : Page
	{
		Element _templateRoot;
		public static readonly BindableProperty ControlTemplateProperty = BindableProperty.Create(nameof(ControlTemplate), typeof(ControlTemplate), typeof(TemplatedPage), null,
			propertyChanged: (b, o, n) => { var t = (TemplatedPage)b; Layout.ApplyTemplate(t, (ControlTemplate)n, ref t._templateRoot); });
		public ControlTemplate ControlTemplate { get => (ControlTemplate)GetValue(ControlTemplateProperty); set => SetValue(ControlTemplateProperty, value); }
	}

	[ContentProperty("Content")]
	public class ContentPage : TemplatedPage
	{
		public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null,
			propertyChanged: (b, o, n) => Layout.SwapContent((Element)b, o, n));
		public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
	}

	/// <summary>A page stack; pushing/popping raises Disappearing/Appearing on the pages while this NavigationPage is on screen.</summary>
	public class NavigationPage : Page, IPageContainer<Page>
	{
		readonly List<Page> _stack = new List<Page>();

		public NavigationPage() { }
		public NavigationPage(Page root) { PushCore(root); }

		public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(NavigationPage), Color.Default);
		public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(NavigationPage), Color.Default);
		public static readonly BindableProperty HasBackButtonProperty = BindableProperty.CreateAttached("HasBackButton", typeof(bool), typeof(NavigationPage), true);

		public static bool GetHasBackButton(Page page) => (bool)page.GetValue(HasBackButtonProperty);
		public static void SetHasBackButton(Page page, bool value) => page.SetValue(HasBackButtonProperty, value);

		public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
		public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }

		public Page CurrentPage => _stack.LastOrDefault();
		internal IReadOnlyList<Page> Stack => _stack;

		void PushCore(Page page)
		{
			if (page == null) throw new ArgumentNullException(nameof(page));
			if (_stack.Contains(page)) throw new InvalidOperationException("Page must not already be in the navigation stack.");
			var old = CurrentPage;
			if (HasAppeared) old?.SendDisappearing();
			_stack.Add(page);
			AddLogicalChild(page);
			OnPropertyChanged(nameof(CurrentPage));
			if (HasAppeared) page.SendAppearing();
		}

		/// <summary>
		/// The returned task is already complete and the animated overload below ignores its flag,
		/// whereas in Xamarin.Forms the task completes only after the platform has shown the page.
		/// </summary>
		public Task PushAsync(Page page) { PushCore(page); return Task.CompletedTask; }
		public Task PushAsync(Page page, bool animated) => PushAsync(page);

		public Task<Page> PopAsync()
		{
			if (_stack.Count <= 1) return Task.FromResult<Page>(null);
			var top = CurrentPage;
			if (HasAppeared) top.SendDisappearing();
			_stack.Remove(top);
			RemoveLogicalChild(top);
			OnPropertyChanged(nameof(CurrentPage));
			if (HasAppeared) CurrentPage.SendAppearing();
			return Task.FromResult(top);
		}
		public Task<Page> PopAsync(bool animated) => PopAsync();

		public Task PopToRootAsync()
		{
			if (_stack.Count <= 1) return Task.CompletedTask;
			if (HasAppeared) CurrentPage.SendDisappearing();
			foreach (var p in _stack.Skip(1).ToList()) { _stack.Remove(p); RemoveLogicalChild(p); }
			OnPropertyChanged(nameof(CurrentPage));
			if (HasAppeared) CurrentPage.SendAppearing();
			return Task.CompletedTask;
		}
		public Task PopToRootAsync(bool animated) => PopToRootAsync();

		/// <summary>
		/// Only the position of before is checked here. Xamarin.Forms also throws
		/// ArgumentNullException for a null page or before, and ArgumentException when page is
		/// already in the stack. This stub inserts such a page as given.
		/// </summary>
		internal void InsertPageBefore(Page page, Page before)
		{
			int i = _stack.IndexOf(before);
			if (i < 0) throw new ArgumentException("before must be in the navigation stack");
			_stack.Insert(i, page);
			AddLogicalChild(page);
		}

		internal void RemovePage(Page page)
		{
			// If the only page is the current page, this goes to PopAsync, which leaves a one-page
			// stack unchanged, so removing the root returns quietly. Xamarin.Forms throws
			// InvalidOperationException there. A page that is not in the stack is also ignored
			// below, while Xamarin.Forms throws ArgumentException for it.
			if (page == CurrentPage) { PopAsync(); return; }
			if (_stack.Count == 1 && _stack[0] == page) throw new InvalidOperationException("Cannot remove root page when it is also the currently displayed page.");
			if (_stack.Remove(page)) RemoveLogicalChild(page);
		}

		protected override bool OnBackButtonPressed()
		{
			if (CurrentPage?.SendBackButtonPressed() == true) return true;
			if (_stack.Count > 1) { PopAsync(); return true; }
			return base.OnBackButtonPressed();
		}
	}

	[ContentProperty("Children")]
	public abstract class MultiPage<T> : Page, IPageContainer<T> where T : Page
	{
		readonly ElementCollection<T> _children;
		T _current;

		protected MultiPage()
		{
			_children = new ElementCollection<T>(this);
			_children.CollectionChanged += (s, e) =>
			{
				if (_current == null || !_children.Contains(_current)) CurrentPage = _children.FirstOrDefault();
			};
		}

		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(MultiPage<>), null,
			propertyChanged: (b, o, n) => ((MultiPage<T>)b).Rebuild());
		public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(MultiPage<>), null,
			propertyChanged: (b, o, n) => ((MultiPage<T>)b).Rebuild());

		public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
		public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
		public IList<T> Children => _children;

		/// <summary>Choosing a tab = setting CurrentPage (the old one disappears, the new one appears).</summary>
		public T CurrentPage
		{
			get => _current;
			set
			{
				if (_current == value) return;
				OnPropertyChanging();
				var old = _current;
				if (HasAppeared) old?.SendDisappearing();
				_current = value;
				OnPropertyChanged();
				if (HasAppeared) value?.SendAppearing();
			}
		}

		protected abstract T CreateDefault(object item);

		void Rebuild()
		{
			_children.Clear();
			if (ItemsSource == null) return;
			foreach (var item in ItemsSource.Cast<object>().ToList())
			{
				var page = ItemTemplate == null ? null : DataTemplate.CreateFor(ItemTemplate, item, this) as T;
				if (page == null) { page = CreateDefault(item); page.BindingContext = item; }
				_children.Add(page);
			}
		}

		protected override bool OnBackButtonPressed() => CurrentPage?.SendBackButtonPressed() == true || base.OnBackButtonPressed();
	}

	public class TabbedPage : MultiPage<Page>
	{
		public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(TabbedPage), Color.Default);
		public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(TabbedPage), Color.Default);

		public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
		public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }

		protected override Page CreateDefault(object item) => new Page { Title = item?.ToString() };
	}

	/// <summary>The app: MainPage and the modal stack; SendStart shows the MainPage (Appearing), SendSleep/SendResume run OnSleep/OnResume.</summary>
	public class Application : Element, IResourcesProvider
	{
		Page _mainPage;
		ResourceDictionary _resources;
		bool _started;
		internal readonly List<Page> Modals = new List<Page>();

		public Application() { Current = this; }

		public static Application Current { get; set; }

		public Page MainPage
		{
			get => _mainPage;
			set
			{
				if (value == null) throw new ArgumentNullException(nameof(value));
				if (_mainPage == value) return;
				OnPropertyChanging();
				Visible?.SendDisappearing();
				foreach (var m in Modals.ToList()) { Modals.Remove(m); RemoveLogicalChild(m); }
				if (_mainPage != null) RemoveLogicalChild(_mainPage);
				_mainPage = value;
				AddLogicalChild(value);
				OnPropertyChanged();
				if (_started) value.SendAppearing();
			}
		}

		/// <summary>The page on screen: the top modal page, else the MainPage.</summary>
		internal Page Visible => Modals.LastOrDefault() ?? _mainPage;


		public bool IsResourcesCreated => _resources != null;
		public ResourceDictionary Resources
		{
			get => _resources ?? (_resources = new ResourceDictionary { Owner = this });
			set { _resources = value; if (value != null) value.Owner = this; OnPropertyChanged(); ResourceChanged(null, true, this); }
		}

		public event EventHandler<Page> PageAppearing;
		public event EventHandler<Page> PageDisappearing;
		internal void OnPageAppearing(Page page) => PageAppearing?.Invoke(this, page);
		internal void OnPageDisappearing(Page page) => PageDisappearing?.Invoke(this, page);

		protected virtual void OnStart() { }
		protected virtual void OnSleep() { }
		protected virtual void OnResume() { }

		public void SendStart() { _started = true; OnStart(); Visible?.SendAppearing(); }
		public void SendSleep() => OnSleep();
		public void SendResume() => OnResume();

		internal Task PushModal(Page page)
		{
			if (page == null) throw new ArgumentNullException(nameof(page));
			if (_started) Visible?.SendDisappearing();
			Modals.Add(page);
			AddLogicalChild(page);
			if (_started) page.SendAppearing();
			return Task.CompletedTask;
		}

		internal Task<Page> PopModal()
		{
			var top = Modals.LastOrDefault();
			if (top == null) throw new InvalidOperationException("PopModalAsync failed because modal stack is currently empty.");
			top.SendDisappearing();
			Modals.Remove(top);
			RemoveLogicalChild(top);
			if (_started) Visible?.SendAppearing();
			return Task.FromResult(top);
		}
	}
}

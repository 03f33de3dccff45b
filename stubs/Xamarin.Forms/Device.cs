// Stand-in for Xamarin.Forms: Device (an Android phone), OnPlatform/OnIdiom, MessagingCenter, Command.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.Forms
{
	public static class Device
	{
		public const string iOS = "iOS";
		public const string Android = "Android";
		public static string RuntimePlatform => Android;
		public static TargetIdiom Idiom { get; internal set; } = TargetIdiom.Phone;

		/// <summary>Runs the action at once on the calling thread (there is no separate UI thread here).</summary>
		public static void BeginInvokeOnMainThread(Action action) => action();

		/// <summary>Calls back every interval on a real timer until the callback returns false.</summary>
		public static void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Task.Run(async () =>
			{
				bool again = true;
				while (again)
				{
					await Task.Delay(interval).ConfigureAwait(false);
					// Because BeginInvokeOnMainThread runs the action at once, the callback runs
					// on a thread-pool thread in this stub, whereas Xamarin.Forms runs StartTimer
					// callbacks on the UI thread.
					BeginInvokeOnMainThread(() => again = callback());
				}
			});
		}

		[Obsolete("Use Xamarin.Essentials.Launcher.OpenAsync")]
		public static void OpenUri(Uri uri) => Xamarin.Essentials.Launcher.OpenAsync(uri);

		/// <summary>Android sizes in sp, as XF uses them on Android.</summary>
		public static double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Caption: return 12;
				case NamedSize.Header: return 96;
				case NamedSize.Title: return 24;
				case NamedSize.Subtitle: return 16;
				default: return 14;
			}
		}
		public static double GetNamedSize(NamedSize size, Type targetElementType) => GetNamedSize(size, targetElementType, false);
		public static double GetNamedSize(NamedSize size, Element targetElement) => GetNamedSize(size, targetElement?.GetType());
	}

	[ContentProperty("Value")]
	public class On
	{
		public IList<string> Platform { get; set; }
		public object Value { get; set; }
	}

	[ContentProperty("Platforms")]
	public class OnPlatform<T>
	{
		T _android, _ios; bool _hasAndroid, _hasIos, _hasDefault; T _default;
		public OnPlatform() { Platforms = new List<On>(); }
		public IList<On> Platforms { get; private set; }
		public T Default { get => _default; set { _default = value; _hasDefault = true; } }
		[Obsolete] public T Android { get => _android; set { _android = value; _hasAndroid = true; } }
		[Obsolete] public T iOS { get => _ios; set { _ios = value; _hasIos = true; } }

		public static implicit operator T(OnPlatform<T> onPlatform)
		{
			foreach (var on in onPlatform.Platforms)
				if (on.Platform != null && on.Platform.Contains(Device.RuntimePlatform))
				{
					object v = on.Value;
					if (ValueConverter.TryConvert(ref v, typeof(T)) && v != null) return (T)v;
					return default(T);
				}
			if (onPlatform._hasAndroid && Device.RuntimePlatform == Device.Android) return onPlatform._android;
			if (onPlatform._hasIos && Device.RuntimePlatform == Device.iOS) return onPlatform._ios;
			return onPlatform._hasDefault ? onPlatform._default : default(T);
		}
	}

	public class OnIdiom<T>
	{
		public T Phone { get; set; }
		public T Tablet { get; set; }
		public T Desktop { get; set; }
		public T TV { get; set; }
		public T Watch { get; set; }
		public T Default { get; set; }

		public static implicit operator T(OnIdiom<T> onIdiom)
		{
			switch (Device.Idiom)
			{
				case TargetIdiom.Phone: return onIdiom.Phone;
				case TargetIdiom.Tablet: return onIdiom.Tablet;
				case TargetIdiom.Desktop: return onIdiom.Desktop;
				case TargetIdiom.TV: return onIdiom.TV;
				case TargetIdiom.Watch: return onIdiom.Watch;
				default: return onIdiom.Default;
			}
		}
	}

	public class MessagingCenter
	{
		sealed class Subscription { public WeakReference Subscriber; public string Key; public Action<object, object> Callback; public object Source; }
		static readonly List<Subscription> Subscriptions = new List<Subscription>();

		static string Key(string message, Type sender, Type args) => message + "|" + sender.FullName + "|" + args?.FullName;

		static void Add(object subscriber, string key, Action<object, object> callback, object source)
		{
			if (subscriber == null) throw new ArgumentNullException(nameof(subscriber));
			lock (Subscriptions) Subscriptions.Add(new Subscription { Subscriber = new WeakReference(subscriber), Key = key, Callback = callback, Source = source });
		}

		static void Remove(object subscriber, string key)
		{
			lock (Subscriptions) Subscriptions.RemoveAll(s => s.Key == key && (!s.Subscriber.IsAlive || ReferenceEquals(s.Subscriber.Target, subscriber)));
		}

		static void Raise(string key, object sender, object args)
		{
			List<Subscription> list;
			lock (Subscriptions) list = Subscriptions.Where(s => s.Key == key && s.Subscriber.IsAlive).ToList();
			foreach (var s in list)
				if (s.Source == null || ReferenceEquals(s.Source, sender)) s.Callback(sender, args);
		}

		/// <summary>
		/// A null callback is not rejected here; the subscription is stored and only fails once a
		/// matching message is sent. Xamarin.Forms throws ArgumentNullException at Subscribe.
		/// </summary>
		public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
			=> Add(subscriber, Key(message, typeof(TSender), null), (s, a) => callback((TSender)s), source);

		/// <summary>
		/// A null sender is accepted here and reaches every matching subscription registered
		/// without a source, whereas Xamarin.Forms throws ArgumentNullException.
		/// </summary>
		public static void Send<TSender>(TSender sender, string message) where TSender : class
			=> Raise(Key(message, typeof(TSender), null), sender, null);

		public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
			=> Remove(subscriber, Key(message, typeof(TSender), null));
	}

	public class Command : ICommand
	{
		readonly Action<object> _execute;
		readonly Func<object, bool> _canExecute;

		public Command(Action<object> execute) { _execute = execute ?? throw new ArgumentNullException(nameof(execute)); }
		public Command(Action execute) : this(o => execute()) { if (execute == null) throw new ArgumentNullException(nameof(execute)); }
		public Command(Action<object> execute, Func<object, bool> canExecute) : this(execute) { _canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute)); }
		public Command(Action execute, Func<bool> canExecute) : this(execute) { if (canExecute == null) throw new ArgumentNullException(nameof(canExecute)); _canExecute = o => canExecute(); }

		public event EventHandler CanExecuteChanged;
		public bool CanExecute(object parameter) => _canExecute == null || _canExecute(parameter);
		public void Execute(object parameter) => _execute(parameter);
		public void ChangeCanExecute() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
	}

	public sealed class Command<T> : Command
	{
		public Command(Action<T> execute) : base(o => { if (Valid(o)) execute(Cast(o)); }) { if (execute == null) throw new ArgumentNullException(nameof(execute)); }
		public Command(Action<T> execute, Func<T, bool> canExecute)
			: base(o => { if (Valid(o)) execute(Cast(o)); }, o => Valid(o) && canExecute(Cast(o)))
		{
			if (execute == null) throw new ArgumentNullException(nameof(execute));
			if (canExecute == null) throw new ArgumentNullException(nameof(canExecute));
		}

		static bool Valid(object o) { object v = o; return ValueConverter.TryConvert(ref v, typeof(T)); }
		static T Cast(object o) { object v = o; ValueConverter.TryConvert(ref v, typeof(T)); return v == null ? default(T) : (T)v; }
	}
}

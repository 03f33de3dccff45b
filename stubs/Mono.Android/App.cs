// Stand-in for Android (Mono.Android): a plain device: app and activity lifecycle, intents, files, clipboard, notifications, calendar provider.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;

namespace Android.Runtime
{
	/// <summary>The device a run or test drives: its settings and what it showed.</summary>
	public static class AndroidDevice
	{
		/// <summary>Folder that holds the apps' data (files dir, external files); env ANDROID_STANDIN_HOME or a temp folder.</summary>
		public static string BaseDirectory { get; set; } =
			Environment.GetEnvironmentVariable("ANDROID_STANDIN_HOME") ?? Path.Combine(Path.GetTempPath(), "android-standin");

		/// <summary>The installed app's package name; by default the lower-cased name of the assembly holding its Application.</summary>
		public static string PackageName { get; set; }

		/// <summary>The installed app's version name; by default the version of the assembly holding its Application.</summary>
		public static string VersionName { get; set; }

		/// <summary>Every line the device showed: pages, toasts, notifications, intents handed to other apps.</summary>
		public static readonly List<string> Screen = new List<string>();

		/// <summary>Notifications posted and not cancelled, in posting order.</summary>
		public static readonly List<Notification> Notifications = new List<Notification>();

		/// <summary>Intents no activity of the app handles (view a file, share, open a link): the device hands them to other apps.</summary>
		public static readonly List<Intent> StartedIntents = new List<Intent>();

		/// <summary>The app's activities, bottom to top.</summary>
		public static readonly List<Activity> Activities = new List<Activity>();

		public static void Show(string line)
		{
			lock (Screen) Screen.Add(line);
			Console.WriteLine(line);
		}

		internal static Assembly AppAssembly => Application.Context?.GetType().Assembly;
		internal static string Package => PackageName ?? AppAssembly?.GetName().Name.ToLowerInvariant() ?? "app";
		internal static string Version => VersionName ?? AppAssembly?.GetName().Version?.ToString() ?? "1.0";
		internal static string DataDir => Path.Combine(BaseDirectory, Package);

		internal static IEnumerable<Type> AppTypes()
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a.IsDynamic) continue;
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				foreach (var t in types) yield return t;
			}
		}

		// The main thread's queue: a start or finish asked for during a lifecycle call runs after that call returns.
		static readonly Queue<Action> queue = new Queue<Action>();
		static bool looping;

		internal static void Post(Action action)
		{
			queue.Enqueue(action);
			if (looping) return;
			looping = true;
			try { while (queue.Count > 0) queue.Dequeue()(); }
			catch { queue.Clear(); throw; }
			finally { looping = false; }
		}

		internal static void Launch(Intent intent)
		{
			// In this stub, an intent with no component is never matched against anything. It is
			// only recorded and printed. Android would resolve it by action, data and type,
			// possibly to one of the app's own activities, and would throw
			// ActivityNotFoundException when nothing handles it.
			if (intent.Component == null)
			{
				StartedIntents.Add(intent);
				Show($"[intent] {intent.Action} {intent.Data} {intent.Type}".TrimEnd());
				return;
			}
			if (!typeof(Activity).IsAssignableFrom(intent.Component) || intent.Component.IsAbstract)
				throw new ActivityNotFoundException();
			if ((intent.Flags & ActivityFlags.ClearTop) != 0)
			{
				int i = Activities.FindIndex(a => a.GetType() == intent.Component);
				if (i >= 0) foreach (var a in Activities.Skip(i).Reverse().ToList()) Destroy(a, false);
			}
			var previous = Activities.LastOrDefault();
			if (previous?.state == 2) { previous.state = 1; previous.CallOnPause(); }
			var activity = (Activity)Activator.CreateInstance(intent.Component);
			activity.Intent = intent;
			Activities.Add(activity);
			activity.CallOnCreate();
			if (!activity.finishing) Resume(activity);
			if (previous != null && previous.state == 1 && Activities.Contains(previous)) { previous.state = 0; previous.CallOnStop(); }
		}

		/// <summary>The user presses Home: the app's visible activity pauses and stops, the app goes to the background.</summary>
		public static void Home() => Post(() =>
		{
			var top = Activities.LastOrDefault();
			if (top?.state == 2) { top.state = 1; top.CallOnPause(); }
			if (top?.state == 1) { top.state = 0; top.CallOnStop(); }
		});

		static void Resume(Activity activity)
		{
			if (activity.state == 0) { activity.state = 1; activity.CallOnStart(); }
			activity.state = 2;
			activity.CallOnResume();
			if (!activity.menuCreated) { activity.menuCreated = true; activity.OnCreateOptionsMenu(new Android.Views.Menu()); }
		}

		internal static void Destroy(Activity activity, bool resumeBelow = true)
		{
			if (!Activities.Contains(activity)) return;
			bool top = Activities.Last() == activity;
			// In this stub, the finishing activity is paused, stopped and destroyed before the one
			// below it resumes. On Android, the activity below restarts and resumes right after
			// the pause, and only then is the finishing one stopped and destroyed.
			if (activity.state == 2) { activity.state = 1; activity.CallOnPause(); }
			if (activity.state == 1) { activity.state = 0; activity.CallOnStop(); }
			activity.CallOnDestroy();
			Activities.Remove(activity);
			if (resumeBelow && top && Activities.Count > 0 && Activities.Last().state < 2) Resume(Activities.Last());
		}

		internal static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>
		{
			[Context.NotificationService] = new NotificationManager(),
			[Context.ClipboardService] = new ClipboardManager(),
			[Context.InputMethodService] = new Android.Views.InputMethods.InputMethodManager(),
		};
	}
}

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string ClipboardService = "clipboard";
		public const string InputMethodService = "input_method";
		public const string NotificationService = "notification";

		public Context() { }
		public Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

		public virtual Context ApplicationContext => Application.Context ?? this;
		public virtual string PackageName => AndroidDevice.Package;
		public virtual PackageManager PackageManager { get; } = new PackageManager();
		public virtual Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();
		public virtual Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();
		public virtual ContentResolver ContentResolver => ContentResolver.instance;

		/// <summary>
		/// Only the notification, clipboard and input-method services exist here, and any other
		/// name gives null. Android returns a manager for each of its system service names.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService(string name) => AndroidDevice.services.TryGetValue(name, out var s) ? s : null;

		public virtual Java.IO.File GetExternalFilesDir(string type)
		{
			var dir = Path.Combine(AndroidDevice.DataDir, "external", "files", type ?? "");
			Directory.CreateDirectory(dir);
			return new Java.IO.File(dir.TrimEnd(Path.DirectorySeparatorChar));
		}

		/// <summary>
		/// Here the launch runs, with all its lifecycle calls, before StartActivity returns, unless
		/// a posted step is already running. Android only queues the start on the main thread and
		/// returns at once.
		/// </summary>
		public virtual void StartActivity(Intent intent) => AndroidDevice.Post(() => AndroidDevice.Launch(intent));
	}

	public class ActivityNotFoundException : Exception { }

	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 0x1,
		ClearWhenTaskReset = 0x80000,
		ClearTop = 0x4000000,
		NewTask = 0x10000000,
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";

		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(Context packageContext, Type type) { Component = type; }

		/// <summary>The activity class the intent names, or null when another app is to handle it.</summary>
		public Type Component { get; set; }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

		public Intent SetAction(string action) { Action = action; return this; }
		public Intent SetType(string type) { Type = type; return this; }
		public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
		public Intent PutExtra(string name, Android.OS.IParcelable value) { Extras[name] = value; return this; }
		public string GetStringExtra(string name) => Extras.TryGetValue(name, out var v) ? v as string : null;

		public static Intent CreateChooser(Intent target, string title)
		{
			var chooser = new Intent("android.intent.action.CHOOSER");
			chooser.Extras["android.intent.extra.INTENT"] = target;
			chooser.Extras["android.intent.extra.TITLE"] = title;
			return chooser;
		}

		public override string ToString() => $"Intent {Action} {Data} {Type} {Component?.Name}";
	}

	public class ClipData : Java.Lang.Object
	{
		internal string label, text;
		public static ClipData NewPlainText(string label, string text) => new ClipData { label = label, text = text };
	}

	public class ClipboardManager : Java.Lang.Object
	{
		public ClipData PrimaryClip { get; set; }
		public string Text => PrimaryClip?.text;
	}

	public class ContentValues : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public void Put(string key, string value) { values[key] = value; }
		public void Put(string key, int value) { values[key] = value; }
		public void Put(string key, long value) { values[key] = value; }
	}

	/// <summary>The device's content providers, kept in memory: tables named by the content URI's path.</summary>
	public class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver instance = new ContentResolver();
		/// <summary>
		/// Tables live only in memory and start with one calendar row, so inserted rows are lost
		/// when the process ends. Android's calendar provider keeps them in a database.
		/// </summary>
		readonly Dictionary<string, List<Dictionary<string, object>>> tables = new Dictionary<string, List<Dictionary<string, object>>>
		{
			// The device has one calendar account.
			["content://com.android.calendar/calendars"] = new List<Dictionary<string, object>>
			{
				new Dictionary<string, object> { ["_id"] = 1L, ["calendar_displayName"] = "Calendar", ["account_name"] = "device" }
			}
		};

		List<Dictionary<string, object>> Table(Android.Net.Uri uri)
		{
			var key = uri.ToString().TrimEnd('/');
			// In this stub, any URI, even one with an unknown authority, gets a new empty table.
			// On Android, a URI that no provider handles fails.
			if (!tables.TryGetValue(key, out var rows)) tables[key] = rows = new List<Dictionary<string, object>>();
			return rows;
		}

		public Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values)
		{
			lock (tables)
			{
				var rows = Table(uri);
				long id = rows.Count == 0 ? 1 : rows.Max(r => Convert.ToInt64(r["_id"])) + 1;
				var row = new Dictionary<string, object>(values.values) { ["_id"] = id };
				rows.Add(row);
				return Android.Net.Uri.Parse(uri.ToString().TrimEnd('/') + "/" + id);
			}
		}

		/// <summary>Selection: "col = ?" terms joined by AND, filled from the arguments in order.</summary>
		public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			lock (tables)
			{
				IEnumerable<Dictionary<string, object>> rows = Table(uri);
				if (!string.IsNullOrEmpty(selection))
				{
					// Only the column names of "col = ?" terms are read, and each one filters the
					// rows in turn. OR, literals and other operators are ignored, so "a = ? OR b =
					// ?" acts as AND. Values are compared as text, and sortOrder is ignored.
					// Android's providers evaluate the full SQL clause and its ordering.
					var columns = Regex.Matches(selection, @"(\w+)\s*=\s*\?").Select(m => m.Groups[1].Value).ToList();
					for (int i = 0; i < columns.Count; i++)
					{
						string column = columns[i], arg = selectionArgs[i];
						rows = rows.Where(r => r.TryGetValue(column, out var v) && Convert.ToString(v) == arg);
					}
				}
				return new Android.Database.Cursor(projection, rows.ToList());
			}
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

	public enum ScreenOrientation { Portrait = 1 }

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
	}

	public class PackageManager : Java.Lang.Object
	{
		/// <summary>The launcher intent names the app's activity marked MainLauncher.</summary>
		public virtual Intent GetLaunchIntentForPackage(string packageName)
		{
			if (packageName != AndroidDevice.Package) return null;
			var launcher = AndroidDevice.AppTypes().FirstOrDefault(t => !t.IsAbstract && typeof(Activity).IsAssignableFrom(t)
				&& t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			if (launcher == null) return null;
			return new Intent("android.intent.action.MAIN") { Component = launcher, Flags = ActivityFlags.NewTask };
		}

		public virtual PackageInfo GetPackageInfo(string packageName, int flags)
		{
			// An unknown package throws a plain Exception, not Android's
			// PackageManager.NameNotFoundException, so a catch of that type does not match.
			if (packageName != AndroidDevice.Package) throw new Exception("NameNotFoundException: " + packageName);
			return new PackageInfo { PackageName = packageName, VersionName = AndroidDevice.Version };
		}
	}
}

namespace Android.Content.Res
{
	public class AssetManager : Java.Lang.Object { }

	public class Resources : Java.Lang.Object
	{
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
	}
}

namespace Android.Database
{
	public interface ICursor : IJavaObject
	{
		int Count { get; }
		bool MoveToPosition(int position);
		int GetColumnIndex(string columnName);
		int GetInt(int columnIndex);
	}

	class Cursor : Java.Lang.Object, ICursor
	{
		readonly string[] columns;
		readonly List<Dictionary<string, object>> rows;
		int position = -1;

		public Cursor(string[] projection, List<Dictionary<string, object>> rows)
		{
			this.rows = rows;
			columns = projection ?? rows.SelectMany(r => r.Keys).Distinct().ToArray();
		}

		public int Count => rows.Count;
		public bool MoveToPosition(int position) { this.position = position; return position >= 0 && position < rows.Count; }
		public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
		public int GetInt(int columnIndex) => rows[position].TryGetValue(columns[columnIndex], out var v) ? Convert.ToInt32(v) : 0;
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly System.Uri uri;
		readonly string text;
		Uri(string text) { this.text = text; System.Uri.TryCreate(text, UriKind.Absolute, out uri); }

		public static Uri Parse(string uriString) => new Uri(uriString);
		public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(System.IO.Path.GetFullPath(file.Path)).AbsoluteUri);
		/// <summary>
		/// Path and LastPathSegment are null for text that is not an absolute URI, whereas
		/// Android's Uri also gives them for relative URIs.
		/// </summary>
		public string Path => uri?.AbsolutePath;
		public string LastPathSegment => uri?.Segments.LastOrDefault()?.TrimEnd('/');
		public override string ToString() => text;
	}
}

namespace Android.OS
{
	public interface IParcelable : IJavaObject { }

	public interface IBinder : IJavaObject { }

	public class Bundle : Java.Lang.Object { }

	public enum BuildVersionCodes { N = 24, Tiramisu = 33 }

	public static class Build
	{
		/// <summary>The serial number apps may read: "unknown" since Android 8, as on a real device.</summary>
		public static string Serial { get; set; } = "unknown";

		public static class VERSION
		{
			/// <summary>The device's API level (settable by the driver of a run).</summary>
			public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
		}
	}

	public static class Environment
	{
		public static string DirectoryPictures => "Pictures";
		public static string ExternalStorageState => "mounted";
	}
}

namespace Android.App
{
	using Android.OS;

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public bool Persistent { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }
		public string[] Actions { get; }
	}

	public class Application : Context
	{
		readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

		// Creating the Application is the app's process starting: its home is its files dir, as on the device.
		public Application() { Start(); }
		public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Start(); }

		void Start()
		{
			current = this;
			AndroidDevice.Activities.Clear();
			var files = Path.Combine(AndroidDevice.DataDir, "files");
			Directory.CreateDirectory(Path.Combine(files, "Documents"));
			System.Environment.SetEnvironmentVariable("HOME", files);
		}

		static Application current;
		public static Context Context => current;

		public virtual void OnCreate() { }
		public virtual void OnTerminate() { }

		public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) { lock (callbacks) callbacks.Add(callback); }
		public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) { lock (callbacks) callbacks.Remove(callback); }

		internal static void Dispatch(Action<IActivityLifecycleCallbacks> call)
		{
			if (current == null) return;
			IActivityLifecycleCallbacks[] list;
			lock (current.callbacks) list = current.callbacks.ToArray();
			foreach (var c in list) call(c);
		}

		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated(Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed(Activity activity);
			void OnActivityPaused(Activity activity);
			void OnActivityResumed(Activity activity);
			void OnActivitySaveInstanceState(Activity activity, Bundle outState);
			void OnActivityStarted(Activity activity);
			void OnActivityStopped(Activity activity);
		}
	}

	public class Activity : Context
	{
		internal int state;   // 0 created or stopped, 1 started, 2 resumed
		internal bool finishing, menuCreated, stopped;

		public Intent Intent { get; set; }
		public Android.Views.Window Window { get; } = new Android.Views.Window();
		public Android.Views.View CurrentFocus => null;

		// The base calls tell the Application's lifecycle callbacks, as Android's do.
		protected virtual void OnCreate(Bundle savedInstanceState) => Application.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
		protected virtual void OnRestart() { }
		protected virtual void OnStart() => Application.Dispatch(c => c.OnActivityStarted(this));
		protected virtual void OnResume() => Application.Dispatch(c => c.OnActivityResumed(this));
		protected virtual void OnPause() => Application.Dispatch(c => c.OnActivityPaused(this));
		protected virtual void OnStop() => Application.Dispatch(c => c.OnActivityStopped(this));
		protected virtual void OnDestroy() => Application.Dispatch(c => c.OnActivityDestroyed(this));
		public virtual bool OnCreateOptionsMenu(Android.Views.IMenu menu) => true;

		internal void CallOnCreate() => OnCreate(null);
		internal void CallOnStart() { if (stopped) OnRestart(); OnStart(); }
		internal void CallOnResume() => OnResume();
		internal void CallOnPause() => OnPause();
		internal void CallOnStop() { stopped = true; OnStop(); }
		internal void CallOnDestroy() => OnDestroy();

		public virtual void Finish()
		{
			finishing = true;
			AndroidDevice.Post(() => AndroidDevice.Destroy(this));
		}

		// The caller is the main thread.
		public void RunOnUiThread(Action action) => action();

		// No layout is inflated on this device, so no view has an id to be found.
		public T FindViewById<T>(int id) where T : Android.Views.View => null;
	}

	public class Service : Context
	{
		public Service() { }
		public Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public enum NotificationImportance { High = 4 }

	public enum NotificationVisibility { Private = 0 }

	[Flags]
	public enum PendingIntentFlags { UpdateCurrent = 0x8000000, Mutable = 0x2000000 }

	public class PendingIntent : Java.Lang.Object
	{
		Context context;
		public Intent Intent { get; private set; }
		public int RequestCode { get; private set; }

		/// <summary>
		/// In this stub, flags are ignored and every call returns a new object. Android looks for a
		/// matching pending intent and applies flags such as UpdateCurrent to it.
		/// </summary>
		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
			new PendingIntent { context = context, Intent = intent, RequestCode = requestCode };

		/// <summary>What tapping the notification does: starts the activity.</summary>
		public void Send() => context.StartActivity(Intent);
	}

	public class Notification : Java.Lang.Object
	{
		public int Id { get; internal set; }
		public string ChannelId { get; internal set; }
		public string Title { get; internal set; }
		public string Text { get; internal set; }
		public string BigText { get; internal set; }
		public string Ticker { get; internal set; }
		public int SmallIcon { get; internal set; }
		public int Number { get; internal set; }
		public long When { get; internal set; }
		public bool AutoCancel { get; internal set; }
		public Android.Net.Uri Sound { get; internal set; }
		public PendingIntent ContentIntent { get; internal set; }

		public abstract class Style : Java.Lang.Object { internal string bigText; }

		public class BigTextStyle : Style
		{
			public BigTextStyle BigText(string cs) { bigText = cs; return this; }
		}

		public class Builder : Java.Lang.Object
		{
			readonly Notification n = new Notification();
			public Builder(Context context, string channelId) { n.ChannelId = channelId; }
			public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
			public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
			public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
			public Builder SetContentText(string text) { n.Text = text; return this; }
			public Builder SetContentTitle(string title) { n.Title = title; return this; }
			public Builder SetNumber(int number) { n.Number = number; return this; }
			public Builder SetSmallIcon(int icon) { n.SmallIcon = icon; return this; }
			public Builder SetStyle(Style style) { n.BigText = style?.bigText; return this; }
			public Builder SetWhen(long when) { n.When = when; return this; }
			public Notification Build() => (Notification)n.MemberwiseClone();
		}
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public int LightColor { get; set; }
		public NotificationVisibility LockscreenVisibility { get; set; }
		public bool ShowBadge { get; private set; }
		public void SetShowBadge(bool showBadge) { ShowBadge = showBadge; }
	}

	/// <summary>Posted notifications are kept in <see cref="AndroidDevice.Notifications"/>; a new one with the same id replaces the old.</summary>
	public class NotificationManager : Java.Lang.Object
	{
		public readonly Dictionary<string, NotificationChannel> Channels = new Dictionary<string, NotificationChannel>();

		/// <summary>
		/// A channel with an existing id is replaced outright, importance included. Android keeps
		/// an existing channel's importance and updates only a few fields.
		/// </summary>
		public void CreateNotificationChannel(NotificationChannel channel) { lock (Channels) Channels[channel.Id] = channel; }

		public void Notify(int id, Notification notification)
		{
			// This stub posts the notification even if its channel was never created. Android 8
			// and later drop a notification whose channel does not exist.
			notification.Id = id;
			lock (AndroidDevice.Notifications)
			{
				AndroidDevice.Notifications.RemoveAll(n => n.Id == id);
				AndroidDevice.Notifications.Add(notification);
			}
			AndroidDevice.Show($"[notification] {notification.Title}: {notification.Text}");
		}

		public void Cancel(int id) { lock (AndroidDevice.Notifications) AndroidDevice.Notifications.RemoveAll(n => n.Id == id); }
	}
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string ReadMediaAudio = "android.permission.READ_MEDIA_AUDIO";
			public const string ReadMediaImages = "android.permission.READ_MEDIA_IMAGES";
			public const string ReadMediaVideo = "android.permission.READ_MEDIA_VIDEO";
		}
	}
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 2f;
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

	/// <summary>Logcat: written to standard error.</summary>
	public static class Log
	{
		/// <summary>
		/// Returns 0, where Android returns the number of bytes written.
		/// </summary>
		public static int Info(string tag, string msg)
		{
			Console.Error.WriteLine($"I/{tag}: {msg}");
			return 0;
		}
	}
}

namespace Android.Preferences
{
	public interface ISharedPreferences : IJavaObject { }

	public static class PreferenceManager
	{
		class SharedPreferences : Java.Lang.Object, ISharedPreferences { }
		static readonly ISharedPreferences preferences = new SharedPreferences();
		public static ISharedPreferences GetDefaultSharedPreferences(Context context) => preferences;
	}
}

namespace Android.Media
{
	public enum RingtoneType { Notification = 2 }

	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
	}
}

namespace Android.Provider
{
	public enum RemindersMethod { Alert = 1 }

	public static class CalendarContract
	{
		public static class Calendars
		{
			public static Android.Net.Uri ContentUri => Android.Net.Uri.Parse("content://com.android.calendar/calendars");
			public static class InterfaceConsts
			{
				public const string Id = "_id";
				public const string CalendarDisplayName = "calendar_displayName";
				public const string AccountName = "account_name";
			}
		}

		public static class Events
		{
			public static Android.Net.Uri ContentUri => Android.Net.Uri.Parse("content://com.android.calendar/events");
			public static class InterfaceConsts
			{
				public const string Id = "_id";
				public const string CalendarId = "calendar_id";
				public const string Title = "title";
				public const string Description = "description";
				public const string Dtstart = "dtstart";
				public const string Dtend = "dtend";
				public const string EventTimezone = "eventTimezone";
				public const string EventEndTimezone = "eventEndTimezone";
			}
		}

		public static class Instances
		{
			public const string EventId = "event_id";
			public const string Begin = "begin";
		}

		public static class Reminders
		{
			public static Android.Net.Uri ContentUri => Android.Net.Uri.Parse("content://com.android.calendar/reminders");
			public static class InterfaceConsts
			{
				public const string EventId = "event_id";
				public const string Method = "method";
				public const string Minutes = "minutes";
			}
		}
	}
}

namespace Android.Webkit
{
	public class MimeTypeMap : Java.Lang.Object
	{
		static readonly Dictionary<string, string> types = new Dictionary<string, string>
		{
			["txt"] = "text/plain", ["html"] = "text/html", ["pdf"] = "application/pdf", ["zip"] = "application/zip",
			["png"] = "image/png", ["jpg"] = "image/jpeg", ["jpeg"] = "image/jpeg", ["gif"] = "image/gif",
			["doc"] = "application/msword", ["xls"] = "application/vnd.ms-excel", ["mp4"] = "video/mp4", ["mp3"] = "audio/mpeg",
		};

		public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

		public static string GetFileExtensionFromUrl(string url)
		{
			var path = url?.Split('?', '#')[0] ?? "";
			var name = path.Substring(path.LastIndexOf('/') + 1);
			int dot = name.LastIndexOf('.');
			return dot >= 0 && Regex.IsMatch(name, @"^[a-zA-Z_0-9.\-()%]+$") ? name.Substring(dot + 1) : "";
		}

		/// <summary>
		/// Only the twelve listed extensions are known, and any other extension gives null; Android
		/// maps many more.
		/// </summary>
		public string GetMimeTypeFromExtension(string extension) =>
			extension != null && types.TryGetValue(extension.ToLowerInvariant(), out var t) ? t : null;
	}
}

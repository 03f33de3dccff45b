// Stand-in for Xamarin.Essentials: the cross-platform members the code calls (permissions, device info, launcher, location, file picker) on a plain Android device whose state a test or a run sets.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
	public enum PermissionStatus { Unknown, Denied, Disabled, Granted, Restricted }

	public class PermissionException : UnauthorizedAccessException
	{
		public PermissionException(string message) : base(message) { }
	}

	public class FeatureNotEnabledException : InvalidOperationException
	{
		public FeatureNotEnabledException() { }
		public FeatureNotEnabledException(string message) : base(message) { }
	}

	/// <summary>Permission checks against the device's grants (Granted, keyed by Android permission name);
	/// a request asks the user, whose answer is UserAnswer (by default the user allows).</summary>
	public static class Permissions
	{
		public static readonly ConcurrentDictionary<string, bool> Granted = new ConcurrentDictionary<string, bool>();
		public static Func<string, bool> UserAnswer { get; set; } = androidPermission => true;

		public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() => new TPermission().CheckStatusAsync();
		public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() => new TPermission().RequestAsync();

		public abstract class BasePermission
		{
			public abstract Task<PermissionStatus> CheckStatusAsync();
			public abstract Task<PermissionStatus> RequestAsync();
		}

		public class BasePlatformPermission : BasePermission
		{
			public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions => new (string, bool)[0];

			/// <summary>
			/// Grants come only from the Granted dictionary here, and no check is made that the
			/// permission is declared in the Android manifest. Xamarin.Essentials makes that check
			/// and throws PermissionException when the permission is not declared.
			/// </summary>
			public override Task<PermissionStatus> CheckStatusAsync()
				=> Task.FromResult(RequiredPermissions.Where(p => p.isRuntime).All(p => Granted.TryGetValue(p.androidPermission, out var g) && g) ? PermissionStatus.Granted : PermissionStatus.Denied);

			public override async Task<PermissionStatus> RequestAsync()
			{
				foreach (var p in RequiredPermissions.Where(p => p.isRuntime))
					if (!Granted.TryGetValue(p.androidPermission, out var g) || !g) Granted[p.androidPermission] = UserAnswer(p.androidPermission);
				return await CheckStatusAsync();
			}
		}

		public class StorageRead : BasePlatformPermission
		{
			public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { ("android.permission.READ_EXTERNAL_STORAGE", true) };
		}

		public class LocationWhenInUse : BasePlatformPermission
		{
			public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
				new[] { ("android.permission.ACCESS_COARSE_LOCATION", true), ("android.permission.ACCESS_FINE_LOCATION", true) };
		}

		public class Camera : BasePlatformPermission
		{
			public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { ("android.permission.CAMERA", true) };
		}

		public class CalendarWrite : BasePlatformPermission
		{
			public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
				new[] { ("android.permission.READ_CALENDAR", true), ("android.permission.WRITE_CALENDAR", true) };
		}
	}

	public readonly struct DevicePlatform : IEquatable<DevicePlatform>
	{
		readonly string _name;
		DevicePlatform(string name) { _name = name; }
		public static DevicePlatform Android { get; } = new DevicePlatform("Android");
		public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");
		public bool Equals(DevicePlatform other) => string.Equals(_name, other._name, StringComparison.Ordinal);
		public override bool Equals(object obj) => obj is DevicePlatform p && Equals(p);
		public override int GetHashCode() => _name?.GetHashCode() ?? 0;
		public override string ToString() => _name ?? string.Empty;
		public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
		public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
	}

	public static class DeviceInfo
	{
		/// <summary>
		/// Always Android in this stub, whereas Xamarin.Essentials reports the platform the app
		/// actually runs on.
		/// </summary>
		public static DevicePlatform Platform => DevicePlatform.Android;
	}

	/// <summary>Opening a URI hands it to the device's browser/apps: each one is kept, in order, in Opened.</summary>
	public static class Launcher
	{
		public static readonly ConcurrentQueue<Uri> Opened = new ConcurrentQueue<Uri>();
		public static Task OpenAsync(Uri uri)
		{
			if (uri == null) throw new ArgumentNullException(nameof(uri));
			Opened.Enqueue(uri);
			return Task.CompletedTask;
		}
	}

	public class Location
	{
		public Location() { }
		public Location(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public double? Altitude { get; set; }
		public double? Accuracy { get; set; }
		public double? VerticalAccuracy { get; set; }
		public double? Speed { get; set; }
		public bool IsFromMockProvider { get; set; }
	}

	/// <summary>The device's position: Current (null = no fix yet), IsEnabled (location services on); needs the location permission.</summary>
	public static class Geolocation
	{
		public static Location Current { get; set; }
		public static bool IsEnabled { get; set; } = true;

		public static async Task<Location> GetLocationAsync()
		{
			// Only the current status is checked here, so the user is never asked;
			// Xamarin.Essentials requests the permission first and throws only when it is still
			// not granted afterwards.
			if (await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>() != PermissionStatus.Granted)
				throw new PermissionException("LocationWhenInUse permission was not granted: Denied");
			if (!IsEnabled) throw new FeatureNotEnabledException("Location services are not enabled on device.");
			return Current;
		}
	}

	public class PickOptions
	{
		public string PickerTitle { get; set; }
	}

	public abstract class FileBase
	{
		protected FileBase(string fullPath) { FullPath = fullPath ?? throw new ArgumentNullException(nameof(fullPath)); FileName = Path.GetFileName(fullPath); }
		public string FullPath { get; }
		public string FileName { get; set; }
		public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
	}

	public class FileResult : FileBase
	{
		public FileResult(string fullPath) : base(fullPath) { }
	}

	/// <summary>The user picks the next path queued in ToPick; an empty queue means the user cancelled (null).</summary>
	public static class FilePicker
	{
		public static readonly ConcurrentQueue<string> ToPick = new ConcurrentQueue<string>();
		public static Task<FileResult> PickAsync(PickOptions options = null)
			=> Task.FromResult(ToPick.TryDequeue(out var path) ? new FileResult(path) : null);
	}
}

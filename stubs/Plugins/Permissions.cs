// Stand-in for Plugin.Permissions: the one call the app makes, opening the app's settings screen on the device.
using System.Threading;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
	public interface IPermissions
	{
		bool OpenAppSettings();
	}
}

namespace Plugin.Permissions
{
	public static class CrossPermissions
	{
		public static IPermissions Current { get; } = new PermissionsImplementation();
	}

	public class PermissionsImplementation : IPermissions
	{
		int opened;

		/// <summary>How many times the app's settings screen was opened.</summary>
		public int AppSettingsOpened => opened;

		public bool OpenAppSettings()
		{
			Interlocked.Increment(ref opened);
			return true;
		}
	}
}

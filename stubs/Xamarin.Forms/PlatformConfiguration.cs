// Stand-in for Xamarin.Forms: the iOS-specific DatePicker.UpdateMode attached property the code sets (no effect on Android).
namespace Xamarin.Forms.PlatformConfiguration.iOSSpecific
{
	public enum UpdateMode { Immediately, WhenFinished }

	public static class DatePicker
	{
		public static readonly BindableProperty UpdateModeProperty = BindableProperty.CreateAttached("UpdateMode", typeof(UpdateMode), typeof(DatePicker), UpdateMode.Immediately);
		public static UpdateMode GetUpdateMode(BindableObject element) => (UpdateMode)element.GetValue(UpdateModeProperty);
		public static void SetUpdateMode(BindableObject element, UpdateMode value) => element.SetValue(UpdateModeProperty, value);
	}
}

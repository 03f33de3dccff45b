/*
 * CornerRadiusNegociacaoStepValue yields 15 on iOS and 100 on other platforms.
 */
namespace SyviRia.Dalberio.Helpers
{
    public static class EduLayoutUtils
    {
        public static decimal CornerRadiusNegociacaoStepValue => Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS ? 15 : 100;
    }
}

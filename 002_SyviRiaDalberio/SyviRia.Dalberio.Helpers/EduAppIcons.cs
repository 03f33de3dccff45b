/*
 * Gives the app icon file name for the running platform: "Icon.png" on iOS, lower-case "icon.png"
 * on Android and every other platform.
 */
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers
{
    public class EduAppIcons
    {
        public static string Icon
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case "iOS":
                        return "Icon.png";
                    case "Android":
                        return "icon.png";
                    default:
                        return "icon.png";
                }
            }
        }
    }
}

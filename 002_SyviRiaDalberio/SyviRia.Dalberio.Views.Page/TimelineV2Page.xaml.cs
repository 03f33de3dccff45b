using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Xamarin.Essentials;
using SyviRia.Lib.Xamarin.Common;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class TimelineV2Page : BaseContentView, ITimelineV2Page
    {
    }
}

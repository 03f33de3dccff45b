using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Manager;
using SyviRia.Lib.Xamarin.Service.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Plugin.Permissions.Abstractions;
using SyviRia.Lib.Xamarin.Model.Constant;
using Plugin.Permissions;
using Xamarin.Essentials;
using SyviRia.Dalberio.Common.Extensions;
using Plugin.Settings.Abstractions;
using Plugin.Settings;
using SyviRia.Lib.Xamarin.Common.Service.Interface;
using SyviRia.Dalberio.Common.Service.Interface;
using SyviRia.Lib.Xamarin.Common;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class TimelineV2Page : BaseContentView, ITimelineV2Page
    {
    }
}

namespace SyviRia.Dalberio.Views.Page
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using SyviRia.Lib.Common;
    using SyviRia.Lib.Common.Model.Profile;
    using SyviRia.Lib.Common.Signature.V2;
    using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
    using SyviRia.Lib.Xamarin.Forms.Extension;
    using SyviRia.Lib.Xamarin.Forms.Cross;
    using SyviRia.Lib.Xamarin.Forms.Extension.ContentView;
    using SyviRia.Lib.Xamarin.Resource.Constant;
    using SyviRia.Dalberio.Common.Localization;
    using SyviRia.Dalberio.Data.Repository.Model;
    using SyviRia.Dalberio.Model.Core;
    using SyviRia.Dalberio.Model.MonitorMiSD.Core;
    using SyviRia.Dalberio.Resources.Constant;
    using SyviRia.Dalberio.Service.MonitorMiSD.ChildProfile;
    using SyviRia.Dalberio.Views.Page.Interface;
    using SyviRia.Lib.Xamarin.Cross;
    using SyviRia.Dalberio.Common.Model;
    using SyviRia.Dalberio.Data.Repository.Cache.DynamicData;
    using SyviRia.Dalberio.Data.Repository.Cache.StaticData;
    using SyviRia.Dalberio.Data.Repository.Model.MonitorMiSDTmp.ChildProfile;
    using SyviRia.Dalberio.Model.MonitorMiSD.Component;
    using SyviRia.Dalberio.Model.MonitorMiSD.Layout;
    using SyviRia.Lib.Xamarin.Forms.Extension.View;
    using SyviRia.Lib.Xamarin.Resource.Style;

    using RectangleGeometry = Xamarin.Forms.RectangleGeometry;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimelineFiltroV2Page : ContentPage, ITimelineFiltroV2Page, IRMSPage
    {
        
    }
}

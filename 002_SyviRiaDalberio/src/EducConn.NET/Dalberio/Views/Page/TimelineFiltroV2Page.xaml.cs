using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class TimelineFiltroV2Page : ContentPage, ITimelineFiltroV2Page, IRMSPage
    {
    }
}

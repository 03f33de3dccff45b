using SyviRia.Dalberio.Common.Model;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Control.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinanceiroPage : BaseContentView, IFinanceiroPage, IRMSPage
    {
    }
}

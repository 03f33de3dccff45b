using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinanceiroPage : BaseContentView, IFinanceiroPage
    {
    }
}

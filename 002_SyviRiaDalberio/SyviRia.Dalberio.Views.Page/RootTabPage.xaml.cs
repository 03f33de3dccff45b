using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class RootTabPage : KeyboardOverlapPage
    {
    }
}

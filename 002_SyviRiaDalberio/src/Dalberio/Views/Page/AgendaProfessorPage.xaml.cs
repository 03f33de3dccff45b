using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SyviRia.Lib.Xamarin.Forms;
using SyviRia.Lib.Xamarin.Forms.Base;
using SyviRia.Lib.Xamarin.Forms.Base.Page;

using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Base;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Common.Resource;
using SyviRia.Dalberio.Common.Resource;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaProfessorPage : KeyboardOverlapPage, IAgendaProfessorPage
    {
        public AgendaProfessorPage()
        {
            InitializeComponent();
        }
    }
}

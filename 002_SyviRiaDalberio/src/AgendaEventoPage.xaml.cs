using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SyviRia.Dalberio.Common.Application.SharedProperty;
using SyviRia.Dalberio.Common.Constants;
using SyviRia.Dalberio.Common.ResourceHelper;
using SyviRia.Dalberio.Common.Localize;
using SyviRia.Dalberio.Model;
using SyviRia.Lib.Xamarin.Common.HelpersFunctions;
using SyviRia.Lib.Xamarin.Forms.Common.Message;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AgendaEventoPage : Xamarin.Forms.ContentView, Interface.IAgendaEventoPage, Lib.Xamarin.Forms.Cross.Interface.IRMSPage
    {
    }
}

using RM.Lib.Common.Service;
using SyviRia.Lib.Xamarin.Common.Plugins;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Common;
using Plugin.Settings.Abstractions;
using PropertyChanged;
using SyviRia.Dalberio.Common.Localization;
using SyviRia.Lib.Common.Calculator;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarteirinhaDigitalPage : BaseContentView, ICarteirinhaDigitalPage
	{
		public CarteirinhaDigitalPage ()
		{
			InitializeComponent();
		}
	}
}

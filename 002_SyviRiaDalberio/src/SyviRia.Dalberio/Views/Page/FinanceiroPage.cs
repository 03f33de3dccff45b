/*
 * Declares a XAML-compiled partial view that exposes itself through the IFinanceiroPage and
 * IRMSPage interfaces and routes the IRMSPage binding context straight to its own.
 */
using SyviRia.Dalberio.Common.Constante;
using SyviRia.Dalberio.Common.Helper;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Component;
using SyviRia.Dalberio.Views.DataTemplate;
using SyviRia.Dalberio.Views.Modal;
using SyviRia.Dalberio.Views.Page.Base;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.Helper;
using SyviRia.Lib.Xamarin.Common.Utils;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Utils;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FinanceiroPage : BaseContentView, IFinanceiroPage, IRMSPage
	{
		/// <summary>
		/// This is an explicit implementation, so code holding an IRMSPage reads and writes the
		/// element's real BindingContext rather than a separate copy, and the bindings in this view
		/// see whatever is assigned.
		/// </summary>
		object IRMSPage.BindingContext { get { return this.BindingContext; } set { this.BindingContext = value; } }
	}
}

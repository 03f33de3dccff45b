/*
 * A view built from compiled XAML whose binding context can also be read and set through the
 * IRMSPage interface.
 */
namespace SyviRia.Dalberio.Views.Page {
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlCompilationAttribute (XamlCompilationOptions.Compile)]
	public partial class CompartilharAppPage : BaseContentView, SyviRia.Dalberio.Views.Page.Interface.ICompartilharAppPage, SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage {
		public CompartilharAppPage ()
		{
			this.InitializeComponent ();
		}

		/// <summary>
		/// Explicit implementation that forwards to the inherited BindingContext, so either route
		/// changes the same context and its bindings.
		/// </summary>
		object SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage.BindingContext {
			get { return base.BindingContext; }
			set { base.BindingContext = value; }
		}
	}
}

/*
 * Page whose constructor gives it a new TimelineFiltroV2ViewModel as binding context, which
 * SetBindingContext can replace later.
 */
using SyviRia.Dalberio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page {
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class TimelineFiltroV2Page: ContentPage, Interface.ITimelineFiltroV2Page {
		public TimelineFiltroV2Page () {
			// This is set before InitializeComponent, so the elements it creates inherit this view
			// model as their context.
			BindingContext = new TimelineFiltroV2ViewModel();
			InitializeComponent ();
		}

        public string GetTitle => Title;

        public void SetBindingContext(object viewModel)
        {
			BindingContext = viewModel;
        }
    }
}

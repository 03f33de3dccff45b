/*
 * A XAML-compiled view deriving from BaseContentView and exposed through ICarteirinhaDigitalPage;
 * its constructor only builds the markup.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Common;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarteirinhaDigitalPage : BaseContentView, ICarteirinhaDigitalPage
	{
		public CarteirinhaDigitalPage ()
		{
			// Builds the elements declared in the XAML; until this runs, the view has no content
			// and its named element fields are null.
			InitializeComponent();
		}
	}
}

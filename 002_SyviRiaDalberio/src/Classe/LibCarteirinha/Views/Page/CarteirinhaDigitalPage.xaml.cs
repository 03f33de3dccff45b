/*
 * A XAML-compiled content view that exposes its inherited binding context through the IRMSPage
 * interface.
 */
using SyviRia.Dalberio.Views.XF;
using SyviRia.Dalberio.Carteirinha.ViewModel;
using SyviRia.Dalberio.Carteirinha.ViewModel.Interface;
using SyviRia.Dalberio.CarteirinhaDigital.ViewModel.Item;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarteirinhaDigitalPage : BaseContentView, ICarteirinhaDigitalPage, IRMSPage
    {
        /// <summary>
        /// Both accessors forward to the inherited BindingContext, so a caller holding only an
        /// IRMSPage reads and replaces the same object that this view's Xamarin.Forms bindings
        /// resolve against.
        /// </summary>
        object IRMSPage.BindingContext { get => base.BindingContext; set => base.BindingContext = value; }
    }
}

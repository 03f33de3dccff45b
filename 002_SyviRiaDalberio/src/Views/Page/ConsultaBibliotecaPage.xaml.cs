using System.Resources;
using Xamarin.Forms;

using SyviRia.Dalberio.ViewModels.Interface;
using SyviRia.Dalberio.Views.Page.Interface;

using SyviRia.Lib.Xamarin.Data.DataObject.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Object;
using SyviRia.Lib.Xamarin.Forms.Interface;
using SyviRia.Lib.Xamarin.Forms.Object;
using SyviRia.Lib.Xamarin.Forms.Util;
using SyviRia.Lib.Xamarin.Forms.Xaml.Page;
using SyviRia.Lib.Xamarin.Forms.Xaml.UiCommon;
using SyviRia.Lib.Xamarin.Localization.Resources;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class ConsultaBibliotecaPage : BaseContentView, IConsultaBibliotecaPage, IRMSPage
    {
        #region IPageContent implementation 
        /// <summary>
        /// Explicit implementation: the property is reachable only through an IRMSPage reference,
        /// and both accessors forward to the inherited BindingContext. A value set through the
        /// interface is therefore the same object the page itself reads, and no second copy of the
        /// context is kept.
        /// </summary>
        object IRMSPage.BindingContext { get {return base.BindingContext;} set {base.BindingContext = value;} }
        #endregion IPageContent implementation 
    }
}

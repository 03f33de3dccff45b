/*
 * Partial code-behind for a XAML-compiled ContentView used through the IAgendaTimelinePage
 * interface; this part only forwards the page interface's binding context to the view's own
 * BindingContext.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.Model.Data;
using SyviRia.Dalberio.Data;
using SyviRia.Lib.Xamarin.Forms;
using SyviRia.Dalberio.Model.CollectionTable;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Dalberio.Cross;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Model.Data;
using SyviRia.Dalberio.Model.CollectionView;

using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Views.Cell;
using SyviRia.Dalberio.Views.Controls;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Getter;
using SyviRia.Lib.Common.Converters;
using SyviRia.Dalberio.Views.Page.Communication;
using SyviRia.Dalberio.Views.Page;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaTimelinePage : ContentView, IAgendaTimelinePage
    {
        /// <summary>
        /// Explicit implementation, so callers holding the IRMSPage interface read and set the same
        /// BindingContext that this view's Xamarin.Forms bindings use, with no separate copy kept.
        /// </summary>
        object SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage.BindingContext { get => this.BindingContext; set => this.BindingContext = value; }
    }
}

/*
 * Gives the partial FinanceiroPage view a private task-returning member, NovoPagamento, which
 * calls NaoImplementado synchronously and then returns a task that has already finished.
 */
using System.Threading.Tasks;
using SyviRia.Dalberio.Helper;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Lib.Common;
using SyviRia.Lib.Common.Extensions;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Common;
using SyviRia.Lib.Xamarin.Forms.Cross.CustomControls;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Service;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml; 
using Interfaces_FinanceiroPage = SyviRia.Dalberio.Views.Page.Interface.IFinanceiroPage;
using ViewModelTerminal = SyviRia.Dalberio.Model.Aplicativo.Terminal.ViewModel;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinanceiroPage : BaseContentView, Interfaces_FinanceiroPage, IRMSPage
    {
        /// <summary>
        /// Not marked async, so no state machine is built and awaiting callers resume at once.
        /// </summary>
        private Task NovoPagamento()
        {
            // Runs before the return, so any exception escapes NovoPagamento directly rather than
            // inside a faulted task.
            NaoImplementado();
            return Task.CompletedTask;
        }
    }
}

/*
 * Declares a write-only FiltroSelecionado, so callers can push a FiltroTimeline in but cannot read
 * it back through this contract.
 */
using SyviRia.Dalberio.Model.Model;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface ITimelineFiltroV2ViewModel : IRMSViewModelBase
    {
        FiltroTimeline FiltroSelecionado { set; }
    }
}

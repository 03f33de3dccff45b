/*
 * Exposes a settable List of ISearchItemViewModel, and each item refers back through its own
 * SearchViewModel property.
 */
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Collections.Generic;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface ISearchViewModel : IRMSViewModelBase
    {
        List<ISearchItemViewModel> SearchItems { get; set; }
    }
}

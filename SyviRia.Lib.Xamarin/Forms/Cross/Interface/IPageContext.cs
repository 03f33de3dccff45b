using System;
using System.Threading.Tasks;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Navegação e diálogos a partir de um view model: as páginas e os view models são resolvidos por interface.
    /// </summary>
    public interface IPageContext
    {
        /// <summary>A página associada ao view model.</summary>
        IRMSPage Page { get; }

        Task PushAsync<TPage, TViewModel>(Action<TViewModel> init = null);
        Task PushAsync(Type page, Type viewModel);
        Task PushModalAsync<TPage, TViewModel>(Action<TViewModel> init = null);
        Task PushModalAsync(Type page, Type viewModel);
        Task PopAsync();
        Task PopModalAsync();
        Task PopToRootAsync();
        Task DisplayAlert(string title, string message, string cancel);
        Task<bool> DisplayAlert(string title, string message, string accept, string cancel);
    }
}

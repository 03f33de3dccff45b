/*
 * A navigation service held by each view model. Each push resolves the page through Resolve rather
 * than GetService, so no view model is attached by name. It then resolves the view model, points
 * its PageContext at the new page, runs init, binds the two and pushes onto
 * Application.Current.MainPage. Pops and alerts also act on that MainPage, not on Page.
 */
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.Threading.Tasks;
using XF = global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Base
{
    /// <summary>
    /// Contexto de navegação de um view model: resolve a página e o view model por interface (ou tipo), aplica a
    /// inicialização ao view model, associa os dois e navega na pilha da página principal da aplicação.
    /// </summary>
    public class SOLRITRAPageContext : IPageContext
    {
        public SOLRITRAPageContext(IRMSPage page)
        {
            Page = page;
        }

        public IRMSPage Page { get; }

        /// <summary>
        /// MainPage is read on every use, so if the application replaces MainPage later, the new
        /// one is used.
        /// </summary>
        private static XF.Page MainPage => XF.Application.Current.MainPage;

        public Task PushAsync<TPage, TViewModel>(Action<TViewModel> init = null)
        {
            // The typed init is wrapped so Push can call it with an object; a null init becomes a
            // no-op.
            return Push(typeof(TPage), typeof(TViewModel), vm => init?.Invoke((TViewModel)vm), false);
        }

        public Task PushAsync(Type page, Type viewModel)
        {
            return Push(page, viewModel, null, false);
        }

        public Task PushModalAsync<TPage, TViewModel>(Action<TViewModel> init = null)
        {
            return Push(typeof(TPage), typeof(TViewModel), vm => init?.Invoke((TViewModel)vm), true);
        }

        public Task PushModalAsync(Type page, Type viewModel)
        {
            return Push(page, viewModel, null, true);
        }

        public Task PopAsync()
        {
            return MainPage.Navigation.PopAsync();
        }

        public Task PopModalAsync()
        {
            return MainPage.Navigation.PopModalAsync();
        }

        public Task PopToRootAsync()
        {
            return MainPage.Navigation.PopToRootAsync();
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return MainPage.DisplayAlert(title, message, cancel);
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            return MainPage.DisplayAlert(title, message, accept, cancel);
        }

        private static async Task Push(Type pageType, Type viewModelType, Action<object> init, bool modal)
        {
            // An unregistered page interface makes Resolve return null, and a resolved object that
            // is not an IRMSPage also fails the cast; both throw with the type name.
            var page = SOLRITRADependencyResolver.Container.Resolve(pageType) as IRMSPage
                ?? throw new InvalidOperationException("Página não registrada: " + pageType.FullName);

            // The non-generic overloads can pass a null viewModelType, and an unregistered view
            // model interface resolves to null; either way the page is pushed without a binding.
            object viewModel = viewModelType == null ? null : SOLRITRADependencyResolver.Container.Resolve(viewModelType);
            if (viewModel != null)
            {
                // A inicialização já enxerga a página nova (ex.: MessageViewModel.MsgIndividual redesenha a barra da página).
                if (viewModel is SOLRITRAViewModelBase baseViewModel)
                    baseViewModel.PageContext = new SOLRITRAPageContext(page);
                // init runs before Bind, so the values it sets are already in place when
                // BindingContext is assigned; Bind then sets a fresh PageContext and calls
                // BeforeBinding.
                init?.Invoke(viewModel);
                SOLRITRAPageBinder.Bind(page, viewModel);
            }

            // An IRMSPage that is not a Page is wrapped in a ContentPage; if it is not a View
            // either, the cast throws InvalidCastException.
            XF.Page xfPage = page as XF.Page ?? new XF.ContentPage { Content = (XF.View)page };

            if (modal)
                await MainPage.Navigation.PushModalAsync(xfPage);
            else
                await MainPage.Navigation.PushAsync(xfPage);
        }
    }
}

/*
 * Attaches a view model to a page, setting up a base view model's navigation context and its
 * before and after hooks around the BindingContext assignment.
 * SOLRITRADependencyContainer.GetService and SOLRITRAPageContext.Push both use it.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Base
{
    /// <summary>
    /// Associação página ↔ view model.
    /// </summary>
    internal static class SOLRITRAPageBinder
    {
        internal static void Bind(IRMSPage page, object viewModel)
        {
            var baseViewModel = viewModel as SOLRITRAViewModelBase;
            if (baseViewModel != null)
            {
                // PageContext is set and BeforeBinding runs before BindingContext is assigned, so
                // bindings see the prepared state; AfterBinding runs afterwards.
                baseViewModel.PageContext = new SOLRITRAPageContext(page);
                baseViewModel.BeforeBinding();
            }

            page.BindingContext = viewModel;
            baseViewModel?.AfterBinding();
        }

        /// <summary>
        /// Uma página (Page) ainda sem BindingContext recebe o view model dado.
        /// </summary>
        internal static void BindIfUnbound(object page, Func<object> viewModel)
        {
            // An existing BindingContext is never replaced, and the factory runs only when a bind
            // will happen, so already bound pages cost no resolve.
            if (page is global::Xamarin.Forms.Page xfPage && page is IRMSPage rmsPage && xfPage.BindingContext == null)
            {
                object vm = viewModel();
                if (vm != null)
                    Bind(rmsPage, vm);
            }
        }
    }
}

/*
 * Picks the page template for each tab's view model. The constructor builds one template per tab,
 * and each template resolves its page interface from the container. OnSelectTemplate tests the
 * bound item against four view-model interfaces in a fixed order and returns the first match.
 */
using System.Diagnostics.CodeAnalysis;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.Views.RootPage
{
    [ExcludeFromCodeCoverage]
    public class RootTabPageDatatemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _academicoDatTemplate;
        private readonly DataTemplate _mensagensDataTemplate;
        private readonly DataTemplate _settingsDataTemplate;
        private readonly DataTemplate _financeiroDataTemplate;

        public RootTabPageDatatemplateSelector()
        {
            // Each template holds a factory, so the page instance is resolved when the template's
            // content is created, not when the selector is built.
            _academicoDatTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<IAcademicoCarouselPage>());
            _settingsDataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<ISettingsPage>());
            _mensagensDataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<IMsgPessoalPainelPage>());
            _financeiroDataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<IFinanceiroPage>());
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Checks run in order, so an item that implements several of these interfaces gets the
            // template of the first one that matches.
            if (item is IAcademicoViewModel)
                return _academicoDatTemplate;

            if (item is ISettingsViewModel)
                return _settingsDataTemplate;

            if (item is IMsgPessoalPainelViewModel)
                return _mensagensDataTemplate;

            if (item is IFinanceiroViewModel)
                return _financeiroDataTemplate;


            // A null item yields an empty name and an unmatched item yields its type name; in both
            // cases the method throws, with a translated message formatted with that name.
            var name = item?.GetType().ToString() ?? string.Empty;
            throw new System.NotImplementedException(string.Format(SOLRITRATranslator.Instance["SEduDataTemplateSelectorNaoImplementado"], name));
        }
    }
}

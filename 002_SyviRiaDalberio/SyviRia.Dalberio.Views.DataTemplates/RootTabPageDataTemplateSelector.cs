/*
 * Maps each root tab's view model to the page that displays it. The constructor creates one
 * DataTemplate per page type. Each template's factory resolves the page interface from
 * SOLRITRADependencyResolver's container whenever the template creates content, not when the
 * selector is built. OnSelectTemplate tests the item against ten view-model interfaces in a fixed
 * order and returns the matching template. Any other item raises an exception.
 */
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class RootTabPageDataTemplateSelector : DataTemplateSelector
    {

        private readonly DataTemplate _timelineV2DataTemplate;

        private readonly DataTemplate _academicoDatTemplate;
        private readonly DataTemplate _mensagensDataTemplate;
        private readonly DataTemplate _agendaDataTemplate;
        private readonly DataTemplate _bibliotecaDataTemplate;
        private readonly DataTemplate _settingsDataTemplate;
        private readonly DataTemplate _financeiroDataTemplate;
        private readonly DataTemplate _sobreTemplate;
        private readonly DataTemplate _checkinAulaTemplate;
        private readonly DataTemplate _carteirinhaDigitalDataTemplate;

        public RootTabPageDataTemplateSelector()
        {
            // These lambdas run only when the list or tab host instantiates the template, so each
            // page interface needs to be registered by then, not when this selector is
            // constructed.
            _timelineV2DataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<ITimelineV2Page>());
            _academicoDatTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<IAcademicoCarouselPage>());
            _settingsDataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<ISettingsPage>());
            _mensagensDataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<IMsgPessoalPainelPage>());
            _financeiroDataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<IFinanceiroPage>());
            _agendaDataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<IAgendaBasePage>());
            _bibliotecaDataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<IConsultaBibliotecaPage>());
            _checkinAulaTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<ICheckInAulaPage>());
            _carteirinhaDigitalDataTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<ICarteirinhaDigitalPage>());
            _sobreTemplate = new DataTemplate(() => SOLRITRADependencyResolver.Container.GetService<ICompartilharAppPage>());

          
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The checks run top to bottom and the first match wins. A view model implementing
            // both ITimelineV2ViewModel and ISettingsViewModel therefore gets the timeline page.
            if (item is ITimelineV2ViewModel)
                return _timelineV2DataTemplate;

            if (item is IAcademicoViewModel)
                return _academicoDatTemplate;

            if (item is ISettingsViewModel)
                return _settingsDataTemplate;

            if (item is IMsgPessoalPainelViewModel)
                return _mensagensDataTemplate;

            if (item is IFinanceiroViewModel)
                return _financeiroDataTemplate;

            if (item is IAgendaBaseViewModel)
                return _agendaDataTemplate;

            if (item is IConsultaBibliotecaViewModel)
                return _bibliotecaDataTemplate;

            if (item is ICheckInAulaViewModel)
                return _checkinAulaTemplate;

            if (item is ICarteirinhaDigitalViewModel)
                return _carteirinhaDigitalDataTemplate;

            // ICompartilharAppViewModel maps to _sobreTemplate, which resolves
            // ICompartilharAppPage.
            if (item is ICompartilharAppViewModel)
                return _sobreTemplate;

            // Supplies the argument for the localized error text: an empty string for a null item,
            // otherwise the item's full type name.
            string _componenteErro = item == null ? string.Empty : item.GetType().ToString();

            // Every tab view model must implement one of the ten interfaces above; anything else
            // stops template selection with NotImplementedException.
            throw new System.NotImplementedException(string.Format(SOLRITRATranslator.Instance["SEduDataTemplateSelectorNaoImplementado"], _componenteErro));

        }
    }
}

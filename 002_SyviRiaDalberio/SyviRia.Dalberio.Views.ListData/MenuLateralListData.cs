/*
 * Builds the side-menu entries as a list of items resolved from the dependency container. The
 * constructor reads the menu text color from the registered settings theme and passes it to Init.
 * Init adds the entries in a fixed order: academic, messages, settings, financial. Each add method
 * resolves a fresh item and fills in a translated title, an icon, the target page and view-model
 * interface types, and the color before appending it. Every step is virtual, so a subclass can
 * reorder, drop or change entries.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.ListData.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Localization;
using System.Collections.Generic;

namespace SyviRia.Dalberio.Views.ListData
{
    public class MenuLateralListData : List<IDalbeRioListItem>, IMenuLateralListData
    {
        public MenuLateralListData()
        {

            // Theme is read null-conditionally, so a missing theme gives a null color that is
            // handed to every item; the settings service itself is dereferenced directly.
            var textColor = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme?.MenuTextColor;

            // Init is virtual and runs from the constructor, so an override executes before the
            // subclass's own constructor body and cannot rely on anything that body sets.
            Init(textColor);
        }

       
        protected virtual void Init(string textColor)
        {
            // The order of these calls is the display order, because each add method appends to
            // the end of the list.
            this.AdicionaMenuAcademico(textColor);
            this.AdicionaMenuMensagens(textColor);
            this.AdicionaMenuConfiguracoes(textColor);
            this.AdicionaMenuFinanceiro(textColor);

        }

        protected virtual void AdicionaMenuConfiguracoes(string textColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();

            item.Title = SOLRITRATranslator.Instance["SEduLabelConfiguracoes"];
            item.IconSource = SOLRITRALabelIcons.Configuracoes;
            item.TargetType = typeof(ISettingsPage);
            item.TargetVMType = typeof(ISettingsViewModel);
            item.TextColor = textColor;
            this.Add(item);
        }

        protected virtual void AdicionaMenuMensagens(string textColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();

            item.Title = SOLRITRATranslator.Instance["SEduLabelMensagens"];
            item.IconSource = SOLRITRALabelIcons.Notificacao;
            item.TargetType = typeof(ITimelinePage);
            item.TargetVMType = typeof(ITimelineViewModel);
            item.TextColor = textColor;
            this.Add(item);
        }

        protected virtual void AdicionaMenuAcademico(string textColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();

            item.Title = SOLRITRATranslator.Instance["SEduLabelAcademico"];
            item.IconSource = SOLRITRALabelIcons.Academico;
            item.TargetType = typeof(IAcademicoPage);
            item.TargetVMType = typeof(IAcademicoViewModel);
             // Of the four entries, only the academic one starts selected and marked as a modal
             // popup.
             item.IsSelected = true;
            item.IsModalPopup = true;
            item.TextColor = textColor;
            this.Add(item);

        }

        protected virtual void AdicionaMenuFinanceiro(string textColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();

            item.Title = SOLRITRATranslator.Instance["SEduLabelFinanceiro"];
            item.IconSource = SOLRITRALabelIcons.Financeiro;
            item.TargetType = typeof(IFinanceiroPage);
            item.TargetVMType = typeof(IFinanceiroViewModel);
            item.TextColor = textColor;
            this.Add(item);
        }
    }


}

/*
 * Builds the settings screen list: change password, privacy terms, about, and sign out, in that
 * order. Each entry is a container-resolved item with a translated title, target page and
 * view-model interface types, and the theme's primary text color. The constructor fetches the
 * color and calls Init. Init's steps are virtual, so a subclass can change which entries appear or
 * the order they appear in.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.ListData.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using System.Collections.Generic;
using SyviRia.Lib.Xamarin.Localization;

namespace SyviRia.Dalberio.Views.ListData
{
    public class SettingsListData : List<IDalbeRioListItem>, ISettingsListData
    {
        public SettingsListData()
        {
            var textColor = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme?.TextColorPrimary;
            Init(textColor);
        }
        protected virtual void Init(string exColor)
        {
            // The call order here is the display order, since each step appends its item to the
            // end of the list.
            this.AddTrocaSenha(exColor);
            this.AddTermosPrivacidade(exColor);
            this.AddABout(exColor);
            this.AddSair(exColor);
        }

        protected virtual void AddTermosPrivacidade(string exColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();
            item.Title = SOLRITRATranslator.Instance["SEduLabelTermosPrivacidade"];
            item.TargetType = typeof(IPrivacyPage);
            item.TargetVMType = typeof(IPrivacyViewModel);
            item.TextColor = exColor;
            // Non-modal entries set IsModalPopup to false explicitly rather than relying on
            // whatever the resolved item holds.
            item.IsModalPopup = false;
            this.Add(item);
        }

        protected virtual void AddTrocaSenha(string exColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();
            item.Title = SOLRITRATranslator.Instance["SEduCaptionSenhaTrocarSenha"];
            item.TargetType = typeof(IChangePasswordPage);
            item.TargetVMType = typeof(IChangePasswordViewModel);
            item.TextColor = exColor;
            item.IsModalPopup = false;
            this.Add(item);
        }

        /// <summary>
        /// Adds a non-modal entry that points to the personal data page and its view model, at
        /// whatever position it is called.
        /// </summary>
        protected virtual void AddMeusDados(string exColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();
            item.Title = SOLRITRATranslator.Instance["SEduLabelMeusDados"];
            item.TargetType = typeof(IMeusDadosPage);
            item.TargetVMType = typeof(IMeusDadosVIewModel);
            item.TextColor = exColor;
            item.IsModalPopup = false;
            this.Add(item);
        }

        protected virtual void AddABout(string exColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();
            item.Title = SOLRITRATranslator.Instance["SEduLabelSobre"];
            item.TargetType = typeof(IAboutPage);
            item.TargetVMType = typeof(IAboutViewModel);
            item.TextColor = exColor;
            item.IsModalPopup = false;
            this.Add(item);

        }

        /// <summary>
        /// Public, so callers can append another sign-out entry after construction. It is the only
        /// modal entry in this list and the only one given confirmation text, which is read from
        /// the translator under its own key.
        /// </summary>
        public virtual void AddSair(string exColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();
            item.Title = SOLRITRATranslator.Instance["SEduCaptionSair"];
            item.TargetType = typeof(ILoginPage);
            item.TargetVMType = typeof(ILogoutViewModel);
            item.TextColor = exColor;
            item.IsModalPopup = true;
            item.TextConfirmation = SOLRITRATranslator.Instance["SEduConfirmacaoSair"];
            this.Add(item);
        }
    }


}

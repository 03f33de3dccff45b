/*
 * Builds the two-entry personal data list: change password, then sign out. Each entry is an item
 * resolved from the container, with a translated title, target page and view-model types, and the
 * theme's primary text color. The constructor reads that color, which may be null, and Init adds
 * the entries in that order.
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
    public class MeusDadosListData : List<IDalbeRioListItem>, IMeusDadosListData

    {
        public MeusDadosListData()

        {
            var textColor = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme?.TextColorPrimary;
            Init(textColor);
        }
        protected virtual void Init(string exColor)
        {
            this.AddTrocaSenha(exColor);
            this.AddSair(exColor);
        }

        /// <summary>
        /// Unlike Init, this method is public, so callers can append another sign-out entry after
        /// construction. It is the only modal entry here, and unlike the settings list version it
        /// sets no confirmation text.
        /// </summary>
        public virtual void AddSair(string exColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();
            item.Title = SOLRITRATranslator.Instance["SEduCaptionSair"];
            item.TargetType = typeof(ILoginPage);
            item.TargetVMType = typeof(ILogoutViewModel);
            item.TextColor = exColor;
            item.IsModalPopup = true;
            this.Add(item);
        }

        public virtual void AddTrocaSenha(string exColor)
        {
            var item = SOLRITRADependencyResolver.Container.GetService<IDalbeRioListItem>();
            item.Title = SOLRITRATranslator.Instance["SEduCaptionSenhaTrocarSenha"];
            item.TargetType = typeof(IChangePasswordPage);
            item.TargetVMType = typeof(IChangePasswordViewModel);
            item.TextColor = exColor;
            item.IsModalPopup = false;
            this.Add(item);
        }
    }
}

/*
 * Base for view models shown as tab items. Navigation goes through the page context of the VM view
 * model resolved from the container. AlreadyBind becomes true after the first AfterBinding, so
 * code can tell that the tab has been bound.
 */
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Base;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;

namespace SyviRia.Dalberio.ViewModel.Base
{
    public abstract class BaseTabItemViewModel<VM> : BaseViewModel where VM : IRMSViewModelBase
    {
        private bool _alreadyBind;

        public abstract Type VMType { get; }

        /// <summary>
        /// Resolved again on each read, so it follows whatever VM instance the container returns at
        /// that moment.
        /// </summary>
        public override IPageContext PageContext
        {
            get { return SOLRITRADependencyResolver.Container.GetService<VM>().PageContext; }
        }

        public bool AlreadyBind
        {
            get
            {
                return _alreadyBind;
            }
            set
            {
                _alreadyBind = value;
            }
        }

        public override void BeforeBinding()
        {
            base.BeforeBinding();
        }

        public override void AfterBinding()
        {
            base.AfterBinding();
            // The base binding runs before the flag is set, so the flag is still false while
            // base.AfterBinding executes.
            AlreadyBind = true;
        }
    }
}

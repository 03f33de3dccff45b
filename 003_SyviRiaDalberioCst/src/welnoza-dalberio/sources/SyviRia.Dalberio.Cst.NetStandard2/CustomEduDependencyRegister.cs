/*
 * Overrides hooks of EduDependencyRegister to map IConfigDataAccess to CustomConfigDataAccess and
 * IDalbeRioSettings to CustomDalberioSettings through SOLRITRAInject, leaving view registration to
 * the base class.
 */
using global::SyviRia.Dalberio;
using global::SyviRia.Dalberio.Cst.Data;
using global::SyviRia.Dalberio.Data.Interface;
using global::SyviRia.Dalberio.Model;
using global::SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.Cst
{
    public class CustomEduDependencyRegister : EduDependencyRegister
    {
        public CustomEduDependencyRegister()
          : base()
        {

        }

        protected override void BuildDataAccessDependenciesEspecific()
        {
            // Registered with the Singleton lifetime, whereas the settings below use
            // SingleInstance.
            SOLRITRAInject<IConfigDataAccess, CustomConfigDataAccess>(CicloVidaEnum.Singleton);
        }

        protected override void BuildHelpersDependenciesEspecific()
        {
            SOLRITRAInject<IDalbeRioSettings, CustomDalberioSettings>(CicloVidaEnum.SingleInstance);
        }

        protected override void BuildViewDependencies()
        {
            // Only delegates to the base, so base view registrations run unchanged; dropping this
            // call would skip them.
            base.BuildViewDependencies();
        }

    }
}

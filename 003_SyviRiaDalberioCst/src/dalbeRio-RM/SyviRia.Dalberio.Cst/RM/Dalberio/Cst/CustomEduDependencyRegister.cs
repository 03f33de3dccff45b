/*
 * Extends the base dependency register so the config data access and settings interfaces are
 * registered against this project's custom classes, each with its own lifetime value, while view
 * registrations are left to the base.
 */
using SyviRia.Dalberio;
using SyviRia.Dalberio.Cst.Data;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Services;
using SyviRia.Dalberio.ViewModels;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.Cst
{
    public class CustomEduDependencyRegister : EduDependencyRegister
    {
        public CustomEduDependencyRegister()
        {
        }
        
        protected override void BuildDataAccessDependenciesEspecific()
        {
            SOLRITRAInject<IConfigDataAccess, CustomConfigDataAccess>(CicloVidaEnum.Singleton);
        }
        
        protected override void BuildHelpersDependenciesEspecific()
        {
            SOLRITRAInject<IDalbeRioSettings, CustomDalberioSettings>(CicloVidaEnum.Hybrid);
        }
        
        protected override void BuildViewDependencies()
        {
            // Calling the base keeps the inherited view registrations, since this override adds
            // none of its own.
            base.BuildViewDependencies();
        }
    }
}

using SyviRia.Dalberio.Cst.Data;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.Cst
{
    /// <summary>
    /// Registros de todas as dependências do aplicativo.
    /// </summary>
    /// <seealso cref="SyviRia.Dalberio.EduDependencyRegister" />
    public class CustomEduDependencyRegister : EduDependencyRegister
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomEduDependencyRegister"/> class.
        /// </summary>
        public CustomEduDependencyRegister() : base()
        {
        }

        /// <summary>
        /// Registra as dependências da existentes na implementacão
        /// customizada do DataAccess
        /// </summary>
        protected override void BuildDataAccessDependenciesEspecific()
        {
            // Binds IConfigDataAccess to CustomConfigDataAccess with CicloVidaEnum.Single.
            SOLRITRAInject<IConfigDataAccess, CustomConfigDataAccess>(CicloVidaEnum.Single);
        }

        /// <summary>
        /// Registra as dependências existentes na configuração Helpers
        /// do APP.
        /// </summary>
        protected override void BuildHelpersDependenciesEspecific()
        {
            // Binds IDalbeRioSettings to CustomDalberioSettings, whose overrides supply the menu
            // colors. Registered with CicloVidaEnum.New, unlike the Single used for the config
            // data access.
            SOLRITRAInject<IDalbeRioSettings, CustomDalberioSettings>(CicloVidaEnum.New);
        }

        /// <summary>
        /// Constrói as dependências da interface do usuário.
        /// </summary>
        protected override void BuildViewDependencies()
        {
            // Only the base view registrations apply; nothing is added here.
            base.BuildViewDependencies();
        }
    }
}

/*
 * Builds the Android dependency setup by collecting interface-to-implementation descriptors, then
 * turning them into a Unity container that is handed to the shared resolver. Subclasses can
 * override Register to add entries, or override SOLRITRAInject to change how an entry is recorded.
 * All entries must be added before the container is built.
 */
using SyviRia.Dalberio.Droid.Implementations.Helpers;
using SyviRia.Dalberio.Helpers;
using SyviRia.Lib.Xamarin.Bindings.FingerPrint;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using SyviRia.Lib.Xamarin.Droid.Bindings.FingerPrint;
using System.Collections.Generic;
using Unity;

namespace SyviRia.Dalberio.Droid.Implementations
{
    public class EduDependencyRegistrer_Android
    {
        /// <summary>
        /// The list is never cleared, so calling Register again appends duplicate descriptors.
        /// </summary>
        protected List<IRMSDependencyObject> dependencies = new List<IRMSDependencyObject>();

        /// <summary>
        /// Inicializa registros de injeção de dependência.
        /// </summary>
        public virtual void Register()
        {
            // Settings use the Single lifecycle; every other entry here uses the default New.
            SOLRITRAInject<IDalbeRioSettings_Android, DalbeRioSettings_Android>(CicloVidaEnum.Single);
            SOLRITRAInject<IDalbeRioPush, DalbeRioPush_Android>();
            SOLRITRAInject<IFingerPrintSDK, FingerPrintSDK>();
            SOLRITRAInject<IEduTrackingAthorization, EduTrackingAthorization_Android>();
            SOLRITRAInject<IEduPermissionReadMediaService, EduPermissionReadMediaService_Android>();
            SOLRITRAInject<IEduQRCodeReader, EduQRCodeReader_Android>();

            // The container is built from the list as it stands at this point, so anything
            // injected afterwards is not included.
            IUnityContainer container = SOLRITRADependencyContainerFactory.GetContainer(this.dependencies);
            SOLRITRADependencyResolver.Container.UnityInjection(container);
        }

        /// <summary>
        /// The constraint requires that T2 be a class implementing T1 with a parameterless
        /// constructor.
        /// </summary>
        protected virtual void SOLRITRAInject<T1, T2>(CicloVidaEnum cicloVida = CicloVidaEnum.New) where T2 : class, T1, new()
        {
            dependencies.Add(new SOLRITRADependencyObject(typeof(T1), typeof(T2), cicloVida, false));
        }
    }
}

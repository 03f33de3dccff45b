using SyviRia.Lib.Xamarin.Forms.Cross.Base;
using System;
using System.Linq;
using Unity;
using Unity.Lifetime;

namespace SyviRia.Lib.Xamarin.Common.DependencyService
{
    /// <summary>
    /// Container da aplicação (Unity). Recebe os registros de outros containers por <see cref="UnityInjection"/>
    /// e resolve por interface; uma página resolvida sem BindingContext recebe o view model de mesmo nome
    /// (IXxxPage → IXxxViewModel).
    /// </summary>
    public class SOLRITRADependencyContainer
    {
        private readonly IUnityContainer _container = new UnityContainer();

        /// <summary>
        /// Acrescenta os registros de <paramref name="container"/>; cada um continua resolvido por ele, com o seu ciclo de vida.
        /// </summary>
        public void UnityInjection(IUnityContainer container)
        {
            foreach (var registration in container.Registrations.ToList())
            {
                if (registration.RegisteredType == typeof(IUnityContainer))
                    continue;

                Type type = registration.RegisteredType;
                string name = registration.Name;
                _container.RegisterFactory(type, name, (c, t, n) => container.Resolve(type, name), new TransientLifetimeManager());
            }
        }

        public T GetService<T>()
        {
            return (T)GetService(typeof(T));
        }

        public object GetService(Type type)
        {
            object service = Resolve(type);
            if (service != null && type.IsInterface && type.Name.EndsWith("Page"))
            {
                Type viewModelType = FindRegistered(type.Name.Substring(0, type.Name.Length - 4) + "ViewModel");
                if (viewModelType != null)
                    SOLRITRAPageBinder.BindIfUnbound(service, () => Resolve(viewModelType));
            }
            return service;
        }

        /// <summary>
        /// Resolve sem associar view model; interfaces não registradas dão null.
        /// </summary>
        internal object Resolve(Type type)
        {
            if ((type.IsInterface || type.IsAbstract) && !_container.IsRegistered(type))
                return null;

            return _container.Resolve(type);
        }

        private Type FindRegistered(string typeName)
        {
            return _container.Registrations
                .Select(r => r.RegisteredType)
                .FirstOrDefault(t => string.Equals(t.Name, typeName, StringComparison.OrdinalIgnoreCase));
        }
    }
}

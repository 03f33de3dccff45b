using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using System;
using System.Collections.Generic;
using Unity;
using Unity.Injection;
using Unity.Lifetime;

namespace SyviRia.Lib.Xamarin.Common.DependencyService
{
    /// <summary>
    /// Monta um container Unity a partir de uma lista de registros.
    /// </summary>
    public static class SOLRITRADependencyContainerFactory
    {
        public static IUnityContainer GetContainer(List<IRMSDependencyObject> dependencies)
        {
            IUnityContainer container = new UnityContainer();

            foreach (var dependency in dependencies)
            {
                ITypeLifetimeManager lifetime = dependency.CicloVida == CicloVidaEnum.Single
                    ? (ITypeLifetimeManager)new ContainerControlledLifetimeManager()
                    : new TransientLifetimeManager();

                // O construtor sem parâmetros é o usado pela aplicação (view models também têm construtores com a página).
                if (dependency.ImplementationType.GetConstructor(Type.EmptyTypes) != null)
                    container.RegisterType(dependency.InterfaceType, dependency.ImplementationType, lifetime, new InjectionConstructor());
                else
                    container.RegisterType(dependency.InterfaceType, dependency.ImplementationType, lifetime);
            }

            foreach (var dependency in dependencies)
            {
                if (dependency.InstanciarAoRegistrar && dependency.CicloVida == CicloVidaEnum.Single)
                    container.Resolve(dependency.InterfaceType);
            }

            return container;
        }
    }
}

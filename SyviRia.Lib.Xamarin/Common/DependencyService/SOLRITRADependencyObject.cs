/*
 * An immutable record of one registration. SOLRITRADependencyContainerFactory reads CicloVida to
 * choose the lifetime, and it resolves the type at build time only when InstanciarAoRegistrar is
 * true and CicloVida is Single.
 */
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using System;

namespace SyviRia.Lib.Xamarin.Common.DependencyService
{
    public class SOLRITRADependencyObject : IRMSDependencyObject
    {
        public Type InterfaceType { get; }
        public Type ImplementationType { get; }
        public CicloVidaEnum CicloVida { get; }

        /// <summary>
        /// Cria a instância única logo no registro (só vale para <see cref="CicloVidaEnum.Single"/>).
        /// </summary>
        public bool InstanciarAoRegistrar { get; }

        /// <summary>
        /// SOLRITRAInject always passes false for instanciarAoRegistrar.
        /// </summary>
        public SOLRITRADependencyObject(Type interfaceType, Type implementationType, CicloVidaEnum cicloVida, bool instanciarAoRegistrar)
        {
            InterfaceType = interfaceType;
            ImplementationType = implementationType;
            CicloVida = cicloVida;
            InstanciarAoRegistrar = instanciarAoRegistrar;
        }
    }
}

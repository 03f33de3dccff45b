using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using System.Collections.Generic;

namespace SyviRia.Lib.Xamarin.Common.DependencyService
{
    /// <summary>
    /// Base dos registros de dependência da aplicação: as subclasses registram em <see cref="CreateDependencies"/>
    /// com <see cref="SOLRITRAInject{TInterface, TImplementation}"/> e <see cref="Initialize"/> entrega tudo ao resolver.
    /// </summary>
    public class SOLRITRADependencyRegister
    {
        private readonly List<IRMSDependencyObject> _dependencies = new List<IRMSDependencyObject>();

        public SOLRITRADependencyRegister()
        {
        }

        public virtual void Initialize()
        {
            _dependencies.Clear();
            var container = SOLRITRADependencyContainerFactory.GetContainer(CreateDependencies());
            SOLRITRADependencyResolver.Container.UnityInjection(container);
        }

        protected virtual List<IRMSDependencyObject> CreateDependencies()
        {
            return _dependencies;
        }

        protected void SOLRITRAInject<TInterface, TImplementation>(CicloVidaEnum cicloVida = CicloVidaEnum.New)
            where TImplementation : class, TInterface
        {
            _dependencies.Add(new SOLRITRADependencyObject(typeof(TInterface), typeof(TImplementation), cicloVida, false));
        }
    }
}

using System;

namespace SyviRia.Lib.Xamarin.Common.DependencyService.Interface
{
    /// <summary>
    /// Registro de uma dependência: interface, implementação e ciclo de vida.
    /// </summary>
    public interface IRMSDependencyObject
    {
        Type InterfaceType { get; }
        Type ImplementationType { get; }
        CicloVidaEnum CicloVida { get; }
        bool InstanciarAoRegistrar { get; }
    }
}

namespace SyviRia.Lib.Xamarin.Common.DependencyService
{
    /// <summary>
    /// Ponto único de resolução de dependências da aplicação.
    /// </summary>
    public static class SOLRITRADependencyResolver
    {
        public static SOLRITRADependencyContainer Container { get; } = new SOLRITRADependencyContainer();
    }
}

namespace SyviRia.Lib.Xamarin.Common.DependencyService
{
    /// <summary>
    /// Ciclo de vida de um registro de dependência.
    /// </summary>
    public enum CicloVidaEnum
    {
        /// <summary>Uma única instância para toda a aplicação.</summary>
        Single,
        /// <summary>Uma nova instância a cada resolução.</summary>
        New
    }
}

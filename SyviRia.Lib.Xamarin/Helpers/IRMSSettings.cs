namespace SyviRia.Lib.Xamarin.Helpers
{
    public interface IRMSSettings
    {
        /// <summary>Pede à página raiz que recarregue o view model ao reaparecer.</summary>
        bool RefreshViewModelOnRootPage { get; set; }

        /// <summary>Apaga todas as configurações guardadas.</summary>
        void Clear();
    }
}

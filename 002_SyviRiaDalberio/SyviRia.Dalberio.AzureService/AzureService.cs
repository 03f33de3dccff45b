/*
 * Passes table reads and deletions for model type T straight to the IAzureStoreService from the
 * dependency container. It adds no caching, filtering or error handling, so any exceptions and
 * false results come from the store unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SyviRia.Dalberio.AzureService.Interface;
using SyviRia.Dalberio.AzureSync.Store.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Dalberio.AzureService.Interface
{
    /// <summary>
    /// Tabela de modelos <typeparamref name="T"/> no serviço Azure Mobile.
    /// </summary>
    public interface IAzureService<T> where T : SOLRITRAAzureModelBase
    {
        Task<List<T>> GetAllAsync(string tabela);
        Task<bool> DeleteAsync(string tabela, string id);
    }
}

namespace SyviRia.Dalberio.AzureService
{
    public class AzureService<T> : IAzureService<T> where T : SOLRITRAAzureModelBase
    {
        /// <summary>
        /// The container is asked again on every access, so each call uses whatever store is
        /// registered at that moment.
        /// </summary>
        private static IAzureStoreService Store => SOLRITRADependencyResolver.Container.GetService<IAzureStoreService>();

        public Task<List<T>> GetAllAsync(string tabela)
        {
            return Store.GetTableAsync<T>(tabela);
        }

        public Task<bool> DeleteAsync(string tabela, string id)
        {
            return Store.DeleteAsync(tabela, id);
        }
    }
}

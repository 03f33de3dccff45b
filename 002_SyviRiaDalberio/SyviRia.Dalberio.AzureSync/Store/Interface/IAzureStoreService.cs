using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.AzureSync.Store.Interface
{
    /// <summary>
    /// Acesso ao serviço Azure Mobile da instituição (tabelas e sessão).
    /// </summary>
    public interface IAzureStoreService
    {
        AzureStoreClient Client { get; }
        void SetAuthToClient(string userId, string token);
        Task<List<T>> GetTableAsync<T>(string tabela);
        Task<bool> DeleteAsync(string tabela, string id);
    }
}

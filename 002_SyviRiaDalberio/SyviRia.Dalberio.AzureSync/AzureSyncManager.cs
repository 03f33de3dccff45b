using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using SyviRia.Dalberio.AzureSync.Store.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.AzureSync
{
    /// <summary>
    /// Cópia local de uma tabela do serviço Azure Mobile: sincroniza, consulta e exclui registros.
    /// </summary>
    public class AzureSyncManager<T> where T : SOLRITRAAzureModelBase
    {
        private readonly string _tabela;
        private List<T> _registros;

        public AzureSyncManager(string tabela)
        {
            _tabela = tabela;
        }

        private static IAzureStoreService Store => SOLRITRADependencyResolver.Container.GetService<IAzureStoreService>();

        /// <summary>
        /// Baixa a tabela e guarda os registros que atendem ao filtro.
        /// </summary>
        public async Task<SOLRITRAWebServiceBaseReturn> AzureSyncAsync(Expression<Func<T, bool>> filtro)
        {
            try
            {
                var registros = await Store.GetTableAsync<T>(_tabela);
                _registros = registros.Where(filtro.Compile()).ToList();
                return new SOLRITRAWebServiceBaseReturn { Success = true, StatusCode = HttpStatusCode.OK };
            }
            catch (Exception ex)
            {
                return new SOLRITRAWebServiceBaseReturn { Success = false, StatusCode = HttpStatusCode.ServiceUnavailable, Message = ex.Message, Exception = ex };
            }
        }

        /// <summary>
        /// Registros guardados (sincroniza a tabela antes, se ainda não foi) que atendem à consulta.
        /// </summary>
        public async Task<List<T>> GetTasksAsync(Expression<Func<T, bool>> consulta)
        {
            if (_registros == null)
                _registros = await Store.GetTableAsync<T>(_tabela);

            return _registros.Where(consulta.Compile()).ToList();
        }

        public async Task DeleteAsync(T item)
        {
            string id = typeof(T).GetProperty("Id")?.GetValue(item)?.ToString();
            if (!string.IsNullOrEmpty(id) && await Store.DeleteAsync(_tabela, id))
                _registros?.Remove(item);
        }
    }
}

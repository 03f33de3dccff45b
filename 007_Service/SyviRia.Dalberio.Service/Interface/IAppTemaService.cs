/*
 * Contract that returns an AppTheme asynchronously for a given guid string.
 */
using SyviRia.Dalberio.Model.AzureModel;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IAppTemaService : IServiceBaseREST
    {
        Task<AppTheme> GetTemaApp(string guid);
    }
}

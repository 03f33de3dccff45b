using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    /// <summary>
    /// Implementations inherit the generic REST helpers and the base address from IServiceBaseREST.
    /// Callers must check the returned Parametros for null or empty before reading settings.
    /// </summary>
    public interface IParametroService : IServiceBaseREST
    {
        /// <summary>
        /// Obtém o objeto que armazena as configurações de um banco de dados
        /// </summary>
        /// <param name="usuario">Usuário que está utilizando o aplicativo, ele será transformado em payload</param>
        /// <param name="guid">Identificador único do banco de dados, pode ser blank para o sistema utilizar as configurações do usuário como default</param>
        /// <returns>null ou vazio em caso de falha ou um objeto Parametros preenchido com as configurações</returns>
        Task<Parametros> GetParametro(SocialLoginDTO usuario, string guid);
    }
}

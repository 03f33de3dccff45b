using SyviRia.Dalberio.Model.DTO;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    /// <summary>
    /// Permissions are checked two ways. PermissaoValida is scoped to one codColigada, while
    /// PermissaoGlobalValida takes no coligada. Both expect parentId as a numeric string, such as
    /// "12", rather than an int. tagMenu chooses which parent tag the check compares against.
    /// </summary>
    public interface IPerfilService : IServiceBaseREST
    {
        /// <summary>
        /// Obtém a lista de sections, items e forms adquiridos pela aplicação para um usuário da Edu. 
        /// </summary>
        /// <param name="usuarioLogado">Usuario da Edu, conta de aluno, professor, etc</param>
        /// <param name="queryStringFilterId">identificador dos items que podem ser filtrados para trazer a permissão de uma type_id específica</param>
        /// <returns>PermissaoMenuDTO já validado com as regras de itens e forms da empresa</returns>
        Task<PermissaoMenuDTO> GetPermissaoMenu(SocialLoginDTO usuarioLogado, string queryStringFilterId);

        /// <summary>
        /// Valida uma permissão que depende de um parent
        /// </summary>
        /// <param name="usuarioLogado">Usuario da Edu, conta de aluno, professor, etc</param>
        /// <param name="codColigada">Coigada da permissão</param>
        /// <param name="parentId">Elemento com permissão em forma de numero string</param>
        /// <param name="tagMenu">Tag do parent que vai ser utilizada para validação</param>
        Task<bool> PermissaoValida(SocialLoginDTO usuarioLogado, int codColigada, string parentId, int tagMenu);

        /// <summary>
        /// VAlidar uma permissão que é global
        /// </summary>
        /// <param name="usuarioLogado">Usuario da Edu, conta de aluno, professor, etc</param>
        /// <param name="parentId">Identificador da permissão em forma de números</param>
        /// <param name="tagMenu">Tag do parent que vai ser utilizada para validação</param>
        Task<bool> PermissaoGlobalValida(SocialLoginDTO usuarioLogado, string parentId, int tagMenu);
    }
}

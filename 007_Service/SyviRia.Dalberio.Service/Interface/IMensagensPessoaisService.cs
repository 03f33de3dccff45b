/*
 * Contract with a permission lookup keyed by base URL and user code, and an attachment fetch that
 * returns the raw HttpResponseMessage for a route and query string.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IMensagensPessoaisService : IServiceBaseREST
    {
        Task<IMsgPermissoes> GetPermissoes(string urlBase, String codUsuario);
        Task<HttpResponseMessage> GetAttachemnts(SocialLoginDTO usuario, String rota, String queryString);
    }
}

/*
 * Looks up a user's message permissions from the remote API. It falls back to the PermissoesRM
 * default held in the resolved IDalbeRioSettings when either input is empty, when the call throws
 * or fails, or when no usable first item comes back. GetAttachemnts is a thin pass-through to the
 * base class Get with the caller's user, route and query string.
 */
namespace SyviRia.Dalberio.Service
{
    using System;
    using System.Threading.Tasks;
    using SyviRia.Dalberio.Model.DTO;
    using SyviRia.Dalberio.Model.EntityModel;
    using SyviRia.Dalberio.Model.EntityModel.Interface;
    using SyviRia.Dalberio.Service.Interface;
    using SyviRia.Lib.Xamarin.Service;
    using SyviRia.Lib.Xamarin.Common.DependencyService;
    using SyviRia.Dalberio.Model;
    using System.Web;

    public class MensagensPessoaisService : ServiceBaseREST, IMensagensPessoaisService
    {
        public async Task<IMsgPermissoes> GetPermissoes(string urlBase, string codUsuario)
        {
            // The settings default is the result unless a non-null first item arrives from the
            // server.
            IMsgPermissoes permissoesReturn = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().PermissoesRM;

            if (!string.IsNullOrEmpty(urlBase) && !string.IsNullOrEmpty(codUsuario))
            {
                // InitService must run before base.Get so that the request goes to the given
                // urlBase.
                InitService(urlBase);

                string queryStringEnd = $"codUsuario={HttpUtility.UrlEncode(codUsuario)}&page=0&pageSize=0";

                try
                {
                    // Any exception raised here is swallowed by the empty catch, and the default
                    // is returned.
                    var returnRM = await base.Get<MsgPermissoes>(null, "Mensagens/Permissoes", queryStringEnd);

                    if (returnRM.Success && returnRM.Content != null)
                    {
                        EduApiReturnType<MsgPermissoes> rtn_RM_Model = returnRM.Content;

                        if (rtn_RM_Model.items != null && rtn_RM_Model.items.Count > 0)
                        {
                            MsgPermissoes _Permissoes = rtn_RM_Model.items[0];

                            if (_Permissoes != null)
                            {
                                permissoesReturn = _Permissoes;
                            }
                        }
                    }
                }
                catch (Exception) { }
            }

            return permissoesReturn;
        }

        public async Task<System.Net.Http.HttpResponseMessage> GetAttachemnts(SocialLoginDTO usuario, string rota, string queryString)
        {
            return await Get(usuario, rota, queryString);
        }
    }
}

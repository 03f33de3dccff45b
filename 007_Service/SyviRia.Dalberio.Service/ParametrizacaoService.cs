/*
 * Reads app configuration from the remote API. When the inputs are empty, a call throws or fails,
 * or no items come back, it returns the defaults held in the resolved IDalbeRioSettings.
 * GetParametrizacao keeps only the first non-null ParametrizacaoDTO from Mensagens/Parametrizacao
 * for the given guid. GetMenuContextoApp reads every menu context from Account/MenuContextoApp and
 * rebuilds each one as a fresh DTO with its own copy of the MenuApp entries. Both methods call
 * InitService with urlBase before the request and swallow every exception.
 */
using Newtonsoft.Json;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using static System.Net.Http.HttpClient;

namespace SyviRia.Dalberio.Service
{
    public class ParametrizacaoService : ServiceBaseREST, IParametrizacaoService
    {
        public async Task<ParametrizacaoDTO> GetParametrizacao(string urlBase, string guid)
        {
            // The settings value is the fallback and is replaced only by a non-null first item
            // from the response.
            ParametrizacaoDTO parametrizacaoReturn = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Parametrizacao;

            if (!string.IsNullOrEmpty(urlBase) && !string.IsNullOrEmpty(guid))
            {
                InitService(urlBase);

                try
                {
                    // The guid is URL-encoded, so a value such as "a&b" cannot split the query
                    // string.
                    string queryStringEnd = $"guid={HttpUtility.UrlEncode(guid)}&page=0&pageSize=0";                    
                    var returnRM = await base.Get<ParametrizacaoDTO>(null, "Mensagens/Parametrizacao", queryStringEnd);

                    if (returnRM.Success && returnRM.Content != null)
                    {
                        EduApiReturnType<ParametrizacaoDTO> rtn_RM_Model = returnRM.Content;

                        if (rtn_RM_Model.items != null && rtn_RM_Model.items.Count > 0)
                        {
                            ParametrizacaoDTO _parametrizacao = rtn_RM_Model.items[0];

                            if (_parametrizacao != null)
                            {
                                parametrizacaoReturn = _parametrizacao;
                            }
                        }
                    }
                }
                catch (Exception) { }
            }

            return parametrizacaoReturn;
        }

        public async Task<List<MenuContextoAppDTO>> GetMenuContextoApp(string urlBase, string guid)
        {
            // This fallback list from settings is also the list that gets refilled below when the
            // response has items.
            List<MenuContextoAppDTO> menuContextoAppReturn = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().MenuContextoApp;

            if (!string.IsNullOrEmpty(urlBase) && !string.IsNullOrEmpty(guid))
            {
                InitService(urlBase);

                try
                {
                    string queryStringEnd = $"guid={HttpUtility.UrlEncode(guid)}";
                    var returnRM = await base.Get<MenuContextoAppDTO>(null, "Account/MenuContextoApp", queryStringEnd);

                    if (returnRM.Success && returnRM.Content != null)
                    {
                        EduApiReturnType<MenuContextoAppDTO> rtn_RM_Model = returnRM.Content;

                        if (rtn_RM_Model.items != null && rtn_RM_Model.items.Count > 0)
                        {
                            // A null default is replaced by a new list so the results have
                            // somewhere to go.
                            if (menuContextoAppReturn == null)
                            {
                                menuContextoAppReturn = new List<MenuContextoAppDTO>();
                            }

                            // Clearing before adding means the returned list holds only the
                            // server's contexts, not the defaults plus the new ones. When the
                            // response has no items this step is skipped and the default comes
                            // back untouched.
                            menuContextoAppReturn.Clear();

                            foreach (var item in rtn_RM_Model.items)
                            {
                                // Each context is copied field by field with a new MenuApp list,
                                // so the returned objects do not share MenuApp lists with the
                                // deserialized response.
                                MenuContextoAppDTO novoMenuAssociado = new MenuContextoAppDTO
                                {
                                    Guid = item.Guid,
                                    CodColigada = item.CodColigada,
                                    CodFilial = item.CodFilial,
                                    CodTipoCurso = item.CodTipoCurso,
                                    MenuApp = new List<MenuApp>()
                                };

                                //Associar os IdMenu do Contexto
                                if (item.MenuApp != null && item.MenuApp.Count > 0)
                                {
                                    foreach (var menu in item.MenuApp)
                                    {
                                        // Only IdMenu, Ativo, BR and US are carried over. A null
                                        // or empty MenuApp from the server leaves the new context
                                        // with an empty list rather than null.
                                        novoMenuAssociado.MenuApp.Add(new MenuApp
                                        {
                                            IdMenu = menu.IdMenu,
                                            Ativo = menu.Ativo,
                                            BR = menu.BR,
                                            US = menu.US
                                        });
                                    }
                                }

                                menuContextoAppReturn.Add(novoMenuAssociado);
                            }
                        }

                    }
                }
                catch (Exception) { }
            }                

            return menuContextoAppReturn;
        }
    }
}

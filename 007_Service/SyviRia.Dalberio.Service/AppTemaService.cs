/*
 * Fetches the app theme for a given guid from v2/AppTheme without a logged-in user. The first
 * returned item is copied field by field into an AppTheme. A null response, 400 or 502 throws. Any
 * other failure status, or an empty item list, returns an AppTheme whose properties keep their
 * defaults.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Service
{
    public class AppTemaService : ServiceBaseREST, IAppTemaService
    {
       public async Task<AppTheme>  GetTemaApp(string guid)
        {
            AppTheme temaApp = new AppTheme();
            var url = $"v2/AppTheme/{guid}";
            // The login is passed as a typed null, which tells the compiler which Get overload to
            // use.
            var response = await Get((SocialLoginDTO)null, url, null,true,3);
            if (response == null || response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternetOuServidorInstavel"]);
            }
            if (response.IsSuccessStatusCode)
            {
                var jsonObtido = await response.Content.ReadAsStringAsync();

                var objResult = SOLRITRAJsonHelper<ItensAppTemaDTO>.JsonToObject(jsonObtido);

                // Only the first item is used; any further themes in the response are ignored.
                if(objResult?.items != null && objResult?.items.Count>0){
                    AppTemaDTO appget = objResult?.items[0];
                    temaApp.Id = appget.Id;
                    temaApp.Nome = appget.Nome;
                    temaApp.DividerBottomColor = appget.DividerBottomColor;
                    temaApp.MenuTextColor = appget.MenuTextColor;
                    temaApp.MenuBackGroundColor = appget.MenuBackGroundColor;
                    temaApp.PageBackgroundColor = appget.PageBackgroundColor;
                    temaApp.TextColorPrimary = appget.TextColorPrimary;
                    temaApp.CreatedAt = appget.CreatedAt;
                    temaApp.UpdatedAt = appget.UpdatedAt;
                    temaApp.Deleted = appget.Deleted;
                    temaApp.Logomarca = appget.Logomarca;
                    temaApp.FacebookAppId = appget.FacebookAppId;
                    temaApp.GoogleAppId = appget.GoogleAppId;


                }
            }
            else
            {
                // Other non-success statuses, such as 404 or 503, do not throw here; the caller
                // gets the blank theme.
                return temaApp;
            }

            return temaApp;

        }

    }
}

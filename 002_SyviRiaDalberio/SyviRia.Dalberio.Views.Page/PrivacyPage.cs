/*
 * Shows the privacy policy in a web view that fills the page, choosing the policy URL from the
 * current culture language.
 */
using System;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public class PrivacyPage : BaseContentPage, IPrivacyPage
    {
        public override void Init()
        {
            var stackview = new StackLayout
            {
                Children =
                {
                    new SOLRITRABaseWebView
                    {
                        Source = GetPrivacyPoliticsUrl(Translator.CultureLanguage),
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                    }
                }
            };

            Content = stackview;
        }

        /// <summary>
        /// Uses a lowercase substring test, with "en" checked before "es". For example, "en-US"
        /// gives the English URL, "es-ES" gives the Spanish one and "pt-BR" falls back to the
        /// default. A null argument throws when ToLower is called.
        /// </summary>
        public string GetPrivacyPoliticsUrl(string cultureLanguage)
        {
            var url = DalberioConstants.PRIVACY_POLITICS;
            if (cultureLanguage.ToLower().Contains("en"))
            {
                url = DalberioConstants.PRIVACY_POLITICS_INGLES;
            }
            else if (cultureLanguage.ToLower().Contains("es"))
            {
                url = DalberioConstants.PRIVACY_POLITICS_ESPANHOL;
            }
            return url;
        }
    }
}

/*
 * Shows search results as tabs, one page per item of the bound SearchItems collection, each page
 * built through SearchDataTemplateSelector. The title, tab line colors and bar colors all come
 * from bindings, so they resolve against the BindingContext. Init chooses the bar color bindings
 * per platform, and the explicit IRMSPage.BindingContext forwards to the base page, so a context
 * set through the interface drives these bindings.
 */
using Plugin.InputKit.Shared.Controls;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public class SearchTabbedPage : SOLRITRATabbedPage, Interface.ISearchTabbedPage 
    {
        public SearchTabbedPage()
        {
            this.ItemTemplate = new SearchDataTemplateSelector();

            Init();
            this.SetBinding(Xamarin.Forms.Page.TitleProperty, "Title");
            this.SetBinding(MultiPage<Xamarin.Forms.Page>.ItemsSourceProperty, "SearchItems");
            this.SetBinding(SOLRITRATabbedPage.BorderLineColorColorProperty, "DividerBottomColor");
            this.SetBinding(SOLRITRATabbedPage.SelectedLineColorProperty, "DividerBottomColor");

        }

        public void Init()
        {
            // Android reads the bar background from MenuBackGroundColor through
            // ColorAlphaConverter. Other platforms use the divider color for the bar text and
            // PageBackgroundColor for the background.
            if (Device.RuntimePlatform == Device.Android)
            {
                this.SetBinding(SOLRITRATabbedPage.BarTextColorProperty, "MenuTextColor");
                this.SetBinding(SOLRITRATabbedPage.BarBackgroundColorProperty, "MenuBackGroundColor", BindingMode.OneWay, new ColorAlphaConverter());

            }
            else
            {
                this.SetBinding(SOLRITRATabbedPage.BarTextColorProperty, "DividerBottomColor");
                this.SetBinding(SOLRITRATabbedPage.BarBackgroundColorProperty, "PageBackgroundColor", BindingMode.OneWay);
            }
        }

        object IRMSPage.BindingContext
        {
            get => base.BindingContext;
            set => base.BindingContext = value;
        }

    }
}

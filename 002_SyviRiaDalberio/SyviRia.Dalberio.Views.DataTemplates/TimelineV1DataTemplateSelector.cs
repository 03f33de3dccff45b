/*
 * Picks a timeline cell template by platform alone, whatever the item: Android gets the Android
 * template and every other platform gets the IOS one.
 */
using SyviRia.Dalberio.ViewModel.Item;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class TimelineV1DataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Timeline1ANDROIDDataTemplate { get; set; }
        public DataTemplate Timeline1IOSDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                return Timeline1ANDROIDDataTemplate;
            }
            // If this property was never set, null is returned.
            return Timeline1IOSDataTemplate;
        }
    }
}

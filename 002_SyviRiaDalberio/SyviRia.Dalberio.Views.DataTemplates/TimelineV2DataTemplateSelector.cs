/*
 * Picks a timeline cell template from two tests: whether the platform is Android or another, and
 * whether the item is a TimelineV2Item with ImagemVisible set.
 */
using SyviRia.Dalberio.ViewModel.Item;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class TimelineV2DataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TimelineV2ComImagemANDROIDDataTemplate { get; set; }
        public DataTemplate TimelineV2SemImagemANDROIDDataTemplate { get; set; }

        public DataTemplate TimelineV2ComImagemIOSDataTemplate { get; set; }
        public DataTemplate TimelineV2SemImagemIOSDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Items that are not TimelineV2Item, including null, fall to the Sem template of their
            // platform.
            var timeline = item as TimelineV2Item;

            if (Device.RuntimePlatform == Device.Android)
            {
                // ImagemVisible true selects TimelineV2ComImagemANDROIDDataTemplate, and false
                // selects TimelineV2SemImagemANDROIDDataTemplate.
                if (timeline != null && timeline.ImagemVisible)
                    return TimelineV2ComImagemANDROIDDataTemplate;

                return TimelineV2SemImagemANDROIDDataTemplate;
            }
            else
            {
                // Every non-Android platform applies the same ImagemVisible test with the IOS
                // templates.
                if (timeline != null && timeline.ImagemVisible)
                    return TimelineV2ComImagemIOSDataTemplate;
                else
                    return TimelineV2SemImagemIOSDataTemplate;
            }
        }
    }
}

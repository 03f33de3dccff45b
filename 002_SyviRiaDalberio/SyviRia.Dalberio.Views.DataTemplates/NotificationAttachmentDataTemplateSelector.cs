/*
 * Returns one shared DataTemplate for every item. The template is built once in the constructor
 * and reused on every call, whatever the item is.
 */
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class NotificationAttachmentDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _dataTemplate;

        public NotificationAttachmentDataTemplateSelector()
        {
            _dataTemplate = new DataTemplate(typeof(NotificationAttachmentDataTemplate));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return _dataTemplate;
        }
    }
}

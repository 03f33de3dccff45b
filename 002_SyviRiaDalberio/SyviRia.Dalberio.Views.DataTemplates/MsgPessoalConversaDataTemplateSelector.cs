/*
 * Chooses the template for each conversation item, checking the announcement flag first and then
 * picking incoming or outgoing by direction. The three DataTemplate instances are created once in
 * the constructor and reused for every item.
 */
using SyviRia.Dalberio.ViewModel.Item.Interface;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MsgPessoalConversaDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _entradaDataTemplate;
        private readonly DataTemplate _saidaDataTemplate;
        private readonly DataTemplate _comunicadoDataTemplate;

        public MsgPessoalConversaDataTemplateSelector()
        {
            _entradaDataTemplate = new DataTemplate(typeof(MsgPessoalConversaEntradaDataTemplate));
            _saidaDataTemplate = new DataTemplate(typeof(MsgPessoalConversaSaidaDataTemplate));
            _comunicadoDataTemplate = new DataTemplate(typeof(MsgPessoalConversaComunicadoDataTemplate));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Items must implement IMsgPessoalConversaItem. Otherwise the as-cast yields null and
            // reading IsComunicado throws.
            IMsgPessoalConversaItem msgItem = item as IMsgPessoalConversaItem;
            // This check comes before direction, so an announcement uses its own template even if
            // it is also marked incoming.
            if (msgItem.IsComunicado)
            {
                return _comunicadoDataTemplate;
            }
            return msgItem.IsMensagemDeEntrada ? _entradaDataTemplate : _saidaDataTemplate;
        }
    }
}

/*
 * Chooses one of two panel views for each item: a positive IdMsgPessoal selects
 * MsgPessoalPainelComunicadoView, and zero or a negative value selects MsgPessoalPainelView. Both
 * templates are built once in the constructor and reused on every call.
 */
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Components;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MsgPessoalPainelDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _usuarioDataTemplate;
        private readonly DataTemplate _comunicadoDataTemplate;
        public MsgPessoalPainelDataTemplateSelector()
        {
            _usuarioDataTemplate = new DataTemplate(typeof(MsgPessoalPainelView));
            _comunicadoDataTemplate = new DataTemplate(typeof(MsgPessoalPainelComunicadoView));
        }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Items must implement IMsgPessoalPainelItem; for any other object the as cast gives
            // null and reading IdMsgPessoal throws.
            if((item as IMsgPessoalPainelItem).IdMsgPessoal > 0)
            {
                return _comunicadoDataTemplate;
            }
            return _usuarioDataTemplate;
        }
    }
}

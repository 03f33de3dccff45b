/*
 * Returns the same MsgPessoalListaUsuarioDataTemplate for every item. The DataTemplate is created
 * once in the constructor and reused by each OnSelectTemplate call, whatever item or container is
 * passed.
 */
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MsgPessoalListaUsuarioDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _listaUsuarioDataTemplate;
        
        public MsgPessoalListaUsuarioDataTemplateSelector()
        {
            _listaUsuarioDataTemplate = new DataTemplate(typeof(MsgPessoalListaUsuarioDataTemplate));
        }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return _listaUsuarioDataTemplate;
        }
    }
}

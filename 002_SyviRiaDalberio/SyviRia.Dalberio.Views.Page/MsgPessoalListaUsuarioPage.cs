/*
 * Specializes the base personal-message page by supplying its own template selector and, after the
 * base master setup, binding the list to LstItens and adding it to ContentMaster.
 */
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Dalberio.Views.Page.Interface;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
	public class MsgPessoalListaUsuarioPage : MsgPessoalBasePage, IMsgPessoalListaUsuarioPage
    {
	    public override void AddIndicator(string pathIsVisible = null)
	    {
		    base.AddIndicator(pathIsVisible);
	    }

	    public override DataTemplateSelector GetDataTemplateSelector()
	    {
		    return new MsgPessoalListaUsuarioDataTemplateSelector();
        }

	    public override void AddMaster()
	    {
		    base.AddMaster();

		    _eduListView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "LstItens");
		    // Clears the selection right away so tapped rows do not stay highlighted.
		    _eduListView.ItemSelected += (o, e) => _eduListView.SelectedItem = null;

		    ContentMaster.Children.Add(_eduListView);
	    }
    }
}

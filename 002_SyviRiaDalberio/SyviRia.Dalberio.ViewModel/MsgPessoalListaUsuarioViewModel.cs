/*
 * Keeps a bindable list of recipient items and, each time the page appears, sets the title to a
 * translated label followed by the item count in parentheses.
 */
using SyviRia.Dalberio.Common;
using System.Collections.ObjectModel;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.ViewModel.Interface;

namespace SyviRia.Dalberio.ViewModel
{
    public class MsgPessoalListaUsuarioViewModel : MsgPessoalBaseViewModel, IMsgPessoalListaUsuarioViewModel
    {

        #region Propriedade

        private ObservableCollection<IMsgPessoalDestinatarioItem> _lstItens;

        public ObservableCollection<IMsgPessoalDestinatarioItem> LstItens
        {
            get
            {
                return this._lstItens;
            }
            set
            {
                this._lstItens = value;
                // Replacing the whole collection raises this notification; additions and removals
                // inside the same collection are reported by ObservableCollection itself.
                this.RaisePropertyChanged("LstItens");
            }
        }

        public IMsgPessoalDestinatarioItem Item { get; set; }

        #endregion //Propriedade

        #region Construtor

        public MsgPessoalListaUsuarioViewModel() : base() { }

        #endregion //Construtor

        #region Metodo

        public override void OnAppearing()
        {
            base.OnAppearing();
            
			// A null list counts as zero, so the title still gets a count, for example " (0)".
			var Total = this.LstItens == null ? 0 : this.LstItens.Count;

            // With three items, the title is the translated label plus " (3)". The count is read
            // only here, so later list changes show up in the title only when the page appears
            // again.
            this.Title = base.Translator["SEduLabelListaUsuario"] + string.Format(" ({0})", Total);
        }

        #endregion //Metodo
    }
}

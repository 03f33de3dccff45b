/*
 * Bindable state for one individual message in a list: the message, the chosen option, read and
 * multi-select flags, header flags and the selection. Each setter stores its value and raises a
 * change notification. IsSelected also updates SelectedColor. The constructor calls the virtual
 * Initialize, which is empty here, as a setup hook.
 */
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    public class MensagemIndividualViewModel : CategoriaViewModel, IMensagemIndividualViewModel
    {
        /// <summary>
        /// Defaults: the option is an empty string, HeaderVisible is true and every other flag is
        /// false.
        /// </summary>
        private string _opcao = string.Empty;
        private bool _mensagemLida = false;
        private bool _isMultipleSelect = false;
        private bool _isHeader = false;
        private bool _headerVisible = true;
        private bool _isSelected = false;

        private IMensagemIndividual _mensagem;
        public virtual IMensagemIndividual Mensagem
        {
            get { return _mensagem; }
            set
            {
                _mensagem = value;
                RaisePropertyChanged(nameof(Mensagem));
            }
        }

        public string OpcaoSelecionada
        {
            get { return _opcao; }
            set
            {
                _opcao = value;
                RaisePropertyChanged(nameof(OpcaoSelecionada));
            }
        }
        
        public bool MensagemLida
        {
            get { return _mensagemLida; }
            set
            {
                _mensagemLida = value;
                RaisePropertyChanged(nameof(MensagemLida));
            }
        }

        public bool IsMultipleSelect
        {
            get { return _isMultipleSelect; }
            set
            {
                _isMultipleSelect = value;
                RaisePropertyChanged(nameof(IsMultipleSelect));
            }
        }

        public bool IsHeader
        {
            get { return _isHeader; }
            set
            {
                _isHeader = value;
                RaisePropertyChanged(nameof(IsHeader));
            }
        }

        public bool HeaderVisible
        {
            get { return _headerVisible; }
            set
            {
                _headerVisible = value;
                RaisePropertyChanged(nameof(HeaderVisible));
            }
        }

        /// <summary>
        /// SelectedColor is set before the IsSelected notification is raised. It becomes the fixed
        /// hex color when selected and white otherwise.
        /// </summary>
        public override bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                SelectedColor = _isSelected ? Color.FromHex("#CCC8CA") : Color.White;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public MensagemIndividualViewModel() : base()
        {   
            // Initialize is virtual and called from this constructor, so an override runs before
            // any derived constructor body.
            Initialize();
        }

        public virtual void Initialize()
        {

        }        
    }
}

/*
 * Represents one selectable sala entry as a bindable item. The identifying fields Id through Nome
 * are plain auto-properties that raise no notification. Descricao, Selecionado and Imagem store
 * their value and then call RaisePropertyChanged with their own name on every assignment, even
 * when the value is unchanged.
 */
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Dalberio.ViewModel.Item
{
    public class MsgPessoalSalaAtendimentoItem : SOLRITRANotifyObject
    {
        #region VARIAVEIS

        private string _descricao;

        private bool _selecionado;

        private byte[] _imagem;

        #endregion

        #region PROPRIEDADE

        /// <summary>
        /// Changes to these key fields are not announced to listeners.
        /// </summary>
        public string Id { get; set; }
        public string CodColigada { get; set; }
        public string CodFilial { get; set; }
        public string CodTipoCurso { get; set; }
        public string CodSala { get; set; }
        public string Nome { get; set; }

        public string Descricao
        {
            get => _descricao;
            set
            {
                _descricao = value;
                RaisePropertyChanged(nameof(Descricao));
            }
        }

        public bool Selecionado
        {
            get => _selecionado;
            set
            {
                _selecionado = value;
                RaisePropertyChanged(nameof(Selecionado));
            }
        }

        public byte[] Imagem
        {
            get => _imagem;
            set
            {
                _imagem = value;
                RaisePropertyChanged(nameof(Imagem));
            }
        }

        #endregion
    }
}

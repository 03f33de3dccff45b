/*
 * Holds one row of a personal-message panel for data binding. Each backing field is exposed
 * through a property whose setter stores the value and then calls RaisePropertyChanged with that
 * property's name. There is no equality check, so assigning the same value still raises a
 * notification. IsSeleted is the only setter with a side effect, since it drives BackgroundColor,
 * and IsTotalMsgNaoLida is derived on read from the unread count. The command and the
 * SalaAtendimento reference are plain auto-properties that raise nothing when replaced.
 */
using System;
using System.Windows.Input;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Dalberio.ViewModel.Item
{
    public class MsgPessoalPainelItem : SOLRITRANotifyObject, IMsgPessoalPainelItem
    {
        #region VARIAVEIS

        private string _codUsuario;
        private string _nome;
        private byte[] _imagem;
        private DateTime _dataHora;
        private int _totalMsgNaoLida;
        private int _idMsgPessoal;
        private string _assunto;
        private string _mensagem;
        private int _totalDestinatario;
        private bool _isSeleted;
        private string _backgroundColor;
        private bool _mensagemLida;

        #endregion

        #region PROPRIEDADE

        public string CodUsuario
        {
            get => _codUsuario;
            set
            {
                _codUsuario = value;
                RaisePropertyChanged(nameof(CodUsuario));
            }
        }

        public string Nome
        {
            get => _nome;
            set
            {
                _nome = value;
                RaisePropertyChanged(nameof(Nome));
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

        public DateTime DataHora
        {
            get => _dataHora;
            set
            {
                _dataHora = value;
                RaisePropertyChanged(nameof(DataHora));
            }
        }

        public int TotalMsgNaoLida
        {
            get => _totalMsgNaoLida;
            set
            {
                _totalMsgNaoLida = value;
                RaisePropertyChanged(nameof(TotalMsgNaoLida));
            }
        }

        public int IdMsgPessoal
        {
            get => _idMsgPessoal;
            set
            {
                _idMsgPessoal = value;
                RaisePropertyChanged(nameof(IdMsgPessoal));
            }
        }

        public string Assunto
        {
            get => _assunto;
            set
            {
                _assunto = value;
                RaisePropertyChanged(nameof(Assunto));
            }
        }

        public string Mensagem
        {
            get => _mensagem;
            set
            {
                _mensagem = value;
                RaisePropertyChanged(nameof(Mensagem));
            }
        }

        public int TotalDestinatario
        {
            get => _totalDestinatario;
            set
            {
                _totalDestinatario = value;
                RaisePropertyChanged(nameof(TotalDestinatario));
            }
        }

        /// <summary>
        /// Computed from TotalMsgNaoLida on every read and has no setter, so no notification is
        /// ever raised under this name; a count of 3 reads as true, while 0 or a negative count
        /// reads as false.
        /// </summary>
        public bool IsTotalMsgNaoLida => TotalMsgNaoLida > 0;

        public bool IsSeleted
        {
            get => _isSeleted;
            set
            {
                _isSeleted = value;
                // Selecting writes the fixed string "#CCC8CA" and deselecting writes null, both
                // through the BackgroundColor setter, so the BackgroundColor notification is
                // raised before the one for IsSeleted.
                if (_isSeleted)
                {
                    BackgroundColor = "#CCC8CA";
                }
                else
                {
                    BackgroundColor = null;
                }
                RaisePropertyChanged(nameof(IsSeleted));
            }
        }

        /// <summary>
        /// Can also be assigned directly, and such a value stays until the next IsSeleted
        /// assignment replaces it.
        /// </summary>
        public string BackgroundColor
        {
            get => _backgroundColor;
            set
            {
                _backgroundColor = value;
                RaisePropertyChanged(nameof(BackgroundColor));
            }
        }

        public bool MensagemLida
        {
            get => _mensagemLida;
            set
            {
                _mensagemLida = value;
                RaisePropertyChanged(nameof(MensagemLida));
            }
        }
        #endregion

        #region COMMAND

        /// <summary>
        /// Plain auto-property, so replacing the command raises no change notification.
        /// </summary>
        public ICommand SelectedItem { get; set; }

        #endregion

        #region VALORES

        /// <summary>
        /// Carries the SalaAtendimentoDTO alongside the row and raises no notification when
        /// assigned.
        /// </summary>
        public SalaAtendimentoDTO SalaAtendimento { get; set; }

        #endregion

    }
}

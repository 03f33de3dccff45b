/*
 * Describes one app theme choice with its name, menu colours and logo; only Selecionado calls
 * RaisePropertyChanged when assigned, so selection is the one value that bindings are told about
 * after it changes.
 */
using System;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Dalberio.ViewModel.Item
{
    public class TemaAppItem : SOLRITRANotifyObject
    {
        #region VARIAVEIS

        private bool _selecionado;

        #endregion

        #region PROPRIEDADE

        public string Guid { get; set; }

        public string Nome { get; set; }

        public string MenuBackGroundColor { get; set; }

        public string MenuTextColor { get; set; }

        public byte[] Logomarca { get; set; }

        public bool Selecionado
        {
            get => _selecionado;
            set
            {
                _selecionado = value;
                RaisePropertyChanged(nameof(Selecionado));
            }
        }

        #endregion
    }
}

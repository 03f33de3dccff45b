using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Dalberio.Model.EntityModel
{
    /// <summary>
    /// Modelo de compartilhamento do aplicativo: loja (ou QR code da instituição), ícone e QR code.
    /// </summary>
    public class TemplateCompartilhar : SOLRITRANotifyObject
    {
        private bool _isSelected;

        public string Titulo { get; set; }
        public byte[] Imagem { get; set; }
        public string UrlLoja { get; set; }
        public byte[] QrCode { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; RaisePropertyChanged(nameof(IsSelected)); }
        }
    }
}

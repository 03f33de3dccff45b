using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Dalberio.ViewModel.Item
{
    /// <summary>
    /// Carteirinha digital de um aluno (uma por aluno pelo qual o usuário responde), com as imagens dos QR codes
    /// de acesso (conteúdo qrCode da API) e de validação de autenticidade (validationUrl).
    /// </summary>
    public class CarteirinhaDigitalItem : SOLRITRANotifyObject
    {
        private byte[] _qrCode;
        private byte[] _qrCodeValidacao;

        public string Nome { get; set; }

        /// <summary>Conteúdo do QR code de acesso.</summary>
        public string ConteudoQrCode { get; set; }

        /// <summary>Endereço da página de autenticidade da carteirinha.</summary>
        public string UrlValidacao { get; set; }

        /// <summary>Imagem PNG do QR code de acesso.</summary>
        public byte[] QrCode
        {
            get => _qrCode;
            set { _qrCode = value; RaisePropertyChanged(nameof(QrCode)); }
        }

        /// <summary>Imagem PNG do QR code de validação de autenticidade.</summary>
        public byte[] QrCodeValidacao
        {
            get => _qrCodeValidacao;
            set { _qrCodeValidacao = value; RaisePropertyChanged(nameof(QrCodeValidacao)); }
        }
    }
}

using SyviRia.Lib.Xamarin.Model;
using System;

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
        public string RA { get; set; }
        public string Curso { get; set; }
        public string Instituicao { get; set; }
        public byte[] Foto { get; set; }
        public DateTime? DataNascimento { get; set; }
        public DateTime? Validade { get; set; }

        /// <summary>Conteúdo do QR code de acesso.</summary>
        public string ConteudoQrCode { get; set; }

        /// <summary>Endereço da página de autenticidade da carteirinha.</summary>
        public string UrlValidacao { get; set; }

        public string DataNascimentoTexto => DataNascimento?.ToString("dd/MM/yyyy") ?? string.Empty;
        public string ValidadeTexto => Validade?.ToString("dd/MM/yyyy") ?? string.Empty;
        public bool PossuiFoto => Foto != null && Foto.Length > 0;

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

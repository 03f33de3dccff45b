/*
 * Bindable timeline message row. It holds identifiers, category, subject, text, send time,
 * category and message images, and action and poll fields.
 */
using SyviRia.Lib.Xamarin.Model;
using System;

namespace SyviRia.Dalberio.ViewModel.Item
{
    public class TimelineV2Item : SOLRITRANotifyObject
    {
        public string Id { get; set; }
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string IdCategoria { get; set; }
        public string NivelEnsino { get; set; }
        public string Assunto { get; set; }
        public string Texto { get; set; }
        public DateTimeOffset DataEnvioMensagem { get; set; }

		private bool _mensagemLida;
		/// <summary>
		/// Raises change notification, so marking a message as read updates bound views.
		/// </summary>
		public bool MensagemLida
		{
			get
			{
				return _mensagemLida;
			}
			set
			{
				_mensagemLida = value;
				RaisePropertyChanged("MensagemLida");
			}
		}
		
        public string CorCategoria { get; set; }
        public byte[] ImagemCategoria { get; set; }

		private bool _selecionado;
		/// <summary>
		/// Raises change notification so a selection change shows at once. Properties that only
		/// have get and set do not raise it.
		/// </summary>
		public bool Selecionado
		{
			get
			{
				return _selecionado;
			}
			set
			{
				_selecionado = value;
				RaisePropertyChanged("Selecionado");
			}
		}
		public string IdImagem { get; set; }
        public byte[] Imagem { get; set; }

		private bool _imagemVisible;
		/// <summary>
		/// Notifies bound views when the message image is shown or hidden. The image bytes in
		/// Imagem raise no notification when replaced.
		/// </summary>
		public bool ImagemVisible
		{
			get
			{
				return _imagemVisible;
			}
			set
			{
				_imagemVisible = value;
				RaisePropertyChanged("ImagemVisible");
			}
		}

		public string CodUsuario { get; set; }
        public string LinkAcao { get; set; }
        public string TipoNotificacao { get; set; }
        public string OpcoesVotacaoEnquete { get; set; }
        public string IdMensagemComum { get; set; }
        public string IdAnexo { get; set; }
    }
}

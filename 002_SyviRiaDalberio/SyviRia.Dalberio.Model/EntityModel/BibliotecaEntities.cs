using SyviRia.Lib.Xamarin.Model;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Model.EntityModel
{
    /// <summary>
    /// Publicação do acervo da biblioteca
    /// </summary>
    public class PublicacaoBiblioteca : SOLRITRANotifyObject
    {
        private byte[] _imagem;
        private bool _isSelected;

        public string Id { get; set; }
        public string Titulo { get; set; }
        public string Autor { get; set; }
        public string Assunto { get; set; }
        public string Tipo { get; set; }
        public string ABNT { get; set; }
        public bool PossuiCapa { get; set; }

        /// <summary>Capa da publicação (bytes lidos de libraries/publications/{id}/cover).</summary>
        public byte[] Capa
        {
            get => _imagem;
            set
            {
                _imagem = value;
                RaisePropertyChanged(nameof(Capa));
                RaisePropertyChanged(nameof(Imagem));
                RaisePropertyChanged(nameof(SemImagem));
            }
        }

        /// <summary>Capa pronta para o Image.Source das páginas (que ligam "Imagem" sem conversor).</summary>
        public ImageSource Imagem
        {
            get
            {
                var capa = _imagem;
                return capa == null || capa.Length == 0 ? null : ImageSource.FromStream(() => new MemoryStream(capa));
            }
        }

        public bool SemImagem => _imagem == null || _imagem.Length == 0;

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; RaisePropertyChanged(nameof(IsSelected)); }
        }
    }

    /// <summary>
    /// Exemplar de uma publicação com os seus campos (situação, localização...)
    /// </summary>
    public class ExemplarPublicacaoBiblioteca : SOLRITRANotifyObject
    {
        private bool _isSelected;

        public string Numero { get; set; }

        /// <summary>Cabeçalho do exemplar na aba Exemplares.</summary>
        public string Titulo { get; set; }

        public List<DetalhesPublicacaoBiblioteca> CamposExemplar { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; RaisePropertyChanged(nameof(IsSelected)); }
        }
    }

    /// <summary>
    /// Campo (nome e texto) de um detalhe da publicação ou de um exemplar
    /// </summary>
    public class DetalhesPublicacaoBiblioteca
    {
        public string NomeCampo { get; set; }
        public string Texto { get; set; }
        public bool IsUrl => Texto != null && (Texto.StartsWith("http://") || Texto.StartsWith("https://"));
    }

    /// <summary>
    /// Linha MARC da publicação ("245 10 $a Título"): etiqueta (Id), indicadores (Numero) e o campo.
    /// </summary>
    public class MarcPublicacaoBiblioteca
    {
        public string Id { get; set; }
        public string Numero { get; set; }
        public string Campo { get; set; }
        public string Texto { get; set; }

        public static MarcPublicacaoBiblioteca FromLinha(string linha)
        {
            var texto = (linha ?? string.Empty).Trim();
            var partes = texto.Split(new[] { ' ' }, 3, System.StringSplitOptions.RemoveEmptyEntries);
            var marc = new MarcPublicacaoBiblioteca { Texto = texto };

            if (partes.Length == 3 && !partes[1].StartsWith("$"))
            {
                marc.Id = partes[0];
                marc.Numero = partes[1];
                marc.Campo = partes[2];
            }
            else if (partes.Length >= 2)
            {
                marc.Id = partes[0];
                marc.Campo = texto.Substring(partes[0].Length).Trim();
            }
            else
            {
                marc.Campo = texto;
            }

            return marc;
        }
    }

    /// <summary>
    /// Aba da página da publicação (exemplares, detalhes, referência, ficha, MARC)
    /// </summary>
    public class TemplatePublicacaoBiblioteca : SOLRITRANotifyObject
    {
        private bool _isSelected;

        public string NomeTemplate { get; set; }
        public string Titulo { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; RaisePropertyChanged(nameof(IsSelected)); }
        }
    }
}

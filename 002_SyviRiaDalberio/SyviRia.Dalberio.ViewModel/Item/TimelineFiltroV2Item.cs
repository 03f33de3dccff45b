/*
 * Bindable timeline filter option. It holds company, branch, category, level, display text, image
 * and colour, plus the group and filter value it represents.
 */
using SyviRia.Lib.Xamarin.Model;
using System.Collections.Generic;
using SyviRia.Dalberio.Model.Enums;

namespace SyviRia.Dalberio.ViewModel.Item
{
    public class TimelineFiltroV2Item : SOLRITRANotifyObject
    {
		public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string IdCategoria { get; set; }
        public string NivelEnsino { get; set; }
        public string Titulo { get; set; }
        public string SubTitulo { get; set; }
        public byte[] Imagem { get; set; }
        public string Cor { get; set; }

	    public GrupoFiltroTimelineV2Enum Grupo { get; set; }

	    public FiltroTimelineV2Enum Filtro { get; set; }

	    public List<FiltroTimelineV2Enum> ParExclusivo { get; set; }

		private bool _selecionado;
		/// <summary>
		/// This is the only property that raises change notification. Edits to the others are not
		/// pushed to bound views.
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
	}
}

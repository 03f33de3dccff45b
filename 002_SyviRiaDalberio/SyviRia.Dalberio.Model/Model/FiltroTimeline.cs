using System;
using System.Collections.Generic;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.Enums;

namespace SyviRia.Dalberio.Model.Model
{
    /// <summary>
    /// Filtro avançado da timeline: situação das notificações, período e categorias.
    /// </summary>
    public class FiltroTimeline
    {
        public List<FiltroTimelineV2Enum> Filtros { get; set; } = new List<FiltroTimelineV2Enum>();
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
        public List<CategoriaNotif> Categorias { get; set; } = new List<CategoriaNotif>();
    }
}

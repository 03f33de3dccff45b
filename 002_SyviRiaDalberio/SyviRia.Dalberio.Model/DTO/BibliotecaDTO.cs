/*
 * Transfer objects for the library: the search-and-reserve permission read from JSON, library
 * units with their search fields, and publications with their copies and per-copy field lists.
 * Units and search fields override ToString to return their description, so lists that render
 * items through ToString show readable text.
 */
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Service;
using System.Collections.Generic;

namespace SyviRia.Dalberio.Model.DTO
{
    public class BibliotecaPermissoes : IBibliotecaPermissoes
    {
        public bool IsPesquisarReservar { get; set; }

        /// <summary>
        /// The result is typed as the interface, while ObjectToJson takes the concrete class, so a
        /// cast back is needed before serializing.
        /// </summary>
        public static IBibliotecaPermissoes JsonToObject(string json) => SOLRITRAJsonHelper<BibliotecaPermissoes>.JsonToObject(json);

        public static string ObjectToJson(BibliotecaPermissoes permissoes) => SOLRITRAJsonHelper<BibliotecaPermissoes>.ObjectToJson(permissoes);
    }

    /// <summary>
    /// Unidade de biblioteca (libraryunitcontexts)
    /// </summary>
    public class UnidadeBibliotecaDTO
    {
        public int companyCode { get; set; }
        public int branchCode { get; set; }
        public int libraryUnitCode { get; set; }
        public string libraryUnitDescription { get; set; }

        public override string ToString() => libraryUnitDescription;
    }

    /// <summary>
    /// Unlike the agenda wrappers, there is no hasNext flag.
    /// </summary>
    public class ItensUnidadeBibliotecaDTO
    {
        public List<UnidadeBibliotecaDTO> items { get; set; }
    }

    /// <summary>
    /// Campo de pesquisa de uma unidade (searchfields): o código é o nome do filtro na pesquisa de publicações
    /// </summary>
    public class CampoPesquisaBibliotecaItemDTO
    {
        public string code { get; set; }
        public string description { get; set; }

        public override string ToString() => description;
    }

    public class CampoPesquisaBibliotecaDTO
    {
        public List<CampoPesquisaBibliotecaItemDTO> items { get; set; }
    }

    public class PublicacaoBibliotecaDTO
    {
        public string id { get; set; }
        public string title { get; set; }
        public string author { get; set; }
        public string subject { get; set; }
        public string type { get; set; }
        public string abnt { get; set; }
        /// <summary>
        /// hasCover and cover are set independently; nothing here keeps them consistent.
        /// </summary>
        public bool hasCover { get; set; }
        public byte[] cover { get; set; }
        public string details { get; set; }
        public string marc { get; set; }
        public string catalogCard { get; set; }
        /// <summary>
        /// Each copy lists its details as name/value pairs in fields rather than as fixed
        /// properties.
        /// </summary>
        public List<ExemplarBibliotecaDTO> exemplaries { get; set; }
    }

    public class ExemplarBibliotecaDTO
    {
        public string exemplaryNumber { get; set; }
        public List<CampoExemplarBibliotecaDTO> fields { get; set; }
    }

    public class CampoExemplarBibliotecaDTO
    {
        public string fieldName { get; set; }
        public string fieldValue { get; set; }
    }

    public class ItensPublicacaoBibliotecaDTO
    {
        public List<PublicacaoBibliotecaDTO> items { get; set; }
    }
}

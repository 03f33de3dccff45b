/*
 * Holds the app's menu identifiers and the timeline filter options. MenuEnum pins explicit numbers
 * 1 to 10. The two timeline enums rely on implicit numbering that starts at 0.
 */
namespace SyviRia.Dalberio.Model.Enums
{
    /// <summary>
    /// Menus (abas) do aplicativo; o valor é o IdMenu do menu de contexto (Account/MenuContextoApp).
    /// </summary>
    public enum MenuEnum
    {
        Mensagens = 1,
        MensagensPessoais = 2,
        Agenda = 3,
        Financeiro = 4,
        Academico = 5,
        Biblioteca = 6,
        CarteirinhaDigital = 7,
        CheckInAula = 8,
        Configuracoes = 9,
        Sobre = 10
    }

    /// <summary>
    /// Neither timeline enum sets values, so each member's number is its position; inserting or
    /// reordering members renumbers any value stored or compared as an integer.
    /// </summary>
    public enum GrupoFiltroTimelineV2Enum
    {
        eGrupoMensagem,
        eGrupoPeriodo,
        eGrupoCategoria
    }

    public enum FiltroTimelineV2Enum
    {
        eNaoLidas,
        eLidas,
        eEnquete,
        eMensagem,
        eComAnexo,
        eSemAnexo,
        eComImagem,
        eSemImagem,
        eHoje,
        eUltimos3Dias,
        eUltimos7Dias,
        eUltimos15Dias,
        eUltimos30Dias,
        eUltimos60Dias,
        eUltimos90Dias,
        eEntreDatas,
        eCategoria
    }
}

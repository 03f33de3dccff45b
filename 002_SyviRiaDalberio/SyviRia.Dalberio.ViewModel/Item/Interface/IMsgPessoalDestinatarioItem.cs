/*
 * Declares one recipient entry: a user code, Nome, image bytes, a relationship string, a TypeItem
 * category and a read flag.
 */
namespace SyviRia.Dalberio.ViewModel.Item.Interface
{
    public interface IMsgPessoalDestinatarioItem
    {
        string CodUsuario { get; set; }
        string Nome { get; set; }
        byte[] Imagem { get; set; }
        string TipoRelacionamentoResponsavel { get; set; }
        /// <summary>
        /// TypeItem is the enum declared next to IMsgPessoalFiltroUsuarioItem in this namespace.
        /// </summary>
        TypeItem Tipo { get; set; }
        bool MensagemLida { get; set; }
    }
}

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Abas da pesquisa de notificações
    /// </summary>
    public enum SearchEnum
    {
        Data,
        Categorias,
        Mensagens
    }
}

namespace SyviRia.Dalberio.ViewModels
{
    /// <summary>
    /// Nomes das propriedades de "Meus dados" usados nas ligações da página.
    /// </summary>
    public static class MeusDadosPageViewModel
    {
        public const string ImagemUsuario = nameof(ImagemUsuario);
        public const string NomeUsuario = nameof(NomeUsuario);
        public const string CodUsuario = nameof(CodUsuario);
        public const string MenuList = nameof(MenuList);
        public const string SelectedMenu = nameof(SelectedMenu);
    }
}

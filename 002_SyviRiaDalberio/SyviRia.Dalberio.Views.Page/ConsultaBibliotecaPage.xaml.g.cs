namespace SyviRia.Dalberio.Views.Page
{
    partial class ConsultaBibliotecaPage
    {
        private global::Xamarin.Forms.CollectionView cvPublicacoes;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ConsultaBibliotecaPage));
            cvPublicacoes = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.CollectionView>(this, "cvPublicacoes");

            cvPublicacoes.ItemTemplate = new global::Xamarin.Forms.DataTemplate(CriarItemBiblioteca);
        }
    }
}

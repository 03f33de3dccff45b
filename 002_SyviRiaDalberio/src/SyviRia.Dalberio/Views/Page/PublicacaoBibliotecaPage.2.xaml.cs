namespace SyviRia.Dalberio.Views.Page
{
    using SyviRia.Dalberio.DataBag;
    using SyviRia.Dalberio.Model;
    using SyviRia.Dalberio.Views.Instancies;
    using SyviRia.Dalberio.Views.Page.Interface;
    using SyviRia.Dalberio.Views.Template;
    using SyviRia.Lib.Xamarin.Forms.Cross.Cell;
    using SyviRia.Lib.Xamarin.Forms.Cross.DataBag;
    using SyviRia.Lib.Xamarin.Forms.Cross.PageTemplate;
    using SyviRia.Lib.Xamarin.Forms.Cross.Prismissive;
    using SyviRia.Lib.Xamarin.Forms.Flakery.ContentPage;
    using SyviRia.Lib.Xamarin.Forms.Flow;
    using SyviRia.Lib.Xamarin.Forms.View.Pages;
    using RM.Dalberio.Lib.Cross.Translation;
    using Xamarin.Forms;

    /// <summary>
    /// Class that represents the <see cref="PublicacaoBibliotecaPage"/> object.
    /// </summary>
    /// <seealso cref="Lib.Forms.View.Pages.SOLRITRAContentPage" />
    /// <seealso cref="Interface.IPublicacaoBibliotecaPage" />
    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, IPublicacaoBibliotecaPage
    {
    }
}

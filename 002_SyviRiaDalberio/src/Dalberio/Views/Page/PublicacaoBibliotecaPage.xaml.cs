/*
 * Builds the library publication page from its compiled XAML and makes the caller's view model the
 * source for every binding declared in that markup.
 */
namespace SyviRia.Dalberio.Views.Page
{
    using SyviRia.Dalberio.Model.DTO.UI;
    using SyviRia.Dalberio.Model.Entity;
    using SyviRia.Dalberio.Views.Page.Interface;
    using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
    using SyviRia.Lib.Xamarin.Forms.View.Media;
    using SyviRia.Lib.Xamarin.Forms.View.Pages;
    using SyviRia.Lib.Xamarin.Forms.View.Popup;
    using SyviRia.Lib.Xamarin.Forms.ViewModel.Command;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, IPublicacaoBibliotecaPage
    {
        #region Construtor

        public PublicacaoBibliotecaPage(ExPublicacaoBibliotecaViewModel viewModel)
        {
            InitializeComponent();
            // Child elements created by InitializeComponent inherit this BindingContext, so their
            // XAML bindings resolve against the supplied view model.
            this.BindingContext = viewModel;
        }

        #endregion


    }
}

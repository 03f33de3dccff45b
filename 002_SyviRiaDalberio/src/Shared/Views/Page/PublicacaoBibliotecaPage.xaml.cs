/*
 * A Xamarin.Forms page whose layout is defined in XAML and compiled at build time. It adds no
 * members of its own beyond building that layout in the constructor.
 */
using SyviRia.Dalberio.Controller;
using SyviRia.Dalberio.Model.Tools;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.View;
using SyviRia.Lib.Xamarin.Forms.Bean;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Forms.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    /// <summary>
    /// Designates the PublicacaoBibliotecaPage.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, IPublicacaoBibliotecaPage
    {
        /// <summary>
        /// PublicacaoBibliotecaPage constructor.
        /// </summary>
        public PublicacaoBibliotecaPage()
        {
            // Builds the controls declared in the page's XAML. If this call is removed, the page
            // shows nothing and any named XAML elements stay null.
            InitializeComponent();
        }
    }
}

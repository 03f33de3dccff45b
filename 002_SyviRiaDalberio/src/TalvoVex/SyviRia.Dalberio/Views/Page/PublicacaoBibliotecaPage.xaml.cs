using SyviRia.Dalberio.ViewModels.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PublicacaoBibliotecaPage :
        SOLRITRAContentPage,
            IPublicacaoBibliotecaPage
    { }

}

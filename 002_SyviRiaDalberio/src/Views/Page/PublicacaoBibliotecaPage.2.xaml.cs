using  SyviRia.Dalberio.Model.Request.Posts;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Printer;
using SyviRia.Dalberio.Model.Request.PublicacaoBiblioteca;
using SyviRia.Dalberio.Model.Response.PublicacaoBiblioteca;
using CarouselView.FormsPlugin.Abstractions;
using SyviRia.Dalberio.Common;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Storage.Abstractions;
using SyviRia.Lib.Xamarin.Data.AzureService.BlobStorage.Adapter;
using SyviRia.Lib.Xamarin.Storage;
using SyviRia.Lib.Xamarin.Forms.View.ViewModel;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Model.Response.Arquivo;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, IPublicacaoBibliotecaPage
    {
    }
}

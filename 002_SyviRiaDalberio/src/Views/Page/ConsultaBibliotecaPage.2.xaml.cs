using CarouselView.FormsPlugin.Abstractions;
using SyviRia.Dalberio.Business;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.Enum;
using SyviRia.Dalberio.Presenter;
using SyviRia.Dalberio.Repository;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Abstract;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Widgets.Base;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Model.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConsultaBibliotecaPage : BaseContentView, IConsultaBibliotecaPage, IRMSPage
    {
    }
}

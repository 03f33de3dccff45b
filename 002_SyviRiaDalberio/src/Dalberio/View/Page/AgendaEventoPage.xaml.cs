using CarouselView.FormsPlugin.Abstractions;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Common.Enums;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Pais;
using SyviRia.Dalberio.Views.Page.Popup;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Service;
using SyviRia.Lib.Xamarin.Service.Message.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage {
        /// <summary>
        /// Esta página possui uma propriedade que guarda a referência de seu ViewModel.
        /// 
        /// Todo model que implementa a interface IAgendaEventoPage será automaticamente associada como BindingContext desta página.
        /// 
        /// Veja que essa associação ocorre na base deste projeto, no arquivo 'SOLRITRA7ContentPage.cs' de mesmo nome da própria Page.
        /// 
        /// O intuíto dessa abordagem é para não perder a referência fortemente tipada deste ViewModel podendo utilizá-la de acordo com
        /// a necessidade do que a página precisa. A outra vantagem é a velocidade na declaração das classes, pois não sendo uma propriedade
        /// não haverá necessidade de notificações através do método OnPropertyChanged.
        /// 
        /// Por padrão a exibição deste model utiliza o conteúdo do 'ListaCarousselPerspectiva', para saber mais sobre como funcionar a 
        /// exibição desse conteúdo veja a documentação do CarouselView.FormsPlugin.
        /// Em adicional será necessário o método OnPagesAppearing e OnPagesDisappearing para iniciar e desalocar a exibição de vídeos.
        /// Caso haja exibição no ListaCaroussel com conteúdo de vídeo.
        /// 
        /// No caso es página em específico nós não precisaremos do HTML gerada pelo CarouselView, pois este gera espaço de título e corpo de
        /// texto, nós vamos utilizar um modelo customizado.
        /// 
        /// </summary>
        AgendaEventoModel _ViewModel;
    }
}

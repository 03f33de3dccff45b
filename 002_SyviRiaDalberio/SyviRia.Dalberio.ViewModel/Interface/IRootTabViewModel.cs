using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.DTO;


namespace SyviRia.Dalberio.ViewModel.Interface
{
    /// <summary>
    /// Contract for the root tab screen: tab navigation commands, menu state, login flow, push
    /// navigation and the initial service loading.
    /// </summary>
    public interface IRootTabViewModel : IRMSViewModelBase
    {
        #region Properties

        int PositionSelected { get; set; }
        ICommand NavigateTimelineCommand { get; }
        ICommand NavigateAcademicoCommand { get; }
        ICommand NavigateConfiguracoesCommand { get; }
        ICommand NavigateFinanceiroCommand { get; }
        ICommand NavigateMsgPessoalCommand { get; }
        /// <summary>
        /// Menu entries are tab item view models parameterised with this interface.
        /// </summary>
        ObservableCollection<BaseTabItemViewModel<IRootTabViewModel>> Menu { get; set; }
        BaseTabItemViewModel<IRootTabViewModel> SelectedMenu { get; set; }

        Task NavigateMessageIndividualReceived();

        /// <summary>
        /// Inicializa sincronização
        /// </summary>
        /// <param name="navigateToTimeline">Flag que indica se realmente deseja navegar para parte inicial do aplicativo.</param>
        void Init(bool navigateToTimeline, bool validLogin = false);

        Task InitLoginAsync(bool navigateToTimeline);

        /// <summary>
        /// Async counterpart of Init, taking the same parameters.
        /// </summary>
        Task InitAsync(bool navigateToTimeline, bool validLogin = false);

        void SelectMenuDefault();

        Task<bool> LoginValido();
        Task ShowLoginPage(bool showMessage);

        Task<string> CarregarTextoMensagem(string id);

        Task ShowChangePassword(string codUsuario);

        bool IsVisibleAcademico { get; set; }

        void UpdatePainelMsgPessoal(string mensagemTost = null);

        /// <summary>
        /// Verifica se push foi recebido quando o app estava em segundo plano.
        /// Se sim navega até a página relcionado ao tipo de push recebido.
        /// </summary>
        /// <param name="notifyObj">Notificação recebida</param>
        /// <returns></returns>
        Task NavigatePushReceivedAsync(object notifyObj, bool isLogin = false);
        
        /// <summary>
        /// Executa no momento do login, ou sempre inicialização do app, a pesquisa de informações referente ao:
        /// - Login
        /// - Parâmetros Dalberio
        /// - Temas
        /// - Permissões do estudante/responsável
        /// </summary>
        /// <param name="execLogin">Define se o login do usuario será carregado</param>
        /// <param name="execParametros">Define se os parametros dalberio serão carregados</param>
        /// <param name="execTema">Define se o tema serão carregados</param>
        /// <param name="execPermissoes">Define se as permissões serão carregadas</param>
        /// <param name="execParametrizacao">Define se a parametrização será carregada</param>
        /// <param name="execMenuContextoApp">Define se o menu de contexto 'pai' será carregada</param>
        Task RunServiceAsync(bool execLogin = true, bool execParametros = true, bool execTema = true, bool execPermissoes = true, bool execParametrizacao = true, bool execMenuContextoApp = true);

        WebViewSource Html { get; set; }

        bool CanGoBack { get; set; }

        ICommand SelectedMenuCommand { get; }


        void LoadMenuPrincipal();

        List<MenuApp> MenuAppDefault();

        bool IsMenuSelected(MenuEnum menuEnum);

        /// <summary>
        /// Delegates rather than methods, so their behaviour comes from whoever assigns them. The
        /// two string arguments of RefreshNavigationBar are not named here.
        /// </summary>
        Action<ScrollToPosition> ScrollToMenu { get; set; }
        Action<string,string> RefreshNavigationBar { get; set; }
        #endregion
    }
}

/*
 * Root tab page view model. It builds the tab list from the institution's context menu filtered by
 * the user's permissions, switches tabs, starts the login flow and routes tapped push
 * notifications. OnAppearing starts the setup once: session check, login page if needed, tab list,
 * default tab, device registration, then any notification stored earlier. RunServiceAsync
 * refreshes settings in a fixed order, because later steps read values that earlier ones write.
 * Tabs are view models resolved from the container and reused when the list is rebuilt. The
 * selected academic tab's Html and CanGoBack are mirrored here through its change events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Página raiz: barra de abas montada com as permissões do usuário e o menu de contexto da instituição, a aba
    /// selecionada, o login e a atualização periódica da sessão, dos parâmetros, do tema e das permissões.
    /// </summary>
    public class RootTabViewModel : BaseViewModel, IRootTabViewModel
    {
        /// <summary>
        /// The tabs on screen. CriaAba reuses instances found here by view model type, so a rebuild
        /// keeps the same tab objects.
        /// </summary>
        private ObservableCollection<BaseTabItemViewModel<IRootTabViewModel>> _menu = new ObservableCollection<BaseTabItemViewModel<IRootTabViewModel>>();
        private BaseTabItemViewModel<IRootTabViewModel> _selectedMenu;
        /// <summary>
        /// Index of SelectedMenu within Menu. SelecionaMenu and LoadMenuPrincipal keep it in step.
        /// </summary>
        private int _positionSelected;
        private bool _isVisibleAcademico;
        private WebViewSource _html;
        private bool _canGoBack;
        /// <summary>
        /// Ensures OnAppearing starts the setup only the first time the page appears.
        /// </summary>
        private bool _iniciado;
        private ICommand _selectedMenuCommand;

        public RootTabViewModel() : base()
        {
        }

        #region Propriedades

        public ObservableCollection<BaseTabItemViewModel<IRootTabViewModel>> Menu
        {
            get => _menu;
            set { _menu = value; RaisePropertyChanged(nameof(Menu)); }
        }

        public BaseTabItemViewModel<IRootTabViewModel> SelectedMenu
        {
            get => _selectedMenu;
            set { _selectedMenu = value; RaisePropertyChanged(nameof(SelectedMenu)); }
        }

        public int PositionSelected
        {
            get => _positionSelected;
            set { _positionSelected = value; RaisePropertyChanged(nameof(PositionSelected)); }
        }

        public bool IsVisibleAcademico
        {
            get => _isVisibleAcademico;
            set { _isVisibleAcademico = value; RaisePropertyChanged(nameof(IsVisibleAcademico)); }
        }

        public WebViewSource Html
        {
            get => _html;
            set { _html = value; RaisePropertyChanged(nameof(Html)); }
        }

        public bool CanGoBack
        {
            get => _canGoBack;
            set { _canGoBack = value; RaisePropertyChanged(nameof(CanGoBack)); }
        }

        public bool PermitePgtoAutomatico => Settings?.Parametrizacao?.Educacional?.PermitePagamentoAutomatico ?? false;

        /// <summary>
        /// Callbacks assigned from outside this class. Both are null-checked before use.
        /// </summary>
        public Action<ScrollToPosition> ScrollToMenu { get; set; }

        public Action<string, string> RefreshNavigationBar { get; set; }

        /// <summary>
        /// Resolved from the container on each read.
        /// </summary>
        private ILoginViewModel LoginVM => SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();

        #endregion

        #region Comandos

        public ICommand SelectedMenuCommand => _selectedMenuCommand ?? (_selectedMenuCommand = new Command(item =>
            SelecionaMenu(item as BaseTabItemViewModel<IRootTabViewModel>)));

        /// <summary>
        /// These navigation commands are created anew on each read. Each selects the tab whose view
        /// model type matches, and does nothing if no such tab is in Menu.
        /// </summary>
        public ICommand NavigateTimelineCommand => new Command(() => SelecionaMenu(typeof(ITimelineV2ViewModel)));

        public ICommand NavigateConfiguracoesCommand => new Command(() => SelecionaMenu(typeof(ISettingsViewModel)));

        public ICommand NavigateFinanceiroCommand => new Command(() => SelecionaMenu(typeof(IFinanceiroViewModel)));

        public ICommand NavigateMsgPessoalCommand => new Command(() => SelecionaMenu(typeof(IMsgPessoalPainelViewModel)));

        /// <summary>Abre a área acadêmica; o parâmetro opcional é a ação (link) a abrir no portal.</summary>
        public ICommand NavigateAcademicoCommand => new Command(acao =>
        {
            // A non-blank string parameter is stored on the academic view model before the tab is
            // selected, so it is in place when the tab appears. Any other parameter only selects
            // the tab.
            var academico = SOLRITRADependencyResolver.Container.GetService<IAcademicoViewModel>();
            if (academico != null && acao is string link && !string.IsNullOrWhiteSpace(link))
                academico.AcaoEducaMobile = link;
            SelecionaMenu(typeof(IAcademicoViewModel));
        });

        public ICommand GerenciarCarteiraDigitalCommand => new Command(async () =>
            await PageContext.PushAsync<IGerenciarCarteiraPage, IGerenciarCarteiraViewModel>());

        public ICommand GerenciarPagamentoAutomaticoCommand => new Command(async () =>
            await PageContext.PushAsync<IGerenciarPagamentoAutomaticoPage, IGerenciarPagamentoAutomaticoViewModel>());

        public ICommand GerenciarMenuFinanceiroCommand => new Command(async () =>
        {
            // The second option exists only when automatic payment is allowed, and the Count check
            // keeps opcoes[1] from being read when it is absent. Cancel or any other answer
            // matches neither option and does nothing.
            var opcoes = new List<string> { Translator["SEduGerenciarCarteiraDigital"] };
            if (PermitePgtoAutomatico)
                opcoes.Add(Translator["SEduGerenciarPagamentoAutomatico"]);

            string opcao = await Application.Current.MainPage.DisplayActionSheet(Translator["SEduLabelFinanceiro"], Translator["SEduCaptionCancelar"], null, opcoes.ToArray());
            if (opcao == opcoes[0])
                GerenciarCarteiraDigitalCommand.Execute(null);
            else if (opcoes.Count > 1 && opcao == opcoes[1])
                GerenciarPagamentoAutomaticoCommand.Execute(null);
        });

        #endregion

        #region Inicialização e login

        /// <summary>Na primeira vez que a página raiz aparece: login (se preciso), menu e aba inicial.</summary>
        public override void OnAppearing()
        {
            base.OnAppearing();
            if (!_iniciado)
            {
                _iniciado = true;
                Init(true, true);
            }
        }

        public void Init(bool navigateToTimeline, bool validLogin = false)
        {
            // Fire-and-forget: the task is discarded, and InitAsync catches its own exceptions and
            // shows them as an alert.
            _ = InitAsync(navigateToTimeline, validLogin);
        }

        public async Task InitAsync(bool navigateToTimeline, bool validLogin = false)
        {
            try
            {
                // Not logged in: the login page opens without the invalid-password message. Logged
                // in but failing LoginValido, which is checked only when validLogin is true: the
                // login page opens with the message.
                if (Settings?.UsuarioLogado != true)
                {
                    await ShowLoginPage(false);
                    return;
                }

                if (validLogin && !await LoginValido())
                {
                    await ShowLoginPage(true);
                    return;
                }

                // Tabs must exist before the default tab or a notification target can be selected,
                // because selection looks tabs up in Menu.
                LoadMenuPrincipal();
                if (navigateToTimeline)
                    SelectMenuDefault();

                await RegistraDispositivoAsync();
                await VerificaNotificacaoSelecionadaAsync();
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        /// <summary>
        /// Depois do login: carrega parâmetros, tema, permissões e menus, monta as abas e registra o aparelho.
        /// </summary>
        public async Task InitLoginAsync(bool navigateToTimeline)
        {
            IsBusy = true;
            // Runs every refresh except the automatic login, since a login has just happened.
            await RunServiceAsync(false, true, true, true, true, true);
            IsBusy = false;

            SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>()?.SetCarregamentoInicial();
            App.Instance?.RunTaskDownloadSqliteUsers();

            LoadMenuPrincipal();
            if (navigateToTimeline)
                SelectMenuDefault();

            await RegistraDispositivoAsync();
            await VerificaNotificacaoSelecionadaAsync();
        }

        /// <summary>
        /// Sessão válida: usuário logado e, passado o tempo do último login, login automático aceito.
        /// </summary>
        public async Task<bool> LoginValido()
        {
            var settings = Settings;
            // Missing settings, a logged-out state or an expired access flag each mean invalid,
            // without any network call.
            if (settings == null || !settings.UsuarioLogado || settings.UserAccessExpired)
                return false;

            // LastLoginDate works as a deadline: before it, the session is accepted without
            // contacting the server.
            if (DateTime.Now <= settings.LastLoginDate)
                return true;

            var usuario = LoginVM.GetUsuarioLogadoDTO();
            var retorno = await LoginVM.LoginAutomatico(usuario);
            // Only a refusal (401 or 403) invalidates the session. Success or any other status,
            // such as 500, keeps the user logged in.
            return retorno.Success || (retorno.StatusCode != System.Net.HttpStatusCode.Unauthorized && retorno.StatusCode != System.Net.HttpStatusCode.Forbidden);
        }

        public async Task ShowLoginPage(bool showMessage)
        {
            // Checks only the top of the modal stack.
            if (Application.Current?.MainPage?.Navigation.ModalStack.LastOrDefault() is ILoginPage)
                return; // o login já está na tela: um login basta

            await PageContext.PushModalAsync<ILoginPage, ILoginViewModel>(vm =>
            {
                vm.UsuarioLogin = null;
                vm.ShowInvalidPasswordMessage = showMessage;
            });
        }

        public async Task ShowChangePassword(string codUsuario)
        {
            await PageContext.PushModalAsync<IChangePasswordPage, IChangePasswordViewModel>(vm =>
                vm.UsuarioLogin = new SocialLoginDTO { CodUsuario = codUsuario });
        }

        #endregion

        #region Menu

        /// <summary>Menus padrão, quando a instituição não define o menu do contexto do usuário.</summary>
        public List<MenuApp> MenuAppDefault()
        {
            // Eight defaults, all active. BR comes from the translator and US is fixed English
            // text, which LoadMenuPrincipal uses for an English UI.
            return new List<MenuApp>
            {
                new MenuApp { IdMenu = (int)MenuEnum.Mensagens, Ativo = true, BR = Translator["SEduLabelNotificacoes"], US = "Notifications" },
                new MenuApp { IdMenu = (int)MenuEnum.MensagensPessoais, Ativo = true, BR = Translator["SEduCaptionMensagensPessoais"], US = "Messages" },
                new MenuApp { IdMenu = (int)MenuEnum.Agenda, Ativo = true, BR = Translator["SEduLabelAgenda"], US = "Agenda" },
                new MenuApp { IdMenu = (int)MenuEnum.Financeiro, Ativo = true, BR = Translator["SEduLabelFinanceiro"], US = "Finance" },
                new MenuApp { IdMenu = (int)MenuEnum.Academico, Ativo = true, BR = Translator["SEduLabelAcademico"], US = "Academic" },
                new MenuApp { IdMenu = (int)MenuEnum.Biblioteca, Ativo = true, BR = Translator["SEduLabelBiblioteca"], US = "Library" },
                new MenuApp { IdMenu = (int)MenuEnum.CarteirinhaDigital, Ativo = true, BR = Translator["SEduLabelCarteirinhaDigital"], US = "Student card" },
                new MenuApp { IdMenu = (int)MenuEnum.CheckInAula, Ativo = true, BR = Translator["SEduLabelCheckInAula"], US = "Check-in" }
            };
        }

        /// <summary>
        /// Monta as abas: menus ativos do contexto do usuário (ou os padrão) que as permissões liberam, mais
        /// Configurações e Sobre.
        /// </summary>
        public void LoadMenuPrincipal()
        {
            var abas = new List<BaseTabItemViewModel<IRootTabViewModel>>();
            // An English UI is decided from the two-letter language code of the current UI
            // culture.
            bool ingles = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "en";

            foreach (var menu in MenusDoContexto().Where(m => m.Ativo))
            {
                var aba = CriaAba((MenuEnum)menu.IdMenu);
                // Skips menus the user cannot access, ids that CriaAba does not handle, and tabs
                // already in the new list.
                if (aba == null || abas.Contains(aba))
                    continue;

                // Example: with an English UI and US "Agenda", the label is "Agenda". A blank US
                // falls back to BR.
                aba.LabelMenu = ingles && !string.IsNullOrWhiteSpace(menu.US) ? menu.US : menu.BR;
                abas.Add(aba);
            }

            // Settings and About are appended after the context menus whenever CriaAba resolves
            // them, with translated labels.
            foreach (var fixo in new[] { MenuEnum.Configuracoes, MenuEnum.Sobre })
            {
                var aba = CriaAba(fixo);
                if (aba == null)
                    continue;
                aba.LabelMenu = fixo == MenuEnum.Configuracoes ? Translator["SEduLabelConfiguracoes"] : Translator["SEduLabelSobre"];
                abas.Add(aba);
            }

            // The previous selection survives a rebuild only if the same instance is in the new
            // list, and then its new index is published. Otherwise the selection is cleared and no
            // other tab is selected.
            var selecionado = SelectedMenu;
            Menu = new ObservableCollection<BaseTabItemViewModel<IRootTabViewModel>>(abas);
            // Raised here because a refresh may have changed the parametrisation this flag reads.
            RaisePropertyChanged(nameof(PermitePgtoAutomatico));

            if (selecionado != null && Menu.Contains(selecionado))
                PositionSelected = Menu.IndexOf(selecionado);
            else
                SelectedMenu = null;
        }

        private List<MenuApp> MenusDoContexto()
        {
            var usuario = Settings?.Usuario;
            var contextos = Settings?.MenuContextoApp;
            // No user, or no context menus, means the defaults are used.
            if (usuario == null || contextos == null || contextos.Count == 0)
                return MenuAppDefault();

            // Fallback chain: first a context matching CodColigada, CodFilial and CodTipoCurso
            // against NivelEnsino; then the first with the same CodColigada; then the first
            // context. Example: a user with (1, 2, 3) and contexts (1, 5, 3) and (4, 2, 3) gets
            // (1, 5, 3).
            var contexto = contextos.FirstOrDefault(c => c.CodColigada == usuario.CodColigada && c.CodFilial == usuario.CodFilial
                                                     && c.CodTipoCurso == usuario.NivelEnsino)
                           ?? contextos.FirstOrDefault(c => c.CodColigada == usuario.CodColigada)
                           ?? contextos[0];

            // A context whose MenuApp is null or empty falls back to the defaults.
            return contexto.MenuApp?.Count > 0 ? contexto.MenuApp : MenuAppDefault();
        }

        /// <summary>
        /// View model da aba do menu, se o usuário tem acesso a ela.
        /// </summary>
        private BaseTabItemViewModel<IRootTabViewModel> CriaAba(MenuEnum menu)
        {
            // The gated cases dereference settings without a null check, so this expects settings
            // to be loaded.
            var settings = Settings;
            Type tipo = null;
            string icone = null;

            switch (menu)
            {
                // Mensagens, Configuracoes and Sobre need no permission. Every other case leaves
                // tipo null, and so returns null, unless its permission or parameter is present.
                case MenuEnum.Mensagens:
                    tipo = typeof(ITimelineV2ViewModel);
                    icone = SOLRITRALabelIcons.Notificacao;
                    break;
                case MenuEnum.MensagensPessoais:
                    if (settings.PermissoesRM?.IsMensagensPessoais == true)
                    {
                        tipo = typeof(IMsgPessoalPainelViewModel);
                        icone = SOLRITRALabelIcons.MsgPessoal;
                    }
                    break;
                case MenuEnum.Agenda:
                    if (settings.PermissoesAgenda?.IsAcessoProfessor == true || settings.PermissoesAgenda?.IsAcessoResponsavel == true)
                    {
                        tipo = typeof(IAgendaBaseViewModel);
                        icone = SOLRITRALabelIcons.Calendario;
                    }
                    break;
                case MenuEnum.Financeiro:
                    // Financeiro needs both the parametrisation switch and MenuPermitido equal to
                    // "Financeiro". RunServiceAsync writes MenuPermitido after its
                    // payment-permission check.
                    if (settings.Parametrizacao?.Educacional?.HabilitarFinanceiroDalbeRio == true && settings.MenuPermitido == nameof(MenuEnum.Financeiro))
                    {
                        tipo = typeof(IFinanceiroViewModel);
                        icone = SOLRITRALabelIcons.Financeiro;
                    }
                    break;
                case MenuEnum.Academico:
                    // The academic tab only needs the portal address to be set.
                    if (!string.IsNullOrWhiteSpace(settings.Parametros?.UrlEducaMobile))
                    {
                        tipo = typeof(IAcademicoViewModel);
                        icone = SOLRITRALabelIcons.Academico;
                    }
                    break;
                case MenuEnum.Biblioteca:
                    if (settings.PermissoesBiblioteca?.IsPesquisarReservar == true)
                    {
                        tipo = typeof(IConsultaBibliotecaViewModel);
                        icone = SOLRITRALabelIcons.Visualizar;
                    }
                    break;
                case MenuEnum.CarteirinhaDigital:
                    if (settings.PermissoesCarteirinhaDigital?.PermiteAcesso == true)
                    {
                        tipo = typeof(ICarteirinhaDigitalViewModel);
                        icone = SOLRITRALabelIcons.UserLogin;
                    }
                    break;
                case MenuEnum.CheckInAula:
                    if (settings.PermissoesCheckInAula?.PermiteAcesso == true)
                    {
                        tipo = typeof(ICheckInAulaViewModel);
                        icone = SOLRITRALabelIcons.CheckCircular;
                    }
                    break;
                case MenuEnum.Configuracoes:
                    tipo = typeof(ISettingsViewModel);
                    icone = SOLRITRALabelIcons.Configuracoes;
                    break;
                case MenuEnum.Sobre:
                    tipo = typeof(ICompartilharAppViewModel);
                    icone = SOLRITRALabelIcons.Compartilhar;
                    break;
            }

            if (tipo == null)
                return null;

            // An existing tab with the same view model type is reused, keeping its bound state.
            // Otherwise the view model is resolved from the container, and a result that is not a
            // tab view model gives null.
            var existente = Menu?.FirstOrDefault(m => m.VMType == tipo);
            var aba = existente ?? SOLRITRADependencyResolver.Container.GetService(tipo) as BaseTabItemViewModel<IRootTabViewModel>;
            // The icon is reassigned on every call, also for a reused tab.
            if (aba != null)
                aba.IconMenu = icone;
            return aba;
        }

        public void SelectMenuDefault()
        {
            if (Menu == null || Menu.Count == 0)
                return;

            SelecionaMenu(Menu[0]);
            ScrollToMenu?.Invoke(ScrollToPosition.Start);
        }

        public bool IsMenuSelected(MenuEnum menuEnum)
        {
            // Maps the enum to a view model type and compares it with the selected tab's type. Any
            // value not listed, Sobre included, maps to the about view model type.
            return SelectedMenu != null && SelectedMenu.VMType == TipoDoMenu(menuEnum);
        }

        private static Type TipoDoMenu(MenuEnum menu)
        {
            switch (menu)
            {
                case MenuEnum.Mensagens: return typeof(ITimelineV2ViewModel);
                case MenuEnum.MensagensPessoais: return typeof(IMsgPessoalPainelViewModel);
                case MenuEnum.Agenda: return typeof(IAgendaBaseViewModel);
                case MenuEnum.Financeiro: return typeof(IFinanceiroViewModel);
                case MenuEnum.Academico: return typeof(IAcademicoViewModel);
                case MenuEnum.Biblioteca: return typeof(IConsultaBibliotecaViewModel);
                case MenuEnum.CarteirinhaDigital: return typeof(ICarteirinhaDigitalViewModel);
                case MenuEnum.CheckInAula: return typeof(ICheckInAulaViewModel);
                case MenuEnum.Configuracoes: return typeof(ISettingsViewModel);
                default: return typeof(ICompartilharAppViewModel);
            }
        }

        private void SelecionaMenu(Type tipo)
        {
            var aba = Menu?.FirstOrDefault(m => m.VMType == tipo);
            if (aba != null)
                SelecionaMenu(aba);
        }

        /// <summary>
        /// Seleciona a aba: marca o item, mostra a página da aba (ou a área acadêmica) e avisa o view model da aba.
        /// </summary>
        private void SelecionaMenu(BaseTabItemViewModel<IRootTabViewModel> aba)
        {
            // Only tabs in the current Menu can be selected.
            if (aba == null || Menu == null || !Menu.Contains(aba))
                return;

            // Exactly one tab keeps IsSelectedMenu, compared by reference.
            foreach (var item in Menu)
                item.IsSelectedMenu = ReferenceEquals(item, aba);

            SelectedMenu = aba;
            PositionSelected = Menu.IndexOf(aba);
            Title = aba.LabelMenu;

            // The agenda mode is set on every selection: professor when the user has professor
            // access, otherwise guardian.
            if (aba is AgendaBaseViewModel agenda)
                agenda.TipoRegistro = Settings.PermissoesAgenda?.IsAcessoProfessor == true ? TypeItem.Professor : TypeItem.Responsavel;

            // Opening the personal-messages tab clears its counter, which UpdatePainelMsgPessoal
            // increments.
            if (aba.VMType == typeof(IMsgPessoalPainelViewModel))
                aba.Badge = 0;

            // The binding hooks run once per tab instance, on its first selection. OnAppearing
            // then runs on every selection.
            if (!aba.AlreadyBind)
            {
                aba.BeforeBinding();
                aba.AfterBinding();
            }

            aba.OnAppearing(); // EnableOnAppearing decide só a volta ao aplicativo (App.OnResume)

            var academico = aba as IAcademicoViewModel;
            IsVisibleAcademico = academico != null;
            // For the academic tab, the current Html and CanGoBack are copied here. The handler is
            // removed before it is added, so repeated selections keep a single subscription.
            if (academico != null)
            {
                Html = academico.Html;
                CanGoBack = academico.CanGoBack;
                (academico as INotifyPropertyChanged).PropertyChanged -= Academico_PropertyChanged;
                (academico as INotifyPropertyChanged).PropertyChanged += Academico_PropertyChanged;
            }
        }

        /// <summary>
        /// Mirrors only the two properties the root page shows. Other changes are ignored.
        /// </summary>
        private void Academico_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var academico = (IAcademicoViewModel)sender;
            if (e.PropertyName == nameof(IAcademicoViewModel.Html))
                Html = academico.Html;
            else if (e.PropertyName == nameof(IAcademicoViewModel.CanGoBack))
                CanGoBack = academico.CanGoBack;
        }

        #endregion

        #region Notificações

        public async Task NavigateMessageIndividualReceived()
        {
            var mensagem = Settings.MensagemIndividualReceived;
            if (mensagem == null)
                return;

            // Cleared before navigating, so the stored message is handled once even if navigation
            // throws.
            Settings.MensagemIndividualReceived = null;
            await NavigatePushReceivedAsync(mensagem);
        }

        /// <summary>
        /// Abre o que a notificação tocada indica: mensagem pessoal, agenda ou notificação da timeline.
        /// </summary>
        public async Task NavigatePushReceivedAsync(object notifyObj, bool isLogin = false)
        {
            if (notifyObj == null)
                return;

            // Typed messages go straight to the timeline.
            if (notifyObj is Model.AzureModel.Interface.IMensagemIndividual mensagemIndividual)
            {
                SelecionaMenu(typeof(ITimelineV2ViewModel));
                await SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>().NavegaParaMensagemAsync(mensagemIndividual);
                return;
            }

            // Any other payload becomes JSON text: a string is used as is, a JToken is written
            // without indentation, and other objects are serialised.
            string json = notifyObj as string ?? (notifyObj as JToken)?.ToString(Newtonsoft.Json.Formatting.None) ?? SOLRITRAJsonHelper<object>.ObjectToJson(notifyObj);
            // The upper-cased text is searched for the marker names anywhere, in keys or values,
            // so the match ignores case. The personal-message marker is tested before the agenda
            // marker.
            string texto = json.ToUpperInvariant();

            if (texto.Contains("IDMSGPESSOAL"))
            {
                var msgPessoal = SOLRITRAJsonHelper<NotificationMsgPessoalDTO>.JsonToObject(json);
                // After the tab switch, the panel view model from the container opens the
                // conversation described by the parsed payload.
                SelecionaMenu(typeof(IMsgPessoalPainelViewModel));
                var painel = SOLRITRADependencyResolver.Container.GetService<IMsgPessoalPainelViewModel>();
                if (painel != null)
                    await painel.OpenConversaUsuarioFromNotifyAsync(msgPessoal);
            }
            else if (texto.Contains("CODIGOAGENDA"))
            {
                SelecionaMenu(typeof(IAgendaBaseViewModel));
            }
            else
            {
                // Otherwise the payload is read as a timeline message and opened only if it has a
                // non-blank Id; anything else is ignored.
                var mensagem = SOLRITRAJsonHelper<MensagemIndividual>.JsonToObject(json);
                if (!string.IsNullOrWhiteSpace(mensagem?.Id))
                {
                    SelecionaMenu(typeof(ITimelineV2ViewModel));
                    await SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>().NavegaParaMensagemAsync(mensagem);
                }
            }
        }

        /// <summary>Notificação tocada com o aplicativo fechado (guardada pelo Android).</summary>
        private async Task VerificaNotificacaoSelecionadaAsync()
        {
            var settings = Settings;
            // A stored typed message takes priority over a stored notification id.
            if (settings.MensagemIndividualReceived != null)
            {
                await NavigateMessageIndividualReceived();
                return;
            }

            int id = settings.IdNotifySelected;
            // Zero means no stored selection. The id and its entry are cleared before navigating,
            // and the dictionary is assigned back so the change goes through the settings setter.
            if (id != 0 && settings.ListNotifyReceived.TryGetValue(id, out var notificacao))
            {
                settings.IdNotifySelected = 0;
                var lista = settings.ListNotifyReceived;
                lista.Remove(id);
                settings.ListNotifyReceived = lista;
                await NavigatePushReceivedAsync(notificacao);
            }
        }

        /// <summary>
        /// Mensagem pessoal recebida: recarrega o painel, conta a nova mensagem na aba e mostra o aviso.
        /// </summary>
        public void UpdatePainelMsgPessoal(string mensagemTost = null)
        {
            if (!string.IsNullOrWhiteSpace(mensagemTost))
                SOLRITRADialogUtils.ShowToast(string.Format(Translator["SEduNovaMensagemDe"], mensagemTost));

            // Without a personal-messages tab in Menu, there is no badge and no reload; the toast
            // above still shows.
            var aba = Menu?.FirstOrDefault(m => m.VMType == typeof(IMsgPessoalPainelViewModel));
            if (aba == null)
                return;

            // The counter grows only when that tab is not the one on screen.
            if (!ReferenceEquals(aba, SelectedMenu))
                aba.Badge++;

            // The reload is fire-and-forget.
            _ = (aba as IMsgPessoalPainelViewModel)?.CarregaListaOnline(true);
        }

        public async Task<string> CarregarTextoMensagem(string id)
        {
            // The local store is checked first by cloud id. A missing entry or blank text falls
            // through to the server.
            var local = SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>().GetByIdCloud(id);
            if (!string.IsNullOrEmpty(local?.Texto))
                return local.Texto;

            var usuario = LoginVM.GetUsuarioLogadoDTO();
            // With no logged user the result is an empty string rather than null, and the same
            // holds when the server returns no message.
            if (usuario == null)
                return string.Empty;

            var service = SOLRITRADependencyResolver.Container.GetService<IMensagemService>();
            service.InitService(Config.APIAdrres);
            return (await service.GetMensagem(usuario, id))?.Texto ?? string.Empty;
        }

        #endregion

        #region Serviços

        /// <summary>
        /// Atualiza a sessão e os dados da instituição guardados: login, parâmetros, tema, permissões, parametrização
        /// e menu de contexto.
        /// </summary>
        public async Task RunServiceAsync(bool execLogin = true, bool execParametros = true, bool execTema = true, bool execPermissoes = true, bool execParametrizacao = true, bool execMenuContextoApp = true)
        {
            var settings = Settings;
            var usuario = LoginVM.GetUsuarioLogadoDTO();
            // Nothing is refreshed without a logged user.
            if (usuario == null)
                return;

            var config = Config;
            var container = SOLRITRADependencyResolver.Container;

            // Each step runs through Executa, so a failure is written to debug output and the next
            // step still runs.
            if (execLogin)
                await Executa(async () => await LoginVM.LoginAutomatico(usuario));

            if (execParametros)
                await Executa(async () =>
                {
                    var service = container.GetService<IParametroService>();
                    service.InitService(config.APIAdrres);
                    var parametros = await service.GetParametro(LoginVM.GetUsuarioLogadoDTO(), config.GUID);
                    // Parameters are replaced only when the new ones carry a portal address, so an
                    // unusable response keeps the stored ones.
                    if (!string.IsNullOrWhiteSpace(parametros?.UrlEducaMobile))
                        settings.Parametros = parametros;
                });

            if (execTema)
                await Executa(async () =>
                {
                    var service = container.GetService<IAppTemaService>();
                    service.InitService(config.APIAdrres);
                    var tema = await service.GetTemaApp(config.GUID);
                    // The theme is stored only when it has an Id. The navigation bar callback is
                    // sent to the main thread.
                    if (!string.IsNullOrWhiteSpace(tema?.Id))
                    {
                        settings.Theme = tema;
                        RaiseThemeChanged();
                        Device.BeginInvokeOnMainThread(() => RefreshNavigationBar?.Invoke(tema.MenuTextColor, tema.MenuBackGroundColor));
                    }
                });

            // Every later step needs the portal address. Without one the method stops here, before
            // permissions, parametrisation, context menu, library access and the refresh timestamp
            // are written.
            string url = settings.Parametros?.UrlEducaMobile;
            if (string.IsNullOrWhiteSpace(url))
                return;

            if (execPermissoes)
            {
                // The messages permission uses the CodUsuario captured at the start. The other
                // permission calls read the logged user again.
                await Executa(async () =>
                    settings.PermissoesRM = await container.GetService<IMensagensPessoaisService>().GetPermissoes(url, usuario.CodUsuario));
                await Executa(async () =>
                    settings.PermissoesAgenda = await container.GetService<IAgendaService>().GetPermissoes(url, LoginVM.GetUsuarioLogadoDTO()));
                await Executa(async () =>
                    settings.PermissoesCheckInAula = await container.GetService<ICheckInAulaService>().GetPermissoes(url, LoginVM.GetUsuarioLogadoDTO()));
                await Executa(async () =>
                    settings.PermissoesCarteirinhaDigital = await container.GetService<ICarteirinhaDigitalService>().GetPermissoes(url, LoginVM.GetUsuarioLogadoDTO()));
            }

            // A null parametrisation keeps the stored one.
            if (execParametrizacao)
                await Executa(async () =>
                {
                    var parametrizacao = await container.GetService<IParametrizacaoService>().GetParametrizacao(url, config.GUID);
                    if (parametrizacao != null)
                        settings.Parametrizacao = parametrizacao;
                });

            // Runs after the parametrisation step because it reads settings.Parametrizacao.
            // MenuPermitido becomes "Financeiro" or empty, and CriaAba compares against that.
            if (execPermissoes || execParametrizacao)
                await Executa(async () =>
                {
                    var financeiro = container.GetService<IEduFinanceiroService>();
                    financeiro.InitService(url);
                    var educacional = settings.Parametrizacao?.Educacional;
                    bool permitido = await financeiro.PermissaoValidaMenuPagamento(LoginVM.GetUsuarioLogadoDTO(), educacional?.HabilitarFinanceiroDalbeRio == true, educacional?.VerificarPermissaoPayExtratoFinanceiro == true);
                    settings.MenuPermitido = permitido ? nameof(MenuEnum.Financeiro) : string.Empty;
                });

            if (execMenuContextoApp)
                await Executa(async () =>
                    settings.MenuContextoApp = await container.GetService<IParametrizacaoService>().GetMenuContextoApp(url, config.GUID));

            // Library access is derived here, not fetched, and has to follow the context-menu load
            // that BibliotecaAtiva reads.
            if (execPermissoes || execMenuContextoApp)
                settings.PermissoesBiblioteca = new BibliotecaPermissoes { IsPesquisarReservar = BibliotecaAtiva() };

            // Stores now plus DalberioConstants.CacheMinutesRunServices minutes. A run that only
            // does the login leaves the value unchanged.
            if (execParametros || execTema || execPermissoes || execParametrizacao || execMenuContextoApp)
                settings.LastRunServiceDate = DateTime.Now.AddMinutes(DalberioConstants.CacheMinutesRunServices);
        }

        /// <summary>Biblioteca liberada no menu de contexto da instituição para o usuário.</summary>
        private bool BibliotecaAtiva()
        {
            // The Count check matters: with no context menus, MenusDoContexto returns the
            // defaults, where the library is active, and this condition turns that case into
            // false.
            return MenusDoContexto().Any(m => m.IdMenu == (int)MenuEnum.Biblioteca && m.Ativo)
                   && Settings.MenuContextoApp?.Count > 0;
        }

        /// <summary>
        /// Swallows every exception after writing its message to debug output, so callers never see
        /// the failure.
        /// </summary>
        private static async Task Executa(Func<Task> acao)
        {
            try
            {
                await acao();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Registra este aparelho para o usuário (push) na API cloud e no serviço de push.
        /// </summary>
        private async Task RegistraDispositivoAsync()
        {
            await Executa(async () =>
            {
                // Starts the push registration, then waits in 200 ms steps, at most 50 times
                // (about 10 seconds), until an installation id appears or the user logs out. After
                // the limit it goes on without an id.
                SOLRITRADependencyResolver.Container.GetService<IDalbeRioPush>()?.AzureRegister();
                for (int i = 0; i < 50 && Settings.UsuarioLogado && string.IsNullOrEmpty(Settings.ControleInterno?.InstallationId); i++)
                    await Task.Delay(200); // o registro no Azure (assíncrono) grava a instalação deste login

                var usuario = LoginVM.GetUsuarioLogadoDTO();
                var device = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>();
                if (usuario == null || device == null)
                    return;

                var service = SOLRITRADependencyResolver.Container.GetService<IDispositivoUsuarioService>();
                service.InitService(Config.APIAdrres);

                // Looks up this device's record for the user's CodColigada, CodFilial and device
                // identifier.
                var atual = await service.GetDispositivoUsuarioPorParametro(usuario, usuario.CodColigada, usuario.CodFilial, device.IdentifierID);
                // The existing Id and CreatedAt are carried over so the record is updated in
                // place. UpdatedAt is always set to now.
                var dispositivo = new DispositivosUsuario
                {
                    Id = atual?.Id,
                    CodInstituicao = usuario.CodInstituicao,
                    CodColigada = usuario.CodColigada,
                    CodFilial = usuario.CodFilial,
                    CodUsuario = usuario.CodUsuario,
                    CodDispostivo = device.IdentifierID,
                    CodInstalacaoAzure = Settings.ControleInterno?.InstallationId,
                    VersaoAPP = device.VersionApp,
                    CreatedAt = atual?.CreatedAt,
                    UpdatedAt = DateTimeOffset.Now
                };

                // No existing Id means a create (POST), otherwise an update (PUT). The returned
                // record is stored in settings.
                Settings.DispositivoUsuario = string.IsNullOrWhiteSpace(atual?.Id)
                    ? await service.PostDispositivoUsuario(usuario, dispositivo)
                    : await service.PutDispositivoUsuario(usuario, dispositivo);
            });
        }

        #endregion
    }
}

/*
 * Backs the automatic payment management screen. PreencheRecorrencias loads the user's recurring
 * payments from IEduFinanceiroService into ListaRecorrencia. The delete command asks for
 * confirmation, sends the chosen item and the current list to the service, and then has the view
 * re-read the has-payment and no-payment flags. IsLoading and ListaRecorrencia together drive
 * NaoPossuiPagamentoAutomatico, so the empty-state flag stays off while a request runs. A second
 * command opens the card list page for the chosen recurrence, and an UnauthorizedAccessException
 * during loading clears the stored user and opens the login page modally.
 */
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Data.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using SyviRia.Lib.Xamarin.Data;
using System.Collections.ObjectModel;

namespace SyviRia.Dalberio.ViewModel
{
    public class GerenciarPagamentoAutomaticoViewModel : BaseViewModel, IGerenciarPagamentoAutomaticoViewModel
    {
        /// <summary>
        /// Replacing the collection also notifies PossuiPagamentoAutomatico, because that flag is
        /// computed from it; NaoPossuiPagamentoAutomatico is recomputed only through the IsLoading
        /// setter.
        /// </summary>
        public ObservableCollection<PaymentRecurringDto> ListaRecorrencia
        {
            get { return _listaRecorrencia; }
            set
            {
                _listaRecorrencia = value;
                RaisePropertyChanged(nameof(ListaRecorrencia));
                RaisePropertyChanged(nameof(PossuiPagamentoAutomatico));
            }
        }

        private bool _isLoading = false;

        /// <summary>
        /// While true, the no-payment flag is forced off so the empty state is not shown during a
        /// load or delete; setting it back to false recomputes that flag from ListaRecorrencia, so
        /// callers must assign the list before clearing IsLoading.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                _isLoading = value;
                if (IsLoading)
                    NaoPossuiPagamentoAutomatico = false;
                else
                    NaoPossuiPagamentoAutomatico = ListaRecorrencia.IsNullOrEmpty();

                RaisePropertyChanged(nameof(IsLoading));
            }
        }
        /// <summary>
        /// True only for a non-null list with at least one item, so a list with Count 0 gives
        /// false.
        /// </summary>
        public bool PossuiPagamentoAutomatico => ListaRecorrencia != null && ListaRecorrencia.Count > 0;

        /// <summary>
        /// In this class it is assigned only from the IsLoading setter, and it starts false so no
        /// empty state appears before the first load.
        /// </summary>
        private bool _naoPossuiPagamentoAutomatico = false;

        public bool NaoPossuiPagamentoAutomatico {
            get
            {
                return _naoPossuiPagamentoAutomatico;
            }
            set
            {
                _naoPossuiPagamentoAutomatico = value;
                RaisePropertyChanged(nameof(NaoPossuiPagamentoAutomatico));
            }
        }
        

        /// <summary>
        /// Resolved in the constructor; UsuarioLogado asks it for the current user on every read.
        /// </summary>
        protected ILoginViewModel LoginVM = null;

        public SocialLoginDTO UsuarioLogado => LoginVM.GetUsuarioLogadoDTO();

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        private string _menuTextColorProp = null;

        /// <summary>
        /// Whenever the stored value is null or empty, the getter falls back to the theme colour
        /// and caches it without raising a change notification.
        /// </summary>
        public string MenuTextColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuTextColorProp))
                    _menuTextColorProp = Theme.MenuTextColor;

                return _menuTextColorProp;
            }
            set
            {
                _menuTextColorProp = value;
                RaisePropertyChanged(nameof(MenuTextColorProp));
            }
        }

        private string _menuBackGroundColorProp = null;

        public string MenuBackGroundColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuBackGroundColorProp))
                    _menuBackGroundColorProp = Theme.MenuBackGroundColor;

                return _menuBackGroundColorProp;
            }
            set
            {
                _menuBackGroundColorProp = value;
                RaisePropertyChanged(nameof(MenuBackGroundColorProp));
            }
        }

        /// <summary>
        /// Sends the delete for one recurrence to the service along with ListaRecorrencia. On
        /// success it sets RefreshViewModelOnRootPage on the shared settings and renotifies both
        /// flags so bindings re-read them; an unsuccessful result is passed to
        /// ThrowRequestExceptionMessage.
        /// </summary>
        private async Task ExcluirRecorrencia(PaymentRecurringDto paymentRecurringDto)
        {
            IEduFinanceiroService service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
            service.InitService(Settings?.Parametros?.UrlEducaMobile);
            var ret = await service.ExcluiRecorrencia(UsuarioLogado, paymentRecurringDto, ListaRecorrencia);
            if (ret.Success)
            {
                Settings.RefreshViewModelOnRootPage = true;
                RaisePropertyChanged(nameof(PossuiPagamentoAutomatico));
                RaisePropertyChanged(nameof(NaoPossuiPagamentoAutomatico));
            }
            else
                ThrowRequestExceptionMessage(ret);
        }
        private ICommand _excluirRecorrenciaCommand;


        public ICommand ExcluirRecorrenciaCommand
        {
            get
            {
                // Created once and cached. The parameter is cast with 'as', so anything that is
                // not a PaymentRecurringDto reaches the delete as null. IsLoading is set around
                // the await so the empty-state flag is recomputed from the list after the delete
                // returns, and the loading dialog closes when the using block ends.
                return _excluirRecorrenciaCommand ?? (_excluirRecorrenciaCommand = new Command(
                          async (obj) =>
                          {
                              if (await SOLRITRADialogUtils.ConfirmAsync(Translator["SEduConfirmaExclusaoPagamentoAutomatico"]))
                              {
                                  var paymentRecurringDto = obj as PaymentRecurringDto;

                                  using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCaptionExcluindo"]))
                                  {
                                      IsLoading = true;
                                      await ExcluirRecorrencia(paymentRecurringDto);
                                      IsLoading = false;
                                  }
                              }
                          }, (obj) =>
                               true));
            }
        }

        private ICommand listarCartaoCarteiraCommand;
        /// <summary>
        /// Opens the card list page and hands the tapped recurrence to its view model through the
        /// initializer; the 'as' cast can yield null.
        /// </summary>
        public ICommand ListarCartaoCarteiraCommand =>
            listarCartaoCarteiraCommand ?? (listarCartaoCarteiraCommand = new Command(
                          async (obj) =>
                          {
                              await PageContext.PushAsync<IListagemCartaoAlteracaoRecorrenciaPage, IListagemCartaoAlteracaoRecorrenciaViewModel>(
                                  (vm) =>
                                  {
                                      vm.RecorrenciaSelecionada = obj as PaymentRecurringDto;
                                  });
                          }, (obj) =>
                               true));

        private void SetaTituloPagina()
        {
            this.Title = Translator["SEduPagamentoAutomatico"];
        }

        public GerenciarPagamentoAutomaticoViewModel()
        {
            // Assigning through the setters stores the theme colours and raises their change
            // notifications.
            MenuTextColorProp = Theme.MenuTextColor;
            MenuBackGroundColorProp = Theme.MenuBackGroundColor;
            LoginVM = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
        }

        /// <summary>
        /// Starts as an empty collection, so the IsLoading setter and PossuiPagamentoAutomatico
        /// have a list to read before the first load.
        /// </summary>
        ObservableCollection<PaymentRecurringDto> _listaRecorrencia = new System.Collections.ObjectModel.ObservableCollection<PaymentRecurringDto>();

        /// <summary>
        /// Sets the page title from its translation key before the base binding step runs.
        /// </summary>
        public override async void BeforeBinding()
        {
            SetaTituloPagina();
            base.BeforeBinding();
        }

        /// <summary>
        /// Clears the stored user, then pushes the login page modally with an empty login and a
        /// flag that says whether to show the invalid-password message.
        /// </summary>
        public async Task ShowLoginPage(bool showMessage)
        {
            Settings.Usuario = null;
            await PageContext.PushModalAsync<ILoginPage, ILoginViewModel>((vm) =>
            {
                vm.UsuarioLogin = null;
                vm.ShowInvalidPasswordMessage = showMessage;
            });
        }

        /// <summary>
        /// Empties the list first so any bound list clears while the request runs, then replaces it
        /// with the service result. IsLoading goes false only after that assignment, so the
        /// empty-state flag reflects the new data.
        /// </summary>
        public async Task PreencheRecorrencias()
        {
            using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregandoPagamentoAutomatico"]))
            {
                IsLoading = true;
                ListaRecorrencia = new System.Collections.ObjectModel.ObservableCollection<PaymentRecurringDto>();
                try
                {
                    IEduFinanceiroService service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();

                    service.InitService(Settings?.Parametros?.UrlEducaMobile);
                    ListaRecorrencia = await service.GetRecorrencias<PaymentRecurringDto>(UsuarioLogado);
                    IsLoading = false;
                }
                catch (UnauthorizedAccessException uae)
                {
                    // An unauthorized response shows its message, then queues the login page on
                    // the main thread with the invalid-password message turned on.
                    SOLRITRADialogUtils.ShowAlert(uae.Message);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ShowLoginPage(true);
                    });
                }
                catch (Exception ex)
                {
                    // Other failures end the loading state and show the message; ending it
                    // recomputes the empty-state flag from the list that was emptied before the
                    // request.
                    IsLoading = false;
                    SOLRITRADialogUtils.ShowAlert(ex.Message);
                }
            }
        }
    }
}

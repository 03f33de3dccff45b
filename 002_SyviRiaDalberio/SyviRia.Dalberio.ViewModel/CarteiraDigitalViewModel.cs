/*
 * Drives a card-selection payment screen that shows the user's saved digital-wallet cards,
 * followed by one placeholder entry for adding a new card. PreencheCarteiraDigital loads the cards
 * from the finance service, copies them into DadosCartao, appends the placeholder and sets the
 * card type from the current carousel position. SelectedImagePosition follows the carousel: the
 * last index is the placeholder, so paying is disabled there and tapping the centre image opens
 * card registration instead. BeforeBinding fills the installment list before the base binding
 * runs, then resets the installment count to one. Just before payment,
 * PreencheDadosCartaoAntesPagamento copies the selected card's code, flag and type into
 * DadosCartao.
 */
using Acr.UserDialogs;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Helpers;
using Xamarin.Forms;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using System.Collections.Generic;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Helpers.Converter.PagamentoCartao;
using SyviRia.Dalberio.Extensions;
using SyviRia.Dalberio.Model.DTO;

namespace SyviRia.Dalberio.ViewModel
{
    public class CarteiraDigitalViewModel : BasePagamentoViewModel, ICarteiraDigitalViewModel
    {
        /// <summary>
        /// Bound to the carousel; after a load its last element is the placeholder with
        /// DigitalWalletCode 0 and an empty card number.
        /// </summary>
        private ObservableCollection<DigitalWalletDto> _listaCarteiraDigital = new ObservableCollection<DigitalWalletDto>();
        private int _selectedImagePosition;
        private ObservableCollection<int> _listaNumeroParcelas = new ObservableCollection<int>();
        private bool _popupPagarVisible;
        private string _menuTextColorProp;
        private string _menuBackGroundColorProp;
        private ICommand _incluirCartaoCarteiraCommand;
        private ICommand _incluirCartaoCarteiraCenterImageCommand;
        private ICommand _pagarComOutroCartaoCommand;
        private ICommand _gerenciarCarteiraCommand;

        public ObservableCollection<DigitalWalletDto> ListaCarteiraDigital
        {
            get => _listaCarteiraDigital;
            set
            {
                _listaCarteiraDigital = value;
                RaisePropertyChanged(() => ListaCarteiraDigital);
            }
        }

        public ObservableCollection<int> ListaNumeroParcelas
        {
            get => _listaNumeroParcelas;
            set
            {
                _listaNumeroParcelas = value;
                RaisePropertyChanged(() => ListaNumeroParcelas);
            }
        }

        public int SelectedImagePosition
        {
            get => _selectedImagePosition;
            set
            {
                _selectedImagePosition = value;
                // The range check stops an out-of-bounds read. With two cards plus the
                // placeholder, Count is 3, so only positions 0 to 2 update CardType. At position 2
                // the placeholder's null CardType becomes the enum's zero value through
                // GetValueOrDefault.
                if (value >= 0 && value < ListaCarteiraDigital.Count)
                {
                    DadosCartao.CardType = (CardTypeEnum) ListaCarteiraDigital[value].CardType.GetValueOrDefault();
                }
                RaisePropertyChanged(() => SelectedImagePosition);
                // PagarButtonEnabled is computed from the position, so it must be re-raised on
                // every change.
                RaisePropertyChanged(() => PagarButtonEnabled);
            }
        }

        /// <summary>
        /// Enabled on every entry except the last one, which is the placeholder. For example, with
        /// Count 3 positions 0 and 1 enable the button and 2 disables it. With an empty list, Count
        /// - 1 is -1, so position 0 is disabled.
        /// </summary>
        public bool PagarButtonEnabled => SelectedImagePosition < ListaCarteiraDigital.Count - 1;

        /// <summary>
        /// Declared with new, so this value is used only when the member is reached through this
        /// type; it reads the educational setting that allows automatic payment.
        /// </summary>
        public new bool HabilitarPagamentoAutomaticoVisible => Settings.Parametrizacao.Educacional.PermitePagamentoAutomatico;

        public bool PopupPagarVisible
        {
            get => _popupPagarVisible;
            set
            {
                _popupPagarVisible = value;
                RaisePropertyChanged(() => PopupPagarVisible);
            }
        }

        public string MenuTextColorProp
        {
            get
            {
                // Falls back lazily to the theme colour while the field is null or empty. The
                // setter raises no change notification.
                if (string.IsNullOrEmpty(_menuTextColorProp))
                {
                    _menuTextColorProp = Theme.MenuTextColor;
                }

                return _menuTextColorProp;
            }
            set => _menuTextColorProp = value;
        }

        public string MenuBackGroundColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuBackGroundColorProp))
                {
                    _menuBackGroundColorProp = Theme.MenuBackGroundColor;
                }

                return _menuBackGroundColorProp;
            }
            set => _menuBackGroundColorProp = value;
        }

        public ICommand IncluirCartaoCarteiraCommand => _incluirCartaoCarteiraCommand ??= new Command(async () =>
            {
                // FuncaoPagina is set before the push so the card-entry page receives DadosCartao
                // marked as registration into the digital wallet.
                await PageContext.PushAsync<IDadosCartaoPage, IDadosCartaoViewModel>(vm =>
                {
                    DadosCartao.FuncaoPagina = FuncaoPaginaDadosCartaoEnum.CadastroCartaoCarteiraDigital;
                    vm.DadosCartao = DadosCartao;
                });
            },
            () => true);

        public ICommand IncluirCartaoCarteiraCenterImageCommand => _incluirCartaoCarteiraCenterImageCommand ??= new Command(async () =>
            {
                // Acts only when the carousel rests on the last item, the placeholder; tapping a
                // real card does nothing.
                if (SelectedImagePosition == ListaCarteiraDigital.Count - 1)
                {
                    IncluirCartaoCarteiraCommand.Execute(null);
                }
            },
            () => true);

        public ICommand PagarComOutroCartaoCommand
        {
            get
            {
                return _pagarComOutroCartaoCommand ??= new Command(async () =>
                    {
                        // Paying with a card outside the wallet turns automatic payment off before
                        // the card-entry page opens.
                        DadosCartao.HabilitarPagamentoAutomatico = false;
                        await PageContext.PushAsync<IDadosCartaoPage, IDadosCartaoViewModel>(vm =>
                        {
                            vm.DadosCartao = DadosCartao;
                        });
                    },
                    () => true);
            }
        }

        public ICommand GerenciarCarteiraCommand => _gerenciarCarteiraCommand ??= new Command(async () =>
            {
                await PageContext.PushAsync<IGerenciarCarteiraPage, IGerenciarCarteiraViewModel>(vm =>
                {
                    vm.DadosCartao = DadosCartao;
                });
            },
            () => true);

        /// <summary>
        /// Unlike the other commands, each read of this property or CancelarPopupCommand builds a
        /// new Command instead of caching one.
        /// </summary>
        public ICommand MostrarPopupCommand => GetMostrarPopupCommand(true);

        public ICommand CancelarPopupCommand => GetMostrarPopupCommand(false);

        private ICommand GetMostrarPopupCommand(bool mostrar)
        {
            // When showing, the user is asked about recurring payment only if
            // ConfirmarPagamentoAutomatico holds, and the answer becomes
            // HabilitarPagamentoAutomatico. In every other case, cancelling included,
            // EscolheuPagamentoAutomatico is reset to false. The popup's visibility is set
            // afterwards either way.
            return new Command(async () =>
            {
                if (mostrar && ConfirmarPagamentoAutomatico())
                {    
                    DadosCartao.EscolheuPagamentoAutomatico = true;
                    DadosCartao.HabilitarPagamentoAutomatico = await SOLRITRADialogUtils.ConfirmAsync(SOLRITRATranslator.Instance["SEduCaptionAtivarPagamentoRecorrente"], SOLRITRATranslator.Instance["SEduAtivarPagamentoRecorrente"]);
                }
                else
                {
                    DadosCartao.EscolheuPagamentoAutomatico = false;
                }
                
                PopupPagarVisible = mostrar;
            });
        }

        protected override async Task PreencheDadosCartaoAntesPagamento()
        {
            // Reads the entry at SelectedImagePosition. CardFlag and CardType are read with
            // .Value, so an entry without a flag or type throws InvalidOperationException.
            // SaveCard is set to false.
            await Task.Run(() =>
            {
                DadosCartao.DigitalWalletCode = ListaCarteiraDigital[SelectedImagePosition].DigitalWalletCode;
                DadosCartao.CardFlag = (CardFlagEnum) ListaCarteiraDigital[SelectedImagePosition].CardFlag.Value;
                DadosCartao.CardType = (CardTypeEnum) ListaCarteiraDigital[SelectedImagePosition].CardType.Value;
                DadosCartao.SaveCard = false;
            });
        }

        public CarteiraDigitalViewModel()
        {
            Title = Translator["SEduCaptionSelecionarCartao"];
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            // Re-raised on every appearance so the bindings read the list again.
            RaisePropertyChanged(() => ListaCarteiraDigital);
        }

        public override async void BeforeBinding()
        {
            // Installments are filled before the base binding, and NumeroParcelas is reset to 1
            // afterwards, overriding any earlier value.
            await PreencheListaNumeroParcelas();
            base.BeforeBinding();

            DadosCartao.NumeroParcelas = 1;
        }

        public async Task ShowLoginPage(bool showMessage)
        {
            // Clears the stored user, then opens the login page modally with an empty login;
            // showMessage controls the invalid-password message.
            Settings.Usuario = null;
            await PageContext.PushModalAsync<ILoginPage, ILoginViewModel>(vm =>
            {
                vm.UsuarioLogin= null;
                vm.ShowInvalidPasswordMessage = showMessage;
            });
        }

        public async Task PreencheCarteiraDigital()
        {
            // Does nothing when payment is not enabled, so the list keeps its previous contents.
            if (!DadosCartao.HabilitaPagamento)
            {
                return;
            }
            
            // The loading indicator is disposed when the using block ends, including after a
            // caught exception.
            using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregandoCarteiraDigital"]))
            {
                var result = new ObservableCollection<DigitalWalletDto>();

                try
                {
                    var financeiroService = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
                    // The service is initialised with the URL from settings; if settings or
                    // parameters are null, null is passed.
                    financeiroService.InitService(Settings?.Parametros?.UrlEducaMobile);

                    result = await financeiroService.GetCarteiraDigital(UsuarioLogado);
                    
                    // DadosCartao's list gets only the real cards; the placeholder is added
                    // afterwards, so only ListaCarteiraDigital contains it.
                    DadosCartao.ListaCarteiraDigital.Clear();
                    DadosCartao.ListaCarteiraDigital.AddRange(result);

                    result.Add(new DigitalWalletDto
                    {
                        DigitalWalletCode = 0,
                        CardNumber = BaseCardValidator.EMPTY_CARD_NUMBER
                    });

                    ListaCarteiraDigital = result;

                    // The list always holds at least the placeholder here, so this branch always
                    // runs; the type comes from the current, not reset, position.
                    if (ListaCarteiraDigital.Count > 0)
                    {
                        DadosCartao.CardType = (CardTypeEnum) ListaCarteiraDigital[SelectedImagePosition].CardType.GetValueOrDefault();
                    }

                    RaisePropertyChanged(() => PagarButtonEnabled);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // An unauthorised call shows the message, then queues the login page on the
                    // main thread with the invalid-password flag set.
                    await PageContext.DisplayAlert(Translator["SEduLabelMensagem"], ex.Message, Translator["SEduCaptionOk"]);
                   
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ShowLoginPage(true);
                    });
                }
                catch (Exception ex)
                {
                    // Any other failure only shows its message; ListaCarteiraDigital and
                    // PagarButtonEnabled are left unchanged.
                    await PageContext.DisplayAlert(Translator["SEduLabelMensagem"], ex.Message, Translator["SEduCaptionOk"]);
                }
            }
        }

        private async Task<ObservableCollection<int>> GetListaNumeroParcelas()
        {
            var listaNumeroParcelasResult = new ObservableCollection<int>();

            await Task.Run(() =>
            {
                // The extension turns MaxNumberInstallments into a count. For example, 3 yields
                // the list 1, 2, 3, while 0 or less yields an empty list.
                var maxNumberInstallments = DadosCartao.MaxNumberInstallments.GetNumeroMaximoParcelas();

                listaNumeroParcelasResult = new ObservableCollection<int>();
                for (var i = 1; i <= maxNumberInstallments; i++)
                {
                    listaNumeroParcelasResult.Add(i);
                }
            });

            return listaNumeroParcelasResult;
        }

        public async Task PreencheListaNumeroParcelas()
        {
            // Skipped when payment is not enabled, which leaves the installment list unchanged.
            if (!DadosCartao.HabilitaPagamento)
            {
                return;
            }

            try
            {
                ListaNumeroParcelas = await GetListaNumeroParcelas();
            }

            catch (UnauthorizedAccessException ex)
            {
                await PageContext.DisplayAlert(Translator["SEduLabelMensagem"], ex.Message, Translator["SEduCaptionOk"]);

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await ShowLoginPage(true);
                });
            }
            catch (Exception ex)
            {
                await PageContext.DisplayAlert(Translator["SEduLabelMensagem"], ex.Message, Translator["SEduCaptionOk"]);
            }
        }

        private bool ConfirmarPagamentoAutomatico()
        {
            // True only when automatic payment is neither chosen nor enabled yet, the card is a
            // credit card and the parametrisation allows automatic payment.
            return !DadosCartao.EscolheuPagamentoAutomatico && !DadosCartao.HabilitarPagamentoAutomatico && DadosCartao.CardType == CardTypeEnum.CartaoCredito && Settings.Parametrizacao.Educacional.PermitePagamentoAutomatico;
        }
    }
}

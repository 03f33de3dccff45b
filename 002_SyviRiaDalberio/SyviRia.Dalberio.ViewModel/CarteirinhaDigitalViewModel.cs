/*
 * Loads the digital student cards of the logged-in user from the card service, turns each card's
 * access code and validation URL into QR code images, and shows them in a carousel. Position
 * selects the current card. Every property derived from it (the current card and both QR images)
 * is raised again whenever Position or the collection changes. Loading starts when the tab appears
 * and repeats on later appearings only until one load succeeds, while the refresh command reloads
 * on demand. Two popups show the access QR code and the validation QR code, and a link opens the
 * validation page.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Aba Carteirinha digital: as carteirinhas dos alunos do usuário (CarteirinhaDigitalService), o QR code de acesso
    /// em tela cheia e o QR code / link de validação de autenticidade.
    /// </summary>
    public class CarteirinhaDigitalViewModel : BaseTabItemViewModel<IRootTabViewModel>, ICarteirinhaDigitalViewModel
    {
        /// <summary>
        /// Size passed to QrCodeImageHelper.GerarQrCode for both images of every card.
        /// </summary>
        private const int TAMANHO_QRCODE = 300;

        private ObservableCollection<CarteirinhaDigitalItem> _carteirinhas = new ObservableCollection<CarteirinhaDigitalItem>();
        private int _position;
        private bool _isLoading;
        /// <summary>
        /// Set only after a successful load; it stops automatic reloads and lets the empty state
        /// appear.
        /// </summary>
        private bool _carregado;
        private bool _qrCodePopupIsVisible;
        private bool _validarAutenticidadePopupIsVisible;
        private ICommand _mostrarQrCodePopupCommand;
        private ICommand _validarAutenticidadePopupCommand;
        private ICommand _redirecionarPlataformaInstituicaoCommand;
        private ICommand _refreshCommand;

        public CarteirinhaDigitalViewModel()
        {
            Title = Translator["SEduLabelCarteirinhaDigital"];
        }

        #region Propriedades

        public override Type VMType => typeof(ICarteirinhaDigitalViewModel);

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        /// <summary>Cor do tema (indicador do carrossel e do carregamento).</summary>
        public string ThemeColor => Theme?.ThemeColor ?? Theme?.MenuBackGroundColor;

        /// <summary>Raio das molduras circulares (foto).</summary>
        public double CornerRadiusFrame => Device.Idiom == TargetIdiom.Tablet ? 120d : 60d;

        public ObservableCollection<CarteirinhaDigitalItem> Carteirinhas
        {
            get => _carteirinhas;
            set
            {
                // Replacing the list refreshes the empty state and the current card with its QR
                // images.
                _carteirinhas = value;
                RaisePropertyChanged(nameof(Carteirinhas));
                RaisePropertyChanged(nameof(IsEmptyCarteirinha));
                AtualizaCarteirinhaAtual();
            }
        }

        /// <summary>Posição da carteirinha mostrada no carrossel.</summary>
        public int Position
        {
            get => _position;
            set
            {
                _position = value;
                RaisePropertyChanged(nameof(Position));
                AtualizaCarteirinhaAtual();
            }
        }

        /// <summary>
        /// Falls back to the first card when Position is out of range: with 3 cards, a Position of
        /// 5 or -1 gives card 0; an empty or null list gives null.
        /// </summary>
        public CarteirinhaDigitalItem CarteirinhaAtual =>
            Carteirinhas != null && Position >= 0 && Position < Carteirinhas.Count ? Carteirinhas[Position] : Carteirinhas?.FirstOrDefault();

        /// <summary>
        /// True only after a load has completed with no cards and no load is running, so the empty
        /// message doesn't show before the first response.
        /// </summary>
        public bool IsEmptyCarteirinha => _carregado && !IsLoading && (Carteirinhas == null || Carteirinhas.Count == 0);

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
                RaisePropertyChanged(nameof(IsEmptyCarteirinha));
            }
        }

        /// <summary>QR code de acesso da carteirinha atual, mostrado em tela cheia.</summary>
        public byte[] QrCodePopup => CarteirinhaAtual?.QrCode;

        public bool QrCodePopupIsVisible
        {
            get => _qrCodePopupIsVisible;
            set { _qrCodePopupIsVisible = value; RaisePropertyChanged(nameof(QrCodePopupIsVisible)); }
        }

        /// <summary>QR code da página de autenticidade da carteirinha atual.</summary>
        public byte[] QrCodeValidacaoAutenticidade => CarteirinhaAtual?.QrCodeValidacao;

        public bool ValidarAutenticidadePopupIsVisible
        {
            get => _validarAutenticidadePopupIsVisible;
            set { _validarAutenticidadePopupIsVisible = value; RaisePropertyChanged(nameof(ValidarAutenticidadePopupIsVisible)); }
        }

        private SocialLoginDTO UsuarioLogado => SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>().GetUsuarioLogadoDTO();

        /// <summary>
        /// Resolved and initialised with the currently configured base address on every read.
        /// </summary>
        private ICarteirinhaDigitalService Servico
        {
            get
            {
                var servico = SOLRITRADependencyResolver.Container.GetService<ICarteirinhaDigitalService>();
                servico.InitService(Settings?.Parametros?.UrlEducaMobile);
                return servico;
            }
        }

        #endregion

        #region Comandos

        /// <summary>Abre (na carteirinha tocada) / fecha o QR code de acesso em tela cheia.</summary>
        public ICommand MostrarQrCodePopupCommand => _mostrarQrCodePopupCommand ?? (_mostrarQrCodePopupCommand = new Command<CarteirinhaDigitalItem>(carteirinha =>
        {
            // A tapped card becomes the current one; IndexOf returns -1 for a card not in the
            // list, which CarteirinhaAtual maps to the first card.
            if (carteirinha != null)
                Position = Carteirinhas.IndexOf(carteirinha);
            // An open popup always closes, but a closed one opens only when the current card has
            // an access QR image.
            if (!QrCodePopupIsVisible && QrCodePopup == null)
                return;
            QrCodePopupIsVisible = !QrCodePopupIsVisible;
        }));

        /// <summary>Abre (na carteirinha tocada) / fecha o quadro de validação de autenticidade.</summary>
        public ICommand ValidarAutenticidadePopupCommand => _validarAutenticidadePopupCommand ?? (_validarAutenticidadePopupCommand = new Command<CarteirinhaDigitalItem>(carteirinha =>
        {
            if (carteirinha != null)
                Position = Carteirinhas.IndexOf(carteirinha);
            // Same rule as the access popup: closing always works, while opening needs a
            // validation QR image.
            if (!ValidarAutenticidadePopupIsVisible && QrCodeValidacaoAutenticidade == null)
                return;
            ValidarAutenticidadePopupIsVisible = !ValidarAutenticidadePopupIsVisible;
        }));

        /// <summary>Abre no navegador a página de autenticidade da carteirinha atual.</summary>
        public ICommand RedirecionarPlataformaInstituicaoCommand => _redirecionarPlataformaInstituicaoCommand ?? (_redirecionarPlataformaInstituicaoCommand = new Command(() =>
        {
            var url = CarteirinhaAtual?.UrlValidacao;
            // Only a non-blank, well-formed absolute URL is opened; anything else is ignored
            // without a message.
            if (!string.IsNullOrWhiteSpace(url) && Uri.IsWellFormedUriString(url, UriKind.Absolute))
                Device.OpenUri(new Uri(url));
        }));

        /// <summary>
        /// Reloads even after a successful load, unlike the automatic load on appearing.
        /// </summary>
        public ICommand RefreshCommand => _refreshCommand ?? (_refreshCommand = new Command(async () => await CarregaCarteirinhas()));

        #endregion

        #region Ciclo de vida

        protected override bool EnableOnAppearingAsync()
        {
            // Tries again on each appearing while no load has succeeded; after one success the tab
            // keeps its data.
            return !_carregado;
        }

        protected override async Task<bool> OnAppearingAsync()
        {
            await CarregaCarteirinhas();
            return true;
        }

        #endregion

        #region Métodos

        public async Task CarregaCarteirinhas()
        {
            // Prevents overlapping loads from the refresh command and from appearing.
            if (IsLoading)
                return;

            IsLoading = true;
            // Both popups are closed because the cards they show are about to be replaced.
            QrCodePopupIsVisible = false;
            ValidarAutenticidadePopupIsVisible = false;
            try
            {
                var dto = await Servico.GetCarteirinhaDigital(UsuarioLogado);
                // A null response or a null items list becomes an empty list, which ends in the
                // empty state.
                var itens = (dto?.items ?? new List<CarteirinhaDigitalDTO>()).Select(c => new CarteirinhaDigitalItem
                {
                    Nome = c.name,
                    ConteudoQrCode = c.qrCode,
                    UrlValidacao = c.validationUrl
                }).ToList();

                foreach (var item in itens)
                {
                    // Each card gets two images: one from its access content and one from its
                    // validation URL.
                    item.QrCode = QrCodeImageHelper.GerarQrCode(item.ConteudoQrCode, TAMANHO_QRCODE);
                    item.QrCodeValidacao = QrCodeImageHelper.GerarQrCode(item.UrlValidacao, TAMANHO_QRCODE);
                }

                _carregado = true;
                // The field is reset directly so the Carteirinhas setter below computes the
                // current card at index 0 of the new list; Position is then raised by hand because
                // its setter was bypassed.
                _position = 0;
                Carteirinhas = new ObservableCollection<CarteirinhaDigitalItem>(itens);
                RaisePropertyChanged(nameof(Position));
            }
            catch (Exception ex)
            {
                // On failure the previous cards stay and _carregado is unchanged, so a tab that
                // never loaded tries again on its next appearing.
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, and also raises IsEmptyCarteirinha again now
                // that loading has ended.
                IsLoading = false;
            }
        }

        private void AtualizaCarteirinhaAtual()
        {
            // Raises every property that reads CarteirinhaAtual.
            RaisePropertyChanged(nameof(CarteirinhaAtual));
            RaisePropertyChanged(nameof(QrCodePopup));
            RaisePropertyChanged(nameof(QrCodeValidacaoAutenticidade));
        }

        #endregion
    }
}

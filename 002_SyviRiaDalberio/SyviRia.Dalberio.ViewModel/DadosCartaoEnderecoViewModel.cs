/*
 * Collects the card holder's address, document, phone and email for a card payment or for adding a
 * card to the wallet. BeforeBinding loads the countries and selects the default one, whose setter
 * applies input masks and starts loading that country's states. Pressing return on the postal code
 * looks up and fills the address. Confirmar validates the fields, copies them into DadosCartao and
 * then either pushes the payment confirmation page or creates a payment gateway to add the card
 * and goes back two pages. DadosCartao must be assigned before BeforeBinding, because the title
 * depends on IsInclusaoCartao.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Negocio.Financeiro;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Endereço e documento do titular do cartão; confirma o pagamento ou inclui o cartão na carteira digital.
    /// </summary>
    public class DadosCartaoEnderecoViewModel : BaseViewModel, IDadosCartaoEnderecoViewModel
    {
        private const string PAIS_PADRAO = "BR";

        private string _cep, _endereco, _numero, _complemento, _bairro, _cidade, _estado, _telefone, _cpf, _email;
        private bool _salvarCartao;
        private string _mascaraTelefone;
        private ObservableCollection<PaymentCountryDto> _listaPaises = new ObservableCollection<PaymentCountryDto>();
        private ObservableCollection<PaymentStateDto> _listaEstados = new ObservableCollection<PaymentStateDto>();
        private PaymentCountryDto _paisSelecionado;
        private PaymentStateDto _estadoSelecionado;
        private ICommand _returnCommand;
        private ICommand _confirmacaoCommand;

        public DadosCartaoDTO DadosCartao { get; set; } = new DadosCartaoDTO();

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
        public string MenuTextColorProp => Theme?.MenuTextColor;
        public string MenuBackGroundColorProp => Theme?.MenuBackGroundColor;
        /// <summary>
        /// Grey while the card is not being saved; otherwise the theme's menu background color.
        /// </summary>
        public string TextColorPagAutomatico => SalvarCartao ? MenuBackGroundColorProp : "#B3B3B3";

        private SocialLoginDTO UsuarioLogado => SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>().GetUsuarioLogadoDTO();

        public string Cep { get => _cep; set { _cep = value; RaisePropertyChanged(nameof(Cep)); } }
        public string Endereco { get => _endereco; set { _endereco = value; RaisePropertyChanged(nameof(Endereco)); } }
        public string Numero { get => _numero; set { _numero = value; RaisePropertyChanged(nameof(Numero)); } }
        public string Complemento { get => _complemento; set { _complemento = value; RaisePropertyChanged(nameof(Complemento)); } }
        public string Bairro { get => _bairro; set { _bairro = value; RaisePropertyChanged(nameof(Bairro)); } }
        public string Cidade { get => _cidade; set { _cidade = value; RaisePropertyChanged(nameof(Cidade)); } }
        public string Estado { get => _estado; set { _estado = value; RaisePropertyChanged(nameof(Estado)); } }
        public string Telefone { get => _telefone; set { _telefone = value; RaisePropertyChanged(nameof(Telefone)); } }
        public string Cpf { get => _cpf; set { _cpf = value; RaisePropertyChanged(nameof(Cpf)); } }
        public string Email { get => _email; set { _email = value; RaisePropertyChanged(nameof(Email)); } }

        public bool SalvarCartao
        {
            get => _salvarCartao;
            set
            {
                _salvarCartao = value;
                // Automatic payment is switched off whenever saving the card is switched off;
                // switching saving back on does not turn it on again.
                if (!value)
                    DadosCartao.HabilitarPagamentoAutomatico = false;
                RaisePropertyChanged(nameof(SalvarCartao));
                RaisePropertyChanged(nameof(TextColorPagAutomatico));
            }
        }

        public string MascaraTelefone { get => _mascaraTelefone; set { _mascaraTelefone = value; RaisePropertyChanged(nameof(MascaraTelefone)); } }
        public string MascaraTelefoneParametrosRH { get; set; }
        public string MascaraCep { get; set; }
        public string MascaraCpf { get; set; }
        public Keyboard KeyBoardCep { get; set; } = Keyboard.Numeric;
        public Keyboard KeyBoardCpf { get; set; } = Keyboard.Numeric;
        public string TituloCep => Translator["SEduCep"];
        public string TituloCpf => Translator["SEduCpf"];
        public double TamanhoCampoCidade => -1;

        /// <summary>Pagamento (e não só inclusão do cartão na carteira).</summary>
        public bool IsPagamento => !DadosCartao.IsInclusaoCartao;

        /// <summary>
        /// Shown only for payments, and only when the educational settings allow automatic payment;
        /// missing settings count as not allowed.
        /// </summary>
        public bool HabilitarPagamentoAutomaticoVisible => IsPagamento && (Settings?.Parametrizacao?.Educacional?.PermitePagamentoAutomatico ?? false);

        public ObservableCollection<PaymentCountryDto> ListaPaises
        {
            get => _listaPaises;
            set { _listaPaises = value; RaisePropertyChanged(nameof(ListaPaises)); }
        }

        public ObservableCollection<PaymentStateDto> ListaEstados
        {
            get => _listaEstados;
            set
            {
                _listaEstados = value;
                RaisePropertyChanged(nameof(ListaEstados));
                // ListaEstadosPreenchida has no field of its own, so the setter raises it here.
                RaisePropertyChanged(nameof(ListaEstadosPreenchida));
            }
        }

        public bool ListaEstadosPreenchida => ListaEstados != null && ListaEstados.Count > 0;

        public PaymentCountryDto PaisSelecionado
        {
            get => _paisSelecionado;
            set
            {
                _paisSelecionado = value;
                RaisePropertyChanged(nameof(PaisSelecionado));
                // Every assignment, even of the same country, reapplies the masks and starts a
                // state fetch without awaiting it.
                SetaMascaras();
                _ = PreencheEstados();
            }
        }

        public PaymentStateDto EstadoSelecionado
        {
            get => _estadoSelecionado;
            set
            {
                _estadoSelecionado = value;
                // A state picked in the list overwrites the Estado text with its abbreviation; a
                // null selection leaves the text unchanged.
                if (value != null)
                    Estado = value.Abbreviation;
                RaisePropertyChanged(nameof(EstadoSelecionado));
            }
        }

        public ICommand ReturnCommand => _returnCommand ?? (_returnCommand = new Command(async () => await GetCep()));

        public ICommand ConfirmacaoCommand => _confirmacaoCommand ?? (_confirmacaoCommand = new Command(async () => await Confirmar()));

        private IEduLocalizacaoService Localizacao
        {
            get
            {
                var service = SOLRITRADependencyResolver.Container.GetService<IEduLocalizacaoService>();
                service.InitService(Settings?.Parametros?.UrlEducaMobile);
                return service;
            }
        }

        public override async void BeforeBinding()
        {
            // The title is chosen before base.BeforeBinding runs and reads DadosCartao, so it must
            // already be set.
            Title = DadosCartao.IsInclusaoCartao ? Translator["SEduTituloInclusaoCartao"] : Translator["SEduTituloPagamento"];
            base.BeforeBinding();
            try
            {
                // The method is async void, so errors are caught here and shown as alerts rather
                // than thrown. The default country is preferred, then the first one; an empty list
                // gives null.
                ListaPaises = await Localizacao.GetPaises<PaymentCountryDto>(UsuarioLogado);
                PaisSelecionado = ListaPaises.FirstOrDefault(p => p.Abbreviation == PAIS_PADRAO) ?? ListaPaises.FirstOrDefault();
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        private void SetaMascaras()
        {
            // No selected country counts as the default, so the postal code and CPF masks and
            // numeric keyboards apply until another country is chosen; any other country gets no
            // mask and the default keyboard.
            var brasil = PaisSelecionado == null || PaisSelecionado.Abbreviation == PAIS_PADRAO;
            MascaraCep = brasil ? "#####-###" : null;
            MascaraCpf = brasil ? "###.###.###-##" : null;
            KeyBoardCep = brasil ? Keyboard.Numeric : Keyboard.Default;
            KeyBoardCpf = brasil ? Keyboard.Numeric : Keyboard.Default;
            RaisePropertyChanged(nameof(KeyBoardCep));
            RaisePropertyChanged(nameof(KeyBoardCpf));
        }

        private async Task PreencheEstados()
        {
            try
            {
                // With no country the state list becomes empty; on failure the previous list stays
                // and an alert is shown.
                ListaEstados = PaisSelecionado == null
                    ? new ObservableCollection<PaymentStateDto>()
                    : await Localizacao.GetEstados<PaymentStateDto>(UsuarioLogado, PaisSelecionado.Abbreviation);
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        /// <summary>
        /// Máscara de telefone dos parâmetros da folha de pagamento da coligada do boleto.
        /// </summary>
        public async Task SetaMascaraTelefoneParametrosRH()
        {
            try
            {
                var service = SOLRITRADependencyResolver.Container.GetService<IEduFinanceiroService>();
                service.InitService(Settings?.Parametros?.UrlEducaMobile);
                // Uses the company code of the selected bill, or the logged-in user's when no bill
                // or code is set.
                var parametros = await service.ParametrosFolhaPagamento(UsuarioLogado, DadosCartao.BoletoSelecionado?.companyCode ?? UsuarioLogado.CodColigada);
                MascaraTelefoneParametrosRH = parametros?.TelephoneMask;
                // The payroll mask marks digits with D; replacing them with # gives the entry
                // mask, e.g. "(DD) DDDD-DDDD" becomes "(##) ####-####". A null mask leaves both
                // properties null.
                MascaraTelefone = MascaraTelefoneParametrosRH?.Replace('D', '#');
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        /// <summary>
        /// Preenche o endereço pelo CEP.
        /// </summary>
        public async Task GetCep()
        {
            // Only digits are kept, e.g. "01310-100" becomes "01310100"; the lookup runs only for
            // exactly 8 digits and only when no country or the default country is selected.
            var cep = new string((Cep ?? string.Empty).Where(char.IsDigit).ToArray());
            if (cep.Length != 8 || (PaisSelecionado != null && PaisSelecionado.Abbreviation != PAIS_PADRAO))
                return;

            try
            {
                var endereco = await Localizacao.GetCep(UsuarioLogado, cep);
                if (endereco == null)
                {
                    // A missing address shows a short toast and leaves the typed fields as they
                    // are.
                    SOLRITRADialogUtils.ShowToast(Translator["SEduCepNaoEncontrado"]);
                    return;
                }

                Endereco = endereco.Street;
                Bairro = endereco.Neighbourhood;
                Cidade = endereco.City;
                Estado = endereco.State;
                // The state picker is matched by abbreviation; if the list lacks it, the selection
                // becomes null and Estado keeps the text set just above.
                EstadoSelecionado = ListaEstados?.FirstOrDefault(e => e.Abbreviation == endereco.State);
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        /// <summary>
        /// Returns the message of the first failing check, or null when all pass. Complement and
        /// phone are optional. The CPF check runs only when the default country is selected, so it
        /// is skipped when no country is selected; the email is trimmed before it is checked.
        /// </summary>
        private string Validar()
        {
            if (string.IsNullOrWhiteSpace(Cep) || string.IsNullOrWhiteSpace(Endereco) || string.IsNullOrWhiteSpace(Numero)
                || string.IsNullOrWhiteSpace(Bairro) || string.IsNullOrWhiteSpace(Cidade) || string.IsNullOrWhiteSpace(Estado))
                return Translator["SEduValidEnderecoIncompleto"];
            if (PaisSelecionado?.Abbreviation == PAIS_PADRAO && !FinanceiroUtils.CpfValido(Cpf ?? string.Empty))
                return Translator["SEduValidCpfInvalido"];
            if (string.IsNullOrWhiteSpace(Email) || !FinanceiroUtils.EmailValido(Email.Trim()))
                return Translator["SEduValidEmailInvalido"];
            return null;
        }

        private void PreencheTitular()
        {
            // Called only after Validar passed, so Cep and Email are not null here. Postal code
            // and CPF are reduced to digits, e.g. "123.456.789-00" becomes "12345678900".
            DadosCartao.ZipCodeHolder = new string(Cep.Where(char.IsDigit).ToArray());
            DadosCartao.AddressHolder = Endereco;
            DadosCartao.AddressNumberHolder = Numero;
            DadosCartao.AddresComplementHolder = Complemento;
            DadosCartao.NeighbourhoodHolder = Bairro;
            DadosCartao.CityHolder = Cidade;
            // The picked state's abbreviation wins over the typed state; the country falls back to
            // the default.
            DadosCartao.StateHolder = EstadoSelecionado?.Abbreviation ?? Estado;
            DadosCartao.CountryHolder = PaisSelecionado?.Abbreviation ?? PAIS_PADRAO;
            DadosCartao.CpfHolder = new string((Cpf ?? string.Empty).Where(char.IsDigit).ToArray());
            DadosCartao.PhoneHolder = Telefone;
            DadosCartao.EmailHolder = Email.Trim();
            // Adding a card always saves it; for a payment this follows the user's choice.
            DadosCartao.SaveCard = SalvarCartao || DadosCartao.IsInclusaoCartao;
        }

        /// <summary>
        /// Inclusão: grava o cartão na carteira e volta para a lista. Pagamento: segue para a confirmação.
        /// </summary>
        private async Task Confirmar()
        {
            var erro = Validar();
            if (erro != null)
            {
                SOLRITRADialogUtils.ShowAlert(erro);
                return;
            }

            PreencheTitular();

            // Payment path: the same DadosCartao instance, now holding the holder fields, is
            // handed to the confirmation page and nothing is sent from here.
            if (!DadosCartao.IsInclusaoCartao)
            {
                await PageContext.PushAsync<IConfirmacaoDePagamentoPage, IConfirmacaoDePagamentoViewModel>(vm =>
                {
                    vm.DadosCartao = DadosCartao;
                });
                return;
            }

            try
            {
                // The loading dialog is disposed when this block ends, before the success alert is
                // shown.
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduIncluindoCartao"]))
                {
                    // The factory builds the gateway from the card data, user and base URL; the
                    // result is cast to EduBaseGateway to call IncluirCartao.
                    var gateway = (EduBaseGateway)await new PaymentGatewayFactory(DadosCartao, UsuarioLogado, Settings?.Parametros?.UrlEducaMobile).CriaPaymentGateway();
                    await gateway.IncluirCartao();
                }

                await PageContext.DisplayAlert(Translator["SEduTituloInclusaoCartao"], Translator["SEduInclusaoCartaoRealizadaComSucesso"], Translator["SEduCaptionOk"]);
                // After a successful inclusion the two pops go back past this page and the one
                // before it; a failure stays on this page with an alert.
                await PageContext.PopAsync();
                await PageContext.PopAsync();
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }
    }
}

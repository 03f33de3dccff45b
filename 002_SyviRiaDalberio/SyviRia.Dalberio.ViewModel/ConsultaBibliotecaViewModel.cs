/*
 * Drives the library search tab: when it appears with no units loaded it fetches the library
 * units, and selecting a unit (the first one by default) drops earlier results and loads that
 * unit's search fields, preselecting the first. Pesquisar sends the unit code, the chosen field
 * code and the escaped filter text, replaces Publicacoes with the mapped results, and then fetches
 * covers one at a time. Tapping a result fetches its copies, details, MARC lines and catalog card
 * and pushes the publication page with them. IsLoading guards unit loading and searching, while
 * IsBusy guards opening a publication.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Aba Biblioteca: escolhe a unidade e o campo de pesquisa (título, autor, assunto...), pesquisa as publicações
    /// e abre a página da publicação com os exemplares, detalhes, referência, ficha catalográfica e MARC.
    /// </summary>
    public class ConsultaBibliotecaViewModel : BaseTabItemViewModel<IRootTabViewModel>, IConsultaBibliotecaViewModel
    {
        private const string URL_REGEX = @"((([A-Za-z]{3,9}:(?:\/\/)?)(?:[-;:&=\+\$,\w]+@)?[A-Za-z0-9.-]+|(?:www.|[-;:&=\+\$,\w]+@)[A-Za-z0-9.-]+)((?:\/[\+~%\/.\w-_]*)?\??(?:[-\+=&;%@.\w_]*)#?(?:[\w]*))?)";

        private ObservableCollection<UnidadeBibliotecaDTO> _unidades = new ObservableCollection<UnidadeBibliotecaDTO>();
        private UnidadeBibliotecaDTO _unidadeSelecionada;
        private ObservableCollection<CampoPesquisaBibliotecaItemDTO> _camposPesquisa = new ObservableCollection<CampoPesquisaBibliotecaItemDTO>();
        private CampoPesquisaBibliotecaItemDTO _campoPesquisaSelecionado;
        private ObservableCollection<PublicacaoBiblioteca> _publicacoes = new ObservableCollection<PublicacaoBiblioteca>();
        private string _filtro;
        private bool _isLoading;
        private bool _pesquisaRealizada;
        private ICommand _pesquisarCommand;
        private ICommand _selecionarBibliotecaCommand;
        private ICommand _acessarHomepageCommand;

        public ConsultaBibliotecaViewModel()
        {
            Title = Translator["SEduLabelBiblioteca"];
        }

        #region Propriedades

        public override Type VMType => typeof(IConsultaBibliotecaViewModel);

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        /// <summary>Cor de destaque legível sobre o fundo da página (como em PublicacaoBibliotecaViewModel).</summary>
        public override string MenuBackGroundColor
        {
            get
            {
                var tema = Theme;
                if (tema == null)
                    return base.MenuBackGroundColor;

                // When the menu text color equals the page background (ignoring case), that text
                // would not show on the page, so the menu background color is returned instead;
                // e.g. both "#FFFFFF" gives MenuBackGroundColor, while differing values give
                // MenuTextColor.
                return string.Equals(tema.MenuTextColor, tema.PageBackgroundColor, StringComparison.OrdinalIgnoreCase)
                    ? tema.MenuBackGroundColor
                    : tema.MenuTextColor;
            }
        }

        /// <summary>Ícone ao lado de cada publicação (abre a publicação).</summary>
        public string Icone => SOLRITRALabelIcons.ChevronRight;

        public ObservableCollection<UnidadeBibliotecaDTO> Unidades
        {
            get => _unidades;
            set { _unidades = value; RaisePropertyChanged(nameof(Unidades)); }
        }

        public UnidadeBibliotecaDTO UnidadeSelecionada
        {
            get => _unidadeSelecionada;
            set
            {
                // Setting the current unit again returns here, so the results are not wiped and
                // the search fields are not reloaded.
                if (_unidadeSelecionada == value)
                    return;
                _unidadeSelecionada = value;
                RaisePropertyChanged(nameof(UnidadeSelecionada));
                // Results belong to the previous unit and are dropped; setting PesquisaRealizada
                // to false also raises NenhumaPublicacao, so the empty-result message stays hidden
                // until the next search.
                Publicacoes.Clear();
                PesquisaRealizada = false;
                // Started without awaiting, so the setter returns at once; CarregaCamposPesquisa
                // clears CampoPesquisaSelecionado before its first await, so it stays null until
                // the service answers.
                _ = CarregaCamposPesquisa();
            }
        }

        public ObservableCollection<CampoPesquisaBibliotecaItemDTO> CamposPesquisa
        {
            get => _camposPesquisa;
            set { _camposPesquisa = value; RaisePropertyChanged(nameof(CamposPesquisa)); }
        }

        public CampoPesquisaBibliotecaItemDTO CampoPesquisaSelecionado
        {
            get => _campoPesquisaSelecionado;
            set { _campoPesquisaSelecionado = value; RaisePropertyChanged(nameof(CampoPesquisaSelecionado)); }
        }

        /// <summary>Texto pesquisado no campo escolhido.</summary>
        public string Filtro
        {
            get => _filtro;
            set { _filtro = value; RaisePropertyChanged(nameof(Filtro)); }
        }

        public ObservableCollection<PublicacaoBiblioteca> Publicacoes
        {
            get => _publicacoes;
            set { _publicacoes = value; RaisePropertyChanged(nameof(Publicacoes)); RaisePropertyChanged(nameof(NenhumaPublicacao)); }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set { _isLoading = value; RaisePropertyChanged(nameof(IsLoading)); RaisePropertyChanged(nameof(NenhumaPublicacao)); }
        }

        public bool PesquisaRealizada
        {
            get => _pesquisaRealizada;
            set { _pesquisaRealizada = value; RaisePropertyChanged(nameof(PesquisaRealizada)); RaisePropertyChanged(nameof(NenhumaPublicacao)); }
        }

        /// <summary>A pesquisa terminou sem publicações.</summary>
        public bool NenhumaPublicacao => PesquisaRealizada && !IsLoading && Publicacoes.Count == 0;

        /// <summary>
        /// Read from the login view model on each access, so every service call below sends the
        /// user logged in at that moment.
        /// </summary>
        private SocialLoginDTO UsuarioLogado => SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>().GetUsuarioLogadoDTO();

        private IBibliotecaService Servico
        {
            get
            {
                // Resolved and initialized with the configured base URL on every access; each call
                // through Servico repeats this before its request.
                var servico = SOLRITRADependencyResolver.Container.GetService<IBibliotecaService>();
                servico.InitService(Settings?.Parametros?.UrlEducaMobile);
                return servico;
            }
        }

        #endregion

        #region Comandos

        public ICommand PesquisarCommand => _pesquisarCommand ?? (_pesquisarCommand = new Command(async () => await Pesquisar()));

        /// <summary>Publicação tocada: marca e abre a página da publicação com os exemplares.</summary>
        public ICommand SelecionarBibliotecaCommand => _selecionarBibliotecaCommand ?? (_selecionarBibliotecaCommand = new Command(async obj =>
        {
            if (obj is PublicacaoBiblioteca publicacao)
                await AbrirPublicacao(publicacao);
        }));

        /// <summary>Abre o endereço encontrado na referência (ABNT), se houver.</summary>
        public ICommand AcessarHomepageCommand => _acessarHomepageCommand ?? (_acessarHomepageCommand = new Command<string>(texto =>
        {
            if (string.IsNullOrWhiteSpace(texto))
                return;

            var match = Regex.Match(texto, URL_REGEX);
            if (match.Success && Uri.IsWellFormedUriString(match.Value, UriKind.Absolute))
                Device.OpenUri(new Uri(match.Value));
        }));

        #endregion

        #region Ciclo de vida

        protected override bool EnableOnAppearingAsync()
        {
            // True only while no unit is loaded; if the service returned no units the list stays
            // empty and this stays true.
            return Unidades.Count == 0;
        }

        protected override async Task<bool> OnAppearingAsync()
        {
            await CarregaUnidades();
            return true;
        }

        #endregion

        #region Métodos

        /// <summary>Unidades de biblioteca da instituição (a primeira fica escolhida).</summary>
        public async Task CarregaUnidades()
        {
            if (IsLoading)
                return;

            IsLoading = true;
            try
            {
                var unidades = await Servico.GetUnidades(UsuarioLogado);
                // A null reply or null item list becomes an empty collection rather than an error.
                Unidades = new ObservableCollection<UnidadeBibliotecaDTO>(unidades?.items ?? new List<UnidadeBibliotecaDTO>());
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                IsLoading = false;
            }

            // Runs after the finally block, and only when nothing is selected yet; selecting the
            // first unit starts the search-field load through the setter. With an empty list
            // FirstOrDefault gives null, which matches the current null and returns early in the
            // setter.
            if (UnidadeSelecionada == null)
                UnidadeSelecionada = Unidades.FirstOrDefault();
        }

        /// <summary>Campos de pesquisa da unidade escolhida (o primeiro fica escolhido).</summary>
        private async Task CarregaCamposPesquisa()
        {
            // The unit is captured before any await, so the fields are requested for the unit that
            // started this call.
            var unidade = UnidadeSelecionada;
            // Cleared before the request so fields of the previous unit are never offered for the
            // new one; on failure the list stays empty and the selection null.
            CamposPesquisa = new ObservableCollection<CampoPesquisaBibliotecaItemDTO>();
            CampoPesquisaSelecionado = null;

            if (unidade == null)
                return;

            try
            {
                var campos = await Servico.GetTipo(UsuarioLogado, unidade.companyCode, unidade.branchCode, unidade.libraryUnitCode);
                CamposPesquisa = new ObservableCollection<CampoPesquisaBibliotecaItemDTO>(campos?.items ?? new List<CampoPesquisaBibliotecaItemDTO>());
                // With no fields returned the selection stays null, and Pesquisar then sends
                // "title" as the field code.
                CampoPesquisaSelecionado = CamposPesquisa.FirstOrDefault();
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        /// <summary>Pesquisa as publicações da unidade pelo campo escolhido e carrega as capas.</summary>
        public async Task Pesquisar()
        {
            if (IsLoading)
                return;

            // Covers a search started before units arrived, e.g. after a failed first load; if
            // that load still finds none, an alert is shown and nothing is searched.
            if (UnidadeSelecionada == null)
                await CarregaUnidades();

            var unidade = UnidadeSelecionada;
            if (unidade == null)
            {
                await PageContext.DisplayAlert(Title, Translator["SEduMessageServicoIndisponivel"], Translator["SEduCaptionOk"]);
                return;
            }

            // Awaited so that a field of the current unit can be used; if it still ends null, the
            // fallback on the next line applies.
            if (CampoPesquisaSelecionado == null)
                await CarregaCamposPesquisa();

            var campo = CampoPesquisaSelecionado?.code ?? "title";

            IsLoading = true;
            try
            {
                // The filter is escaped for use in a URL; null becomes an empty string, and e.g.
                // "dom casmurro" is sent as "dom%20casmurro".
                var resultado = await Servico.GetPublicacoes(UsuarioLogado, unidade.libraryUnitCode, campo, Uri.EscapeDataString(Filtro ?? string.Empty));
                var publicacoes = (resultado?.items ?? new List<PublicacaoBibliotecaDTO>()).Select(ToPublicacao).ToList();
                Publicacoes = new ObservableCollection<PublicacaoBiblioteca>(publicacoes);
            }
            catch (Exception ex)
            {
                // On failure the previous results are replaced by an empty list so they are not
                // shown as results of the new search.
                Publicacoes = new ObservableCollection<PublicacaoBiblioteca>();
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                IsLoading = false;
                // Set even after a failure, so with the empty list NenhumaPublicacao becomes true
                // once loading ends.
                PesquisaRealizada = true;
            }

            // Covers are fetched after IsLoading is cleared, so the list appears first and covers
            // are assigned afterwards; only items flagged as having a cover are requested.
            await CarregaCapas(Publicacoes.Where(p => p.PossuiCapa).ToList());
        }

        private async Task CarregaCapas(List<PublicacaoBiblioteca> publicacoes)
        {
            // Requests run one after another; a failure or empty cover for one item leaves its
            // Capa as mapped and moves on to the next.
            foreach (var publicacao in publicacoes)
            {
                try
                {
                    var capa = await Servico.GetCapaPublicacao(UsuarioLogado, publicacao.Id);
                    if (capa?.cover != null && capa.cover.Length > 0)
                        publicacao.Capa = capa.cover;
                }
                catch (Exception)
                {
                    // sem capa: a página mostra o texto "sem capa"
                }
            }
        }

        private static PublicacaoBiblioteca ToPublicacao(PublicacaoBibliotecaDTO dto)
        {
            return new PublicacaoBiblioteca
            {
                Id = dto.id,
                Titulo = dto.title,
                Autor = dto.author,
                Assunto = dto.subject,
                Tipo = dto.type,
                ABNT = dto.abnt,
                PossuiCapa = dto.hasCover,
                Capa = dto.cover
            };
        }

        /// <summary>Busca os exemplares e detalhes da publicação e abre a página da publicação.</summary>
        private async Task AbrirPublicacao(PublicacaoBiblioteca publicacao)
        {
            // A second tap while a publication is being opened returns here.
            if (IsBusy)
                return;

            // Marks only the tapped item as selected and clears the flag on all others before the
            // request.
            foreach (var item in Publicacoes)
                item.IsSelected = item == publicacao;

            IsBusy = true;
            try
            {
                var dto = await Servico.GetExemplaresPublicacao(UsuarioLogado, publicacao.Id);
                // A null reply or one without an id counts as unavailable; returning inside try
                // still runs finally, which resets IsBusy.
                if (dto == null || string.IsNullOrEmpty(dto.id))
                {
                    await PageContext.DisplayAlert(Title, Translator["SEduMessageServicoIndisponivel"], Translator["SEduCaptionOk"]);
                    return;
                }

                // Null copy or field lists become empty; e.g. copy number 3 gets the translated
                // copies label followed by a space and 3 as its title.
                var exemplares = (dto.exemplaries ?? new List<ExemplarBibliotecaDTO>()).Select(e => new ExemplarPublicacaoBiblioteca
                {
                    Numero = e.exemplaryNumber,
                    Titulo = $"{Translator["SEduExemplaresBiblioteca"]} {e.exemplaryNumber}",
                    CamposExemplar = (e.fields ?? new List<CampoExemplarBibliotecaDTO>())
                        .Select(f => new DetalhesPublicacaoBiblioteca { NomeCampo = f.fieldName, Texto = f.fieldValue })
                        .ToList()
                }).ToList();

                var detalhes = new List<DetalhesPublicacaoBiblioteca>();
                // Local helper that skips blank values, so only details with text reach the page.
                void AddDetalhe(string nome, string texto)
                {
                    if (!string.IsNullOrWhiteSpace(texto))
                        detalhes.Add(new DetalhesPublicacaoBiblioteca { NomeCampo = nome, Texto = texto });
                }
                // Values from the copies reply win; the search result's values are used only when
                // the reply's are null.
                AddDetalhe(Translator["SEduTituloBiblioteca"], dto.title ?? publicacao.Titulo);
                AddDetalhe(Translator["SEduAutorBiblioteca"], dto.author ?? publicacao.Autor);
                AddDetalhe(Translator["SEduAssuntoBiblioteca"], dto.subject ?? publicacao.Assunto);
                AddDetalhe(Translator["SEduTipoBiblioteca"], dto.type ?? publicacao.Tipo);
                // Each non-empty line is split at its first colon into name and text, e.g.
                // "Edição: 2" becomes name "Edição" and text "2". Lines without a colon, or whose
                // text after the colon starts with "//" as in a URL with a scheme, are kept whole
                // under the generic details label.
                foreach (var linha in (dto.details ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var partes = linha.Split(new[] { ':' }, 2);
                    if (partes.Length == 2 && !partes[1].StartsWith("//"))
                        AddDetalhe(partes[0].Trim(), partes[1].Trim());
                    else
                        AddDetalhe(Translator["SEduDetalhesPublicacaoBiblioteca"], linha.Trim());
                }

                var marc = (dto.marc ?? string.Empty)
                    .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(MarcPublicacaoBiblioteca.FromLinha)
                    .ToList();

                // Updates the publication object that is also in Publicacoes, so the page gets the
                // reply's reference; an empty value keeps the one from the search.
                if (!string.IsNullOrEmpty(dto.abnt))
                    publicacao.ABNT = dto.abnt;

                // The page's view model is filled in this callback; the same publication instance
                // from Publicacoes is passed to it.
                await PageContext.PushAsync<IPublicacaoBibliotecaPage, IPublicacaoBibliotecaViewModel>(vm =>
                {
                    vm.PublicacaoBiblioteca = publicacao;
                    vm.Exemplares = new ObservableCollection<ExemplarPublicacaoBiblioteca>(exemplares);
                    vm.Detalhes = new ObservableCollection<DetalhesPublicacaoBiblioteca>(detalhes);
                    vm.Marc = marc;
                    vm.FichaCatalografica = dto.catalogCard;
                });
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion
    }
}

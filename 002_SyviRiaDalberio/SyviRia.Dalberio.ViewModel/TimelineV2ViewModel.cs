/*
 * Keeps the notification timeline tab: it pulls categories, notifications and images changed since
 * the last sync from the cloud API into local storage, then rebuilds the on-screen list from that
 * storage rather than from the download. When a user is logged in, SincronizaAsync runs the steps
 * in order (categories, then notifications, which yield the missing image ids, then images, then
 * banners) and ends in its finally block by calling CarregaLista. CarregaLista puts the stored
 * notifications of the logged user and the dependents that pass expiry and the filter into
 * _mensagensFiltradas. CarregaPagina then copies them into Mensagens in pages of 20, so those two
 * lists must stay in step. SetFiltroAvancado, push updates and read or delete actions each re-run
 * part of this path and recount the badge.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Dalberio.Model.Model;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Timeline de notificações: sincroniza categorias, notificações e imagens da API cloud para o aparelho, lista as
    /// notificações (com o filtro avançado), os banners, e abre a notificação escolhida.
    /// </summary>
    public class TimelineV2ViewModel : BaseTabItemViewModel<IRootTabViewModel>, ITimelineV2ViewModel
    {
        /// <summary>
        /// Items added to Mensagens per page; LoadMoreCommand asks for the next page starting at
        /// the current count.
        /// </summary>
        private const int TamanhoPagina = 20;
        /// <summary>
        /// Page size asked of the cloud API in each sync loop; the loops keep asking while the
        /// response reports hasNext.
        /// </summary>
        private const int TamanhoPaginaSincronizacao = 50;
        /// <summary>
        /// Floor for the sync date: a LastSyncDate of DateTime.MinValue, as set by
        /// SetCarregamentoInicial, is raised to this, so a full sync asks for everything changed
        /// since it.
        /// </summary>
        private static readonly DateTime DataInicialSincronizacao = new DateTime(2000, 1, 1);

        private ObservableCollection<TimelineV2Item> _mensagens = new ObservableCollection<TimelineV2Item>();
        private ObservableCollection<BannerDTO> _banners = new ObservableCollection<BannerDTO>();
        private bool _isRefreshing;
        /// <summary>
        /// True until the first OnAppearing starts a sync; SetCarregamentoInicial sets it again to
        /// force a full sync on the next appearance.
        /// </summary>
        private bool _carregamentoInicial = true;
        private bool _listaVazia;
        private bool _filtroAtivo;
        /// <summary>
        /// Advanced filter; null means no filtering, so PassaNoFiltro accepts everything and
        /// FiltroAtivo is false.
        /// </summary>
        private FiltroTimeline _filtro;
        /// <summary>
        /// Every stored notification that passed expiry and the filter, in the order the data
        /// access returns them; Mensagens holds a prefix of this list, and paging reads its next
        /// items from here.
        /// </summary>
        private List<MensagemNotif> _mensagensFiltradas = new List<MensagemNotif>();
        private ICommand _selecionarItemCommand;

        public override Type VMType => typeof(ITimelineV2ViewModel);

        #region Propriedades

        public ObservableCollection<TimelineV2Item> Mensagens
        {
            get => _mensagens;
            set { _mensagens = value; RaisePropertyChanged(nameof(Mensagens)); }
        }

        public ObservableCollection<BannerDTO> Banners
        {
            get => _banners;
            set { _banners = value; RaisePropertyChanged(nameof(Banners)); }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set { _isRefreshing = value; RaisePropertyChanged(nameof(IsRefreshing)); }
        }

        public bool ListaVazia
        {
            get => _listaVazia;
            set { _listaVazia = value; RaisePropertyChanged(nameof(ListaVazia)); }
        }

        public bool FiltroAtivo
        {
            get => _filtroAtivo;
            set { _filtroAtivo = value; RaisePropertyChanged(nameof(FiltroAtivo)); }
        }

        public IAppTheme Theme => Settings?.Theme;

        /// <summary>Cor do ícone de notificação não lida.</summary>
        public string TemaMenuColor => Theme == null ? null
            : string.Equals(Theme.MenuBackGroundColor, Theme.PageBackgroundColor, StringComparison.OrdinalIgnoreCase) ? Theme.MenuTextColor : Theme.MenuBackGroundColor;

        /// <summary>
        /// Resolved from the container on each access rather than kept in a field.
        /// </summary>
        private ILoginViewModel LoginVM => SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();

        #endregion

        #region Comandos

        /// <summary>
        /// The tapped item is looked up again in local storage by its cloud id, so the message page
        /// gets every stored field rather than the subset kept on TimelineV2Item; an id that is no
        /// longer stored does nothing.
        /// </summary>
        public ICommand SelecionarItemCommand => _selecionarItemCommand ?? (_selecionarItemCommand = new Command(async item =>
        {
            if (item is TimelineV2Item timelineItem)
            {
                var mensagem = SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>().GetByIdCloud(timelineItem.Id);
                if (mensagem != null)
                    await NavegaParaMensagemAsync(ParaMensagemIndividual(mensagem));
            }
        }));

        public ICommand RefreshCommand => new Command(async () => await SincronizaAsync());

        /// <summary>
        /// Appends the next page: with 20 items shown it adds filtered items 20 to 39, and at the
        /// end of the list it adds nothing.
        /// </summary>
        public ICommand LoadMoreCommand => new Command(() => CarregaPagina(Mensagens.Count));

        /// <summary>
        /// A parameter that is not a BannerDTO gives a null link, which AbreLinkBanner ignores.
        /// </summary>
        public ICommand BannerClickedCommand => new Command(banner => AbreLinkBanner((banner as BannerDTO)?.Link));

        /// <summary>
        /// Passes the current filter, or null when none is set, to the filter page's view model
        /// before it is shown.
        /// </summary>
        public ICommand FiltrarCommand => new Command(async () =>
            await PageContext.PushAsync<ITimelineFiltroV2Page, ITimelineFiltroV2ViewModel>(vm => vm.FiltroSelecionado = _filtro));

        #endregion

        #region Ciclo de vida

        public override void OnAppearing()
        {
            base.OnAppearing();
            // Only the first appearance, or the first after SetCarregamentoInicial, syncs; later
            // appearances keep the current list.
            if (_carregamentoInicial)
            {
                _carregamentoInicial = false;
                // Started without awaiting, so OnAppearing returns at once; SincronizaAsync
                // catches its own errors and shows them.
                _ = SincronizaAsync();
            }
        }

        /// <summary>A próxima vez que a aba aparecer, sincroniza tudo de novo (troca de usuário, cache apagado).</summary>
        public void SetCarregamentoInicial()
        {
            _carregamentoInicial = true;
            // Resetting the date makes the next sync fetch from DataInicialSincronizacao instead
            // of only recent changes.
            Settings.LastSyncDate = DateTime.MinValue;
            // Both lists are cleared together so paging and the visible list stay aligned;
            // AjustaControles then shows the empty state.
            _mensagensFiltradas = new List<MensagemNotif>();
            Mensagens = new ObservableCollection<TimelineV2Item>();
            Banners = new ObservableCollection<BannerDTO>();
            AjustaControles();
        }

        public void AjustaControles()
        {
            // A null collection also counts as empty.
            ListaVazia = Mensagens == null || Mensagens.Count == 0;
            FiltroAtivo = _filtro != null;
        }

        /// <summary>Contador da aba: notificações não lidas do usuário e dependentes.</summary>
        private void AtualizaBadge()
        {
            // Codes of the dependents plus the logged user; with neither present, the list is
            // empty.
            var usuarios = (Settings.Dependentes ?? new List<Model.EntityModel.Interface.IUsuario>()).Select(d => d.CodUsuario).ToList();
            if (Settings.Usuario != null)
                usuarios.Add(Settings.Usuario.CodUsuario);

            // Counts unread, unexpired notifications. The expiry is compared with the start of
            // today, so a notification expiring today still counts and one that expired yesterday
            // does not.
            Badge = SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>()
                .GetMensagens(Config.GUID, usuarios, 0, 0)
                .Count(m => !m.MensagemLida && (m.DataExpiracao == null || m.DataExpiracao >= DateTimeOffset.Now.Date));
        }

        #endregion

        #region Sincronização

        /// <summary>
        /// Sincroniza categorias, notificações e imagens alteradas desde a última vez, os banners, e refaz a lista.
        /// </summary>
        public async Task SincronizaAsync()
        {
            // Without a logged user nothing is synced and the list is not rebuilt, because the
            // return comes before the try block.
            var usuario = LoginVM.GetUsuarioLogadoDTO();
            if (usuario == null)
                return;

            // The login date is taken before any await, so a refusal can be matched to the session
            // that made the request.
            var sessao = Settings.LastLoginDate;
            try
            {
                IsRefreshing = true;
                var apiCloud = Config.APIAdrres;
                var desde = Settings.LastSyncDate;
                if (desde < DataInicialSincronizacao)
                    desde = DataInicialSincronizacao;
                // Taken before the requests start, so changes saved on the server while the sync
                // runs fall after this mark and are fetched again next time instead of being
                // missed.
                var inicio = DateTime.Now;

                await SincronizaCategoriasAsync(usuario, apiCloud, desde);
                // Order matters: the notification step reports which image ids are not stored yet,
                // and only those images are requested.
                var idsImagens = await SincronizaMensagensAsync(usuario, apiCloud, desde);
                await SincronizaImagensAsync(usuario, apiCloud, idsImagens);
                // Stored only when all three steps succeed; an exception keeps the old date, so
                // the next sync repeats the same window.
                Settings.LastSyncDate = inicio;

                // Banners load after the sync date is saved, so a banner failure does not make the
                // notification sync repeat.
                await CarregaBannersAsync(usuario);
            }
            catch (UnauthorizedAccessException)
            {
                if (Settings.LastLoginDate == sessao) // a recusa vale para a sessão atual, não para uma anterior a um novo login
                    await SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>().ShowLoginPage(true);
            }
            catch (Exception ex)
            {
                // Any other failure only shows its message; the finally block still rebuilds the
                // list from whatever was saved before the error.
                SOLRITRADialogUtils.ShowToast(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the list and badge always reflect local
                // storage once a user is logged in.
                CarregaLista();
                IsRefreshing = false;
            }
        }

        private async Task SincronizaCategoriasAsync(SocialLoginDTO usuario, string apiCloud, DateTime desde)
        {
            var service = SOLRITRADependencyResolver.Container.GetService<ICategoriaService>();
            service.InitService(apiCloud);
            var dataAccess = SOLRITRADependencyResolver.Container.GetService<ICategoriaNotifDataAccess>();

            // Pages start at 1; the loop stops when a response is null or hasNext is not true, and
            // a null response saves nothing.
            int pagina = 1;
            ItensCategoriaDTO itens;
            do
            {
                itens = await service.GetCategorias(usuario, desde, pagina++, TamanhoPaginaSincronizacao);
                foreach (var c in itens?.items ?? new List<CategoriaDTO>())
                {
                    // Each category is saved from its DTO, taking the user's institution when the
                    // server sends none; Deleted is stored as sent, not acted on by removing the
                    // row.
                    dataAccess.Save(new CategoriaNotif
                    {
                        Id = c.Id,
                        CodInstituicao = c.CodInstituicao ?? usuario.CodInstituicao,
                        CodColigada = c.CodColigada,
                        CodFilial = c.CodFilial,
                        NivelEnsino = c.NivelEnsino,
                        IdCategoria = c.IdCategoria,
                        NomeCategoria = c.NomeCategoria,
                        CorCategoria = c.CorCategoria,
                        Imagem = c.Imagem,
                        CreatedAt = c.CreatedAt,
                        UpdatedAt = c.UpdatedAt,
                        Deleted = c.Deleted
                    });
                }
            }
            while (itens?.hasNext == true);
        }

        /// <summary>Grava as notificações alteradas; devolve as imagens que ainda não estão no aparelho.</summary>
        private async Task<List<string>> SincronizaMensagensAsync(SocialLoginDTO usuario, string apiCloud, DateTime desde)
        {
            var service = SOLRITRADependencyResolver.Container.GetService<IMensagemService>();
            service.InitService(apiCloud);
            var dataAccess = SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>();
            var imagens = SOLRITRADependencyResolver.Container.GetService<IImagemNotifDataAccess>();
            var idsImagens = new List<string>();

            int pagina = 1;
            ItensMensagemDTO itens;
            do
            {
                itens = await service.GetMensagem(usuario, desde, pagina++, TamanhoPaginaSincronizacao, true);
                foreach (var dto in itens?.items ?? new List<MensagemDTO>())
                {
                    // Updates the stored row with the same cloud id, or starts a new one.
                    var mensagem = dataAccess.GetByIdCloud(dto.Id) ?? new MensagemNotif();
                    // The stored text is kept aside because the copy overwrites it; when the
                    // server sends empty text, the old text is put back.
                    string texto = mensagem.Texto;
                    CopiaMensagem(dto, mensagem);
                    if (string.IsNullOrEmpty(mensagem.Texto))
                        mensagem.Texto = texto;
                    // A missing institution falls back to the logged user's one.
                    if (string.IsNullOrEmpty(mensagem.CodInstituicao))
                        mensagem.CodInstituicao = usuario.CodInstituicao;
                    dataAccess.Save(mensagem);

                    // An image id is queued only when it is set, the notification is not deleted,
                    // and no image with that id is stored yet.
                    if (!string.IsNullOrWhiteSpace(dto.IdImagem) && !dto.Deleted && imagens.GetByIdCloud(dto.IdImagem) == null)
                        idsImagens.Add(dto.IdImagem);
                }
            }
            while (itens?.hasNext == true);

            // Removes repeats when several notifications share one image, so each image is
            // requested once.
            return idsImagens.Distinct().ToList();
        }

        private static async Task SincronizaImagensAsync(SocialLoginDTO usuario, string apiCloud, List<string> idsImagens)
        {
            // No request when nothing is missing.
            if (idsImagens.Count == 0)
                return;

            var service = SOLRITRADependencyResolver.Container.GetService<IImagemService>();
            service.InitService(apiCloud);
            var dataAccess = SOLRITRADependencyResolver.Container.GetService<IImagemNotifDataAccess>();

            // All missing images are requested in one call, without paging; a null response saves
            // nothing.
            var itens = await service.GetImagens(usuario, idsImagens);
            foreach (var i in itens?.items ?? new List<ImagemDTO>())
            {
                dataAccess.Save(new ImagemNotif
                {
                    Id = i.Id,
                    CodInstituicao = i.CodInstituicao ?? usuario.CodInstituicao,
                    CodColigada = i.CodColigada,
                    CodFilial = i.CodFilial,
                    IdImagem = i.IdImagem,
                    Imagem = i.Imagem,
                    CreatedAt = i.CreatedAt,
                    UpdatedAt = i.UpdatedAt,
                    Deleted = i.Deleted
                });
            }
        }

        private async Task CarregaBannersAsync(SocialLoginDTO usuario)
        {
            // Without a configured banner URL, the banners already shown stay as they are.
            string url = Settings.Parametros?.UrlEducaMobile;
            if (string.IsNullOrWhiteSpace(url))
                return;

            var banners = await SOLRITRADependencyResolver.Container.GetService<IBannerService>()
                .GetBanners(url, usuario.CodColigada, usuario.CodFilial, usuario.NivelEnsino, usuario.CodInstituicao, usuario);
            // The full list goes to settings, while only banners whose end date is today or later
            // are shown.
            Settings.ListaBanner = banners;
            Banners = new ObservableCollection<BannerDTO>(banners.Where(b => b.DataFinal >= DateTime.Today));
        }

        /// <summary>
        /// Copies the listed fields, Texto included, so callers that must keep stored text restore
        /// it afterwards; CreatedAt and UpdatedAt are left untouched here.
        /// </summary>
        private static void CopiaMensagem(IMensagemIndividual origem, MensagemNotif destino)
        {
            destino.Id = origem.Id;
            destino.CodInstituicao = origem.CodInstituicao;
            destino.CodColigada = origem.CodColigada;
            destino.CodFilial = origem.CodFilial;
            destino.NivelEnsino = origem.NivelEnsino;
            destino.CodUsuario = origem.CodUsuario;
            destino.IdCategoria = origem.IdCategoria;
            destino.IdImagem = origem.IdImagem;
            destino.IdAnexo = origem.IdAnexo;
            destino.IdMensagemComum = origem.IdMensagemComum;
            destino.Assunto = origem.Assunto;
            destino.Texto = origem.Texto;
            destino.TextoPush = origem.TextoPush;
            destino.DataEnvioMensagem = origem.DataEnvioMensagem;
            destino.DataExpiracao = origem.DataExpiracao;
            destino.MensagemLida = origem.MensagemLida;
            destino.LinkAcao = origem.LinkAcao;
            destino.LinkAcaoLabel = origem.LinkAcaoLabel;
            destino.LinkAcaoIconText = origem.LinkAcaoIconText;
            destino.TipoNotificacao = origem.TipoNotificacao;
            destino.OpcoesVotacaoEnquete = origem.OpcoesVotacaoEnquete;
            destino.Deleted = origem.Deleted;
        }

        /// <summary>
        /// Wraps the DTO as a MensagemIndividual to reuse the shared field copy, then sets the two
        /// timestamps that copy leaves alone.
        /// </summary>
        private static void CopiaMensagem(MensagemDTO origem, MensagemNotif destino)
        {
            CopiaMensagem(new MensagemIndividual
            {
                Id = origem.Id,
                CodInstituicao = origem.CodInstituicao,
                CodColigada = origem.CodColigada,
                CodFilial = origem.CodFilial,
                NivelEnsino = origem.NivelEnsino,
                CodUsuario = origem.CodUsuario,
                IdCategoria = origem.IdCategoria,
                IdImagem = origem.IdImagem,
                IdAnexo = origem.IdAnexo,
                IdMensagemComum = origem.IdMensagemComum,
                Assunto = origem.Assunto,
                Texto = origem.Texto,
                TextoPush = origem.TextoPush,
                DataEnvioMensagem = origem.DataEnvioMensagem,
                DataExpiracao = origem.DataExpiracao,
                MensagemLida = origem.MensagemLida,
                LinkAcao = origem.LinkAcao,
                LinkAcaoLabel = origem.LinkAcaoLabel,
                LinkAcaoIconText = origem.LinkAcaoIconText,
                TipoNotificacao = origem.TipoNotificacao,
                OpcoesVotacaoEnquete = origem.OpcoesVotacaoEnquete,
                Deleted = origem.Deleted
            }, destino);
            destino.CreatedAt = origem.CreatedAt;
            destino.UpdatedAt = origem.UpdatedAt;
        }

        #endregion

        #region Lista

        /// <summary>
        /// Refaz a lista com as notificações guardadas dos usuários (o logado e os dependentes) que passam no filtro.
        /// </summary>
        private void CarregaLista()
        {
            // Same set of users as the badge: dependents plus the logged user.
            var usuarios = (Settings.Dependentes ?? new List<Model.EntityModel.Interface.IUsuario>()).Select(d => d.CodUsuario).ToList();
            if (Settings.Usuario != null)
                usuarios.Add(Settings.Usuario.CodUsuario);

            // Expired notifications are dropped first, with expiry today still kept, then the
            // advanced filter runs; the result replaces the list that paging reads from.
            _mensagensFiltradas = SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>()
                .GetMensagens(Config.GUID, usuarios, 0, 0)
                .Where(m => m.DataExpiracao == null || m.DataExpiracao >= DateTimeOffset.Now.Date)
                .Where(PassaNoFiltro)
                .ToList();

            // A new collection instead of Clear, so the setter raises a change for Mensagens; then
            // only the first page is added and the badge is recounted.
            Mensagens = new ObservableCollection<TimelineV2Item>();
            CarregaPagina(0);
            AtualizaBadge();
        }

        private void CarregaPagina(int inicio)
        {
            // Example: inicio 40 with 45 filtered items adds items 40 to 44; an inicio past the
            // end adds nothing but still updates the empty state.
            foreach (var mensagem in _mensagensFiltradas.Skip(inicio).Take(TamanhoPagina))
                Mensagens.Add(ParaItem(mensagem));
            AjustaControles();
        }

        private bool PassaNoFiltro(MensagemNotif m)
        {
            // Every selected option must hold, because each check rejects on failure; selecting
            // both eLidas and eNaoLidas therefore rejects every notification.
            var filtro = _filtro;
            if (filtro == null)
                return true;

            var filtros = filtro.Filtros ?? new List<FiltroTimelineV2Enum>();
            bool enquete = ConverterEnquete(m.TipoNotificacao);
            // The send date is taken in local time and compared by day only.
            var data = m.DataEnvioMensagem.LocalDateTime.Date;
            var hoje = DateTime.Today;

            if (filtros.Contains(FiltroTimelineV2Enum.eLidas) && !m.MensagemLida) return false;
            if (filtros.Contains(FiltroTimelineV2Enum.eNaoLidas) && m.MensagemLida) return false;
            if (filtros.Contains(FiltroTimelineV2Enum.eEnquete) && !enquete) return false;
            if (filtros.Contains(FiltroTimelineV2Enum.eMensagem) && enquete) return false;
            if (filtros.Contains(FiltroTimelineV2Enum.eComAnexo) && string.IsNullOrWhiteSpace(m.IdAnexo)) return false;
            if (filtros.Contains(FiltroTimelineV2Enum.eSemAnexo) && !string.IsNullOrWhiteSpace(m.IdAnexo)) return false;
            if (filtros.Contains(FiltroTimelineV2Enum.eComImagem) && string.IsNullOrWhiteSpace(m.IdImagem)) return false;
            if (filtros.Contains(FiltroTimelineV2Enum.eSemImagem) && !string.IsNullOrWhiteSpace(m.IdImagem)) return false;

            // Each window reaches back from today inclusive: eUltimos7Dias keeps notifications
            // sent from seven days ago up to today, eHoje only today's, and a date after today is
            // rejected.
            var dias = new Dictionary<FiltroTimelineV2Enum, int>
            {
                [FiltroTimelineV2Enum.eHoje] = 0,
                [FiltroTimelineV2Enum.eUltimos3Dias] = 3,
                [FiltroTimelineV2Enum.eUltimos7Dias] = 7,
                [FiltroTimelineV2Enum.eUltimos15Dias] = 15,
                [FiltroTimelineV2Enum.eUltimos30Dias] = 30,
                [FiltroTimelineV2Enum.eUltimos60Dias] = 60,
                [FiltroTimelineV2Enum.eUltimos90Dias] = 90
            };
            // When several periods are selected, a notification must fall in all of them, so the
            // narrowest one decides.
            foreach (var periodo in dias.Where(d => filtros.Contains(d.Key)))
                if (data < hoje.AddDays(-periodo.Value) || data > hoje)
                    return false;

            // Both ends are inclusive, compared by date only.
            if (filtros.Contains(FiltroTimelineV2Enum.eEntreDatas) && (data < filtro.DataInicio.Date || data > filtro.DataFim.Date))
                return false;

            // With categories chosen, the notification must match one of them on IdCategoria,
            // CodColigada, CodFilial and NivelEnsino together; a null or empty list does not
            // filter.
            if (filtro.Categorias?.Count > 0 && !filtro.Categorias.Any(c => c.IdCategoria == m.IdCategoria
                    && c.CodColigada == m.CodColigada && c.CodFilial == m.CodFilial && c.NivelEnsino == m.NivelEnsino))
                return false;

            return true;
        }

        private static bool ConverterEnquete(string tipoNotificacao)
        {
            // Reuses the converter that shows poll options to decide whether a notification is a
            // poll; any result that is not true counts as not a poll.
            return new Helpers.Converter.ConverterOpcaoEnqueteVisible().Convert(tipoNotificacao, typeof(bool), null, null) is bool b && b;
        }

        private static TimelineV2Item ParaItem(MensagemNotif m)
        {
            var categoria = Categoria(m.IdCategoria, m.CodColigada, m.CodFilial, m.NivelEnsino);
            // The image bytes come from local storage; when the id is set but no image is stored,
            // Imagem is null and ImagemVisible is false.
            var imagem = string.IsNullOrWhiteSpace(m.IdImagem) ? null
                : SOLRITRADependencyResolver.Container.GetService<IImagemNotifDataAccess>().GetByIdCloud(m.IdImagem)?.Imagem;

            return new TimelineV2Item
            {
                Id = m.Id,
                CodInstituicao = m.CodInstituicao,
                CodColigada = m.CodColigada,
                CodFilial = m.CodFilial,
                IdCategoria = m.IdCategoria,
                NivelEnsino = m.NivelEnsino,
                Assunto = m.Assunto,
                Texto = m.Texto,
                DataEnvioMensagem = m.DataEnvioMensagem,
                MensagemLida = m.MensagemLida,
                CorCategoria = categoria?.CorCategoria,
                ImagemCategoria = categoria?.Imagem,
                IdImagem = m.IdImagem,
                Imagem = imagem,
                ImagemVisible = imagem != null,
                CodUsuario = m.CodUsuario,
                LinkAcao = m.LinkAcao,
                TipoNotificacao = m.TipoNotificacao,
                OpcoesVotacaoEnquete = m.OpcoesVotacaoEnquete,
                IdMensagemComum = m.IdMensagemComum,
                IdAnexo = m.IdAnexo
            };
        }

        /// <summary>Categoria guardada de uma notificação.</summary>
        internal static ICategoria Categoria(string idCategoria, int codColigada, int codFilial, string nivelEnsino)
        {
            // The first stored category matching all four keys; null when none matches.
            var c = SOLRITRADependencyResolver.Container.GetService<ICategoriaNotifDataAccess>()
                .Get(x => x.IdCategoria == idCategoria && x.CodColigada == codColigada && x.CodFilial == codFilial && x.NivelEnsino == nivelEnsino)
                .FirstOrDefault();

            return c == null ? null : new Categoria
            {
                Id = c.Id,
                CodInstituicao = c.CodInstituicao,
                CodColigada = c.CodColigada,
                CodFilial = c.CodFilial,
                NivelEnsino = c.NivelEnsino,
                IdCategoria = c.IdCategoria,
                NomeCategoria = c.NomeCategoria,
                CorCategoria = c.CorCategoria,
                Imagem = c.Imagem
            };
        }

        /// <summary>
        /// Copies the stored row into the model the message page uses, timestamps and Deleted
        /// included.
        /// </summary>
        internal static MensagemIndividual ParaMensagemIndividual(MensagemNotif m)
        {
            return new MensagemIndividual
            {
                Id = m.Id,
                CodInstituicao = m.CodInstituicao,
                CodColigada = m.CodColigada,
                CodFilial = m.CodFilial,
                NivelEnsino = m.NivelEnsino,
                CodUsuario = m.CodUsuario,
                IdCategoria = m.IdCategoria,
                IdImagem = m.IdImagem,
                IdAnexo = m.IdAnexo,
                IdMensagemComum = m.IdMensagemComum,
                Assunto = m.Assunto,
                Texto = m.Texto,
                TextoPush = m.TextoPush,
                DataEnvioMensagem = m.DataEnvioMensagem,
                DataExpiracao = m.DataExpiracao,
                MensagemLida = m.MensagemLida,
                LinkAcao = m.LinkAcao,
                LinkAcaoLabel = m.LinkAcaoLabel,
                LinkAcaoIconText = m.LinkAcaoIconText,
                TipoNotificacao = m.TipoNotificacao,
                OpcoesVotacaoEnquete = m.OpcoesVotacaoEnquete,
                CreatedAt = m.CreatedAt,
                UpdatedAt = m.UpdatedAt,
                Deleted = m.Deleted
            };
        }

        /// <summary>
        /// Abre o link do banner: endereço completo no navegador; caminho relativo (ação do portal, como "Home/Index")
        /// na área acadêmica, como a ação de uma notificação.
        /// </summary>
        public static void AbreLinkBanner(string link)
        {
            if (string.IsNullOrWhiteSpace(link))
                return;

            // Only absolute http or https links open outside the app; anything else, such as
            // "Home/Index" or a link with another scheme, goes trimmed to the academic navigation
            // command.
            if (Uri.TryCreate(link.Trim(), UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                Device.OpenUri(uri);
            else
                SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>()?.NavigateAcademicoCommand.Execute(link.Trim());
        }

        public void SetFiltroAvancado(FiltroTimeline filtro)
        {
            // Replacing the filter rebuilds the list from storage and returns to the first page;
            // null removes the filter, and AjustaControles updates FiltroAtivo.
            _filtro = filtro;
            CarregaLista();
        }

        #endregion

        #region Notificação

        /// <summary>
        /// Abre a notificação na página de mensagem.
        /// </summary>
        public async Task NavegaParaMensagemAsync(IMensagemIndividual mensagemIndividual)
        {
            if (mensagemIndividual == null)
                return;

            // A notificação vinda do push traz só parte dos campos: vale a cópia completa guardada no aparelho.
            var local = string.IsNullOrWhiteSpace(mensagemIndividual.Id) ? null
                : SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>().GetByIdCloud(mensagemIndividual.Id);
            // A stored copy marked as deleted is ignored, and the message is shown exactly as it
            // was passed in.
            if (local != null && !local.Deleted)
                mensagemIndividual = ParaMensagemIndividual(local);

            var vm = SOLRITRADependencyResolver.Container.GetService<IMensagemIndividualViewModel>();
            vm.Mensagem = mensagemIndividual;
            vm.MensagemLida = mensagemIndividual.MensagemLida;
            // The category is looked up by the same four keys the list uses; it is null when it is
            // not stored.
            vm.Categoria = Categoria(mensagemIndividual.IdCategoria, mensagemIndividual.CodColigada, mensagemIndividual.CodFilial, mensagemIndividual.NivelEnsino);

            // Compares the opened notification's id with the push notification last stored in
            // settings.
            bool fromPush = Settings.MensagemIndividualReceived?.Id == mensagemIndividual.Id;
            await PageContext.PushAsync<IMessagePage, IMessageViewModel>(message =>
            {
                message.MsgIndividual = vm;
                message.FromPush = fromPush;
            });
        }

        /// <summary>
        /// Notificação recebida por push com o aplicativo aberto: guarda e põe no topo da lista; sem notificação,
        /// sincroniza.
        /// </summary>
        public async Task AtualizaMensagensAsync(MensagemIndividual msgIndividual)
        {
            // A notification without an id can't be matched to storage, so a full sync runs
            // instead.
            if (msgIndividual == null || string.IsNullOrWhiteSpace(msgIndividual.Id))
            {
                await SincronizaAsync();
                return;
            }

            var dataAccess = SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>();
            var mensagem = dataAccess.GetByIdCloud(msgIndividual.Id) ?? new MensagemNotif();
            // The received fields overwrite the stored row, text included, while the stored
            // timestamps are kept.
            CopiaMensagem(msgIndividual, mensagem);
            // Falls back to Config.GUID here, while the sync falls back to the user's institution.
            if (string.IsNullOrEmpty(mensagem.CodInstituicao))
                mensagem.CodInstituicao = Config.GUID;
            dataAccess.Save(mensagem);

            // The whole list is rebuilt from storage, which also resets paging to the first page.
            CarregaLista();
        }

        /// <summary>
        /// Atualiza a notificação na lista: lida, ou excluída (no servidor e no aparelho).
        /// </summary>
        public async Task AtualizaListaDeMensagensAsync(string id, bool marcarLeitura, bool excluir = false)
        {
            if (string.IsNullOrWhiteSpace(id))
                return;

            var dataAccess = SOLRITRADependencyResolver.Container.GetService<IMensagemNotifDataAccess>();
            var mensagem = dataAccess.GetByIdCloud(id);

            // Deletion asks the server first; a failure there only shows a toast, and the local
            // row is still marked as deleted.
            if (excluir)
            {
                var usuario = LoginVM.GetUsuarioLogadoDTO();
                if (usuario != null)
                {
                    try
                    {
                        var service = SOLRITRADependencyResolver.Container.GetService<IMensagemService>();
                        service.InitService(Config.APIAdrres);
                        await service.DeleteMensagem(usuario, id);
                    }
                    catch (Exception ex)
                    {
                        SOLRITRADialogUtils.ShowToast(ex.Message);
                    }
                }

                // The row is kept with Deleted set rather than removed from storage.
                if (mensagem != null)
                {
                    mensagem.Deleted = true;
                    dataAccess.Save(mensagem);
                }
            }
            else if (marcarLeitura && mensagem != null && !mensagem.MensagemLida
                && (string.IsNullOrEmpty(mensagem.CodUsuario) || mensagem.CodUsuario == Settings.Usuario?.CodUsuario))
            {
                // Só a notificação do próprio usuário (ou a geral) fica lida; a de um dependente é dele.
                mensagem.MensagemLida = true;
                dataAccess.Save(mensagem);
            }

            // Recounted before the early return, so the badge changes even when the notification
            // is not on a shown page.
            AtualizaBadge();

            var item = Mensagens.FirstOrDefault(m => m.Id == id);
            // A notification outside the shown pages needs no change to Mensagens.
            if (item == null)
                return;

            if (excluir)
            {
                Mensagens.Remove(item);
                // Removed from both lists so a later LoadMore doesn't bring it back; both counts
                // drop by one, so page offsets stay aligned.
                _mensagensFiltradas.RemoveAll(m => m.Id == id);
            }
            else if (marcarLeitura)
            {
                // Shows the stored state, so a dependent's notification left unread stays unread;
                // when no row was found, the item shows as read.
                item.MensagemLida = mensagem?.MensagemLida ?? true;
            }

            AjustaControles();
        }

        #endregion
    }
}

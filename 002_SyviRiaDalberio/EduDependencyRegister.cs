/*
 * Registers the app's interface-to-implementation pairs with the container inherited from
 * SOLRITRADependencyRegister, one SOLRITRAInject call per pair. CreateDependencies drives the
 * whole process. It runs a fixed sequence of protected virtual builders: helpers, models, views,
 * web services, Azure service, Azure store, data access, business and view models. Only after that
 * does it call the base CreateDependencies, whose list it returns. Because each builder is
 * virtual, a subclass can replace or extend one group without touching the others, and two
 * builders hand part of their work to smaller Especific hooks. Each call passes
 * CicloVidaEnum.Single, CicloVidaEnum.New or no value, so the lifetime is chosen pair by pair
 * rather than per group.
 */
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.ListData;
using SyviRia.Dalberio.Views.ListData.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.RootPage.Interface;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Financeiro;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages.Interface;
using SyviRia.Lib.Xamarin.Forms.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Localization.Translator.Interface;
using SyviRia.Lib.Xamarin.Model;
using System.Collections.Generic;



namespace SyviRia.Dalberio
{
	/// <summary>
	/// Declares no fields of its own. Every mapping goes through the inherited SOLRITRAInject, so
	/// this class only decides which pairs are added and in what order.
	/// </summary>
	public class EduDependencyRegister:SOLRITRADependencyRegister
	{
		/// <summary>
		/// Adds no setup of its own on top of the base constructor.
		/// </summary>
		public EduDependencyRegister():base()
		{

		}

		/// <summary>
		/// Forwards straight to the base Initialize and adds no work before or after it. The
		/// mappings themselves are made in CreateDependencies, not here.
		/// </summary>
		public override void Initialize()
		{		

			base.Initialize();
		}

        /// <summary>
        /// Contributes to the container only through the SOLRITRAInject calls the builders make.
        /// The method's return value is produced entirely by base.CreateDependencies, which runs
        /// only after every builder has finished.
        /// </summary>
        protected override List<IRMSDependencyObject> CreateDependencies()
        {
			// Helpers come first, so the settings and translator dictionary mappings are in place
			// before any model, page, service or view model mapping is added.
			BuildHelpersDependencies();
			BuildModelDependencies();
			BuildViewDependencies();
			BuildWebServicesDependencies();
			// The Azure service mapping is added just before the Azure store mapping made by
			// BuilAzureManagerDependencies on the next line.
			BuildAzureServiceDepencencies();
			BuilAzureManagerDependencies();
			BuildDataAccessDependencies();
			BuildBusinessDependencies();
			BuildViewModelDependencies();

			// The list comes back exactly as the base builds it; this override neither adds
			// entries to it nor filters it.
			return base.CreateDependencies();
        }


        /// <summary>
        /// Calls the Especific hook before adding the translator dictionary, so IDalbeRioSettings
        /// is mapped first. A subclass that overrides this method without calling base loses both
        /// the hook's mappings and the dictionary mapping.
        /// </summary>
        protected virtual void BuildHelpersDependencies()
        {
			this.BuildHelpersDependenciesEspecific();

			// Maps the library's IRMSTranslatorDictionary to EduResourceDictionary from the app's
			// Localization namespace, with Single.
			this.SOLRITRAInject<IRMSTranslatorDictionary, Localization.EduResourceDictionary>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
		}


		/// <summary>
		/// Default hook for app-specific helpers. An override that skips the base call leaves
		/// IDalbeRioSettings unmapped unless it maps that interface itself.
		/// </summary>
		protected virtual void BuildHelpersDependenciesEspecific()
		{
			this.SOLRITRAInject<IDalbeRioSettings, Helpers.DalbeRioSettings>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
		}

		/// <summary>
		/// Model and entity pairs here never pass a CicloVidaEnum value, unlike most of the view,
		/// service and data access mappings.
		/// </summary>
		protected virtual void BuildModelDependencies()
		{
			this.SOLRITRAInject<IAppTheme, AppTheme>();
			this.SOLRITRAInject<ICategoria, Categoria>();
			this.SOLRITRAInject<IImagemMensagem, ImagemMensagem>();
			this.SOLRITRAInject<IMensagemIndividual, MensagemIndividual>();
			this.SOLRITRAInject<IParametros, Parametros>();
			this.SOLRITRAInject<IDispositivosUsuario, DispositivosUsuario>();
			this.SOLRITRAInject<IRespostaEnquete, RespostaEnquete>();
			this.SOLRITRAInject<IGeolocalizacaoUsuario, GeolocalizacaoUsuario>();

			// Local Security
			this.SOLRITRAInject<Model.EntityModel.Interface.IUsuario, Model.EntityModel.Usuario>();
			// This is the model-level Config mapping. Its data access counterpart,
			// IConfigDataAccess, is added separately in BuildDataAccessDependenciesEspecific.
			this.SOLRITRAInject<Model.EntityModel.Interface.IConfig, Model.EntityModel.Config>();

			// Mensagens Pessoais Model
			this.SOLRITRAInject<Model.EntityModel.Interface.IEventoMensagem, Model.EntityModel.EventoMensagem>();
			// Several of these message entities have a matching data access mapping with New in
			// BuildDataAccessDependencies. For example, MsgResponsaveisAlunos pairs with
			// IMsgResponsaveisAlunosDataAccess and MsgUsuario with IMsgUsuarioDataAccess.
			this.SOLRITRAInject<Model.EntityModel.Interface.IMsgResponsaveisAlunos, Model.EntityModel.MsgResponsaveisAlunos>();
			this.SOLRITRAInject<Model.EntityModel.Interface.IMsgTurmaAluno, Model.EntityModel.MsgTurmaAluno>();
			this.SOLRITRAInject<Model.EntityModel.Interface.IMsgPessoalAttachment, Model.EntityModel.MsgPessoalAttachment>();
			this.SOLRITRAInject<Model.EntityModel.Interface.IMsgTurmaDisciplina, Model.EntityModel.MsgTurmaDisciplina>();
			this.SOLRITRAInject<Model.EntityModel.Interface.IMsgUsuario, Model.EntityModel.MsgUsuario>();
			this.SOLRITRAInject<Model.EntityModel.Interface.IMsgTurmaDiscProfessor, Model.EntityModel.MsgTurmaDiscProfessor>();

			// Mensagens de notificações
			this.SOLRITRAInject<Model.EntityModel.Interface.INotificationAttachment, Model.EntityModel.NotificationAttachment>();
			// The notification entities and TemaApp each have a DataAccess counterpart mapped with
			// New in BuildDataAccessDependencies. These are NotificationAttachment,
			// CategoriaNotif, MensagemNotif, ImagemNotif, RespostaEnqueteNotif and TemaApp.
			this.SOLRITRAInject<Model.EntityModel.Interface.ICategoriaNotif, Model.EntityModel.CategoriaNotif>();
			this.SOLRITRAInject<Model.EntityModel.Interface.IMensagemNotif, Model.EntityModel.MensagemNotif>();
			this.SOLRITRAInject<Model.EntityModel.Interface.IImagemNotif, Model.EntityModel.ImagemNotif>();
			this.SOLRITRAInject<Model.EntityModel.Interface.IRespostaEnqueteNotif, Model.EntityModel.RespostaEnqueteNotif>();
			this.SOLRITRAInject<Model.EntityModel.Interface.ITemaApp, Model.EntityModel.TemaApp>();

		}

        /// <summary>
        /// Lifetimes in this group are set page by page rather than for the whole group. LoginPage,
        /// AcademicoPage and AgendaBasePage pass Single; TimelineV2Page, FinanceiroPage and
        /// CarteirinhaDigitalPage pass New; many pages pass nothing at all.
        /// </summary>
        protected virtual void BuildViewDependencies()
        {
			// The loading page is mapped under the library interface IRMSLoadingPage with Single.
			// Its view model, IRMSLoadingViewModel, is also mapped with Single in
			// BuildViewModelDependencies.
			this.SOLRITRAInject<IRMSLoadingPage, LoadingPage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);

			this.SOLRITRAInject<ILoginPage, LoginPage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
            // Both timeline pages pass New, while ITimelineV2ViewModel is mapped with Single in
            // BuildViewModelDependencies. Page and view model lifetimes are therefore chosen
            // independently of each other.
            this.SOLRITRAInject<ITimelineV2Page, TimelineV2Page>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.New);
			this.SOLRITRAInject<ITimelineFiltroV2Page, TimelineFiltroV2Page>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.New);            
            this.SOLRITRAInject<IAcademicoPage, AcademicoPage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
            this.SOLRITRAInject<IAcademicoCarouselPage, AcademicoCarouselPage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			// FinanceiroPage passes New, whereas its IFinanceiroViewModel mapping passes no
			// CicloVidaEnum value.
			this.SOLRITRAInject<IFinanceiroPage, FinanceiroPage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.New);
			this.SOLRITRAInject<IAgendaBasePage, AgendaBasePage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IConsultaBibliotecaPage, ConsultaBibliotecaPage>();
			this.SOLRITRAInject<ICompartilharAppPage, CompartilharAppPage>();
            // The short CicloVidaEnum name resolves through the using directive for
            // Lib.Xamarin.Common.DependencyService. It names the same enum as the fully qualified
            // form used on the lines above.
            this.SOLRITRAInject<ICheckInAulaPage, CheckInAulaPage>(CicloVidaEnum.Single);
            this.SOLRITRAInject<ICarteirinhaDigitalPage, CarteirinhaDigitalPage>(CicloVidaEnum.New);

            // Mensagens pessoais
            this.SOLRITRAInject<IMessagePage, MessagePage>();
			this.SOLRITRAInject<ISettingsPage, SettingsPage>();
			this.SOLRITRAInject<IPrivacyPage, PrivacyPage>();
			// ConfigPage passes Single, matching ConfigViewModel, which is also mapped with
			// Single. The neighbouring message pages here pass no value.
			this.SOLRITRAInject<IConfigPage, ConfigPage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IChangePasswordPage, ChangePasswordPage>();
			this.SOLRITRAInject<IMsgPessoalPainelPage, MsgPessoalPainelPage>();
			this.SOLRITRAInject<IMsgPessoalFiltroUsuarioPage, MsgPessoalFiltroUsuarioPage>();
			this.SOLRITRAInject<IMsgPessoalConversaPage, MsgPessoalConversaPage>();
			this.SOLRITRAInject<IZoomImagePage, ZoomImagePage>();
			this.SOLRITRAInject<IMsgPessoalListaUsuarioPage, MsgPessoalListaUsuarioPage>();
			this.SOLRITRAInject<IAttachmentImagePreviewPage, AttachmentImagePreviewPage>();
			this.SOLRITRAInject<IMsgPessoalFiltroProfessorPage, MsgPessoalFiltroProfessorPage>();
            this.SOLRITRAInject<IMsgPessoalFiltroSalaAtendimentoPage, MsgPessoalFiltroSalaAtendimentoPage>();

			// Financeiro
			this.SOLRITRAInject<IPagamentoPage, Views.Page.Financeiro.PagamentoPage>();
			// None of the Financeiro page mappings pass a CicloVidaEnum value. Each implementation
			// is written with the full Views.Page.Financeiro prefix.
			this.SOLRITRAInject<IDadosCartaoPage, Views.Page.Financeiro.DadosCartaoPage>();
			this.SOLRITRAInject<IDadosCartaoEnderecoPage, Views.Page.Financeiro.DadosCartaoEnderecoPage>();
			this.SOLRITRAInject<IConfirmacaoDePagamentoPage, Views.Page.Financeiro.ConfirmacaoDePagamentoPage>();
			this.SOLRITRAInject<IPagamentoInclusaoComSucessoPage, Views.Page.Financeiro.PagamentoInclusaoComSucessoPage>();
			this.SOLRITRAInject<ICarteiraDigitalPage, Views.Page.Financeiro.CarteiraDigitalPage>();
			this.SOLRITRAInject<IGerenciarCarteiraPage, Views.Page.Financeiro.GerenciarCarteiraPage>();
			this.SOLRITRAInject<IGerenciarCarteiraDadosCartaoPage, Views.Page.Financeiro.GerenciarCarteiraDadosCartaoPage>();
			this.SOLRITRAInject<IPagamentoComBoletoPage, Views.Page.Financeiro.PagamentoComBoletoPage>();
			this.SOLRITRAInject<IValoresNegociacaoPage, Views.Page.Financeiro.ValoresNegociacaoPage>();
			this.SOLRITRAInject<ISimularNegociacaoPage, Views.Page.Financeiro.SimularNegociacaoPage>();
			this.SOLRITRAInject<ITermoNegociacaoPage, Views.Page.Financeiro.TermoNegociacaoPage>();
			this.SOLRITRAInject<INegociacaoRealizadaPage, Views.Page.Financeiro.NegociacaoRealizadaPage>();
			this.SOLRITRAInject<IGerenciarPagamentoAutomaticoPage, Views.Page.Financeiro.GerenciarPagamentoAutomaticoPage>();
			this.SOLRITRAInject<IVisualizarComprovantePage, Views.Page.Financeiro.VisualizarComprovantePage>();
			this.SOLRITRAInject<IListagemCartaoAlteracaoRecorrenciaPage, Views.Page.Financeiro.ListagemCartaoAlteracaoRecorrenciaPage>();
			// PublicacaoBibliotecaPage sits in the Financeiro block but is named without the
			// Financeiro prefix.
			this.SOLRITRAInject<IPublicacaoBibliotecaPage, PublicacaoBibliotecaPage>();
			

			// Among the agenda pages, only the professor filter and student pages pass Single. The
			// same pattern, plus AgendaBaseViewModel with Single, appears among the agenda view
			// models.
			this.SOLRITRAInject<IAgendaFiltroProfessorPage, AgendaFiltroProfessorPage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IAgendaProfessorPage, AgendaProfessorPage>();
			this.SOLRITRAInject<IAgendaAlunoPage, AgendaAlunoPage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IAgendaEventoPage, AgendaEventoPage>();
			this.SOLRITRAInject<IAgendaTimelinePage, AgendaTimelinePage>();



			// List Data
			this.SOLRITRAInject<IMenuLateralListData, MenuLateralListData>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			// Of the list data mappings, MenuLateralListData and MeusDadosListData pass Single,
			// while SettingsListData and DalbeRioListItem pass nothing.
			this.SOLRITRAInject<ISettingsListData, SettingsListData>();
			this.SOLRITRAInject<IMeusDadosListData, MeusDadosListData>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IDalbeRioListItem, DalbeRioListItem>();

			// RootTabPage is mapped with Single, and RootTabViewModel is also mapped with Single
			// in BuildViewModelDependencies.
			this.SOLRITRAInject<IRootTabPage, RootTabPage>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IMeusDadosPage, MeusDadosPage>();
			this.SOLRITRAInject<IAboutPage, AboutPage>();
			this.SOLRITRAInject<ITemaAppPage, TemaAppPage>();

		}

        /// <summary>
        /// Every web service here passes Single. The first group spells out
        /// Lib.Xamarin.Common.DependencyService.CicloVidaEnum in full and the rest use the short
        /// name, but both forms refer to the same enum value.
        /// </summary>
        protected virtual void BuildWebServicesDependencies()
        {
            this.SOLRITRAInject<IAuthenticationService, AuthenticationService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IBannerService, BannerService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IMensagensPessoaisService, MensagensPessoaisService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IMensagensPessoaisAtendimentoService, MensagensPessoaisAtendimentoService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IMensagensPessoaisHubAtendimentoService, MensagensPessoaisHubAtendimentoService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IParametrizacaoService, ParametrizacaoService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IEduFinanceiroService, EduFinanceiroService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<INotificationAttachmentService, NotificationAttachmentService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IEduOAuthService, EduOAuthService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IBibliotecaService, BibliotecaService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<IPerfilService, PerfilService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
            this.SOLRITRAInject<IAgendaService, AgendaService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<ICategoriaService, CategoriaService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IMensagemService, MensagemService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IImagemService, ImagemService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IAppTemaService, AppTemaService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IParametroService, ParametroService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IDispositivoUsuarioService, DispositivoUsuarioService>(CicloVidaEnum.Single);            
            this.SOLRITRAInject<IGeolocalizacaoUsuarioService, GeolocalizacaoUsuarioService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IMensagemAnexoService, MensagemAnexoService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IRespostaEnqueteService, RespostaEnqueteService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IEduLocalizacaoService, EduLocalizacaoService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IInfoRoutineService, InfoRoutineService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<IUtilsService, UtilsService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<ICheckInAulaService, CheckInAulaService>(CicloVidaEnum.Single);
            this.SOLRITRAInject<ICarteirinhaDigitalService, CarteirinhaDigitalService>(CicloVidaEnum.Single);
        }

        /// <summary>
        /// Maps IAzureService only as closed over SOLRITRAAzureModelBase. This method adds no
        /// mapping for that generic interface with any other type argument.
        /// </summary>
        protected virtual void BuildAzureServiceDepencencies()
        {
            this.SOLRITRAInject<AzureService.Interface.IAzureService<SOLRITRAAzureModelBase>, AzureService.AzureService<SOLRITRAAzureModelBase>>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
        }

        /// <summary>
        /// Maps the Azure store service with Single. In CreateDependencies this runs right after
        /// the Azure service mapping and before any data access mapping.
        /// </summary>
        protected virtual void BuilAzureManagerDependencies()
        {
            this.SOLRITRAInject<AzureSync.Store.Interface.IAzureStoreService, AzureSync.Store.AzureStoreService>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
        }

        /// <summary>
        /// Every data access mapping here passes New, in contrast to the web services, which all
        /// pass Single. The Especific hook runs after IUsuarioDataAccess and before the calendar
        /// and message mappings, so whatever an override of the hook adds is registered at that
        /// point in the sequence.
        /// </summary>
        protected virtual void BuildDataAccessDependencies()
        {
            // The user data access pair is written with the Data.Interface and Data prefixes,
            // while the later pairs rely on the imported namespaces.
            this.SOLRITRAInject<Data.Interface.IUsuarioDataAccess, Data.UsuarioDataAccess>(CicloVidaEnum.New);

            // An override of this hook changes only the mappings made at this point; the other
            // data access mappings before and after it are still added.
            this.BuildDataAccessDependenciesEspecific();

            // The calendar data access mapping has no model-level counterpart in
            // BuildModelDependencies.
            this.SOLRITRAInject<ICalendarServiceDataAccess, CalendarServiceDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<IMsgPessoalAttachmentDataAccess, MsgPessoalAttachmentDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<IMsgResponsaveisAlunosDataAccess, MsgResponsaveisAlunosDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<IMsgTurmaAlunoDataAccess, MsgTurmaAlunoDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<IMsgTurmaDiscDataAccess, MsgTurmaDiscDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<IMsgUsuarioDataAccess, MsgUsuarioDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<IMsgTurmaDiscProfessorDataAccess, MsgTurmaDiscProfessorDataAccess>(CicloVidaEnum.New);

            this.SOLRITRAInject<INotificationAttachmentDataAccess, NotificationAttachmentDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<ICategoriaNotifDataAccess, CategoriaNotifDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<IMensagemNotifDataAccess, MensagemNotifDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<IImagemNotifDataAccess, ImagemNotifDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<IRespostaEnqueteNotifDataAccess, RespostaEnqueteNotifDataAccess>(CicloVidaEnum.New);
            this.SOLRITRAInject<ITemaAppDataAccess, TemaAppDataAccess>(CicloVidaEnum.New);        
        }

		/// <summary>
		/// Default hook that maps IConfigDataAccess with New. An override that skips the base call
		/// leaves IConfigDataAccess unmapped unless it adds the mapping itself.
		/// </summary>
		protected virtual void BuildDataAccessDependenciesEspecific()
		{
			this.SOLRITRAInject<IConfigDataAccess, ConfigDataAccess>(CicloVidaEnum.New);
		}

		protected virtual void BuildBusinessDependencies()
		{

		}

		/// <summary>
		/// View model lifetimes vary by screen. Login, TimelineV2, Academico, MenuPage, Config,
		/// ChangePassword and RootTab pass Single, while most of the Financeiro view models pass
		/// nothing.
		/// </summary>
		protected virtual void BuildViewModelDependencies()
		{
			// The loading view model uses the short enum name and the login line below uses the
			// fully qualified one; both refer to the same value.
			this.SOLRITRAInject<IRMSLoadingViewModel, LoadingViewModel>(CicloVidaEnum.Single);

			this.SOLRITRAInject<ILoginViewModel, LoginViewModel>(Lib.Xamarin.Common.DependencyService.CicloVidaEnum.Single);
			this.SOLRITRAInject<ILogoutViewModel, LogoutViewModel>();
			this.SOLRITRAInject<IMensagemIndividualViewModel, MensagemIndividualViewModel>();
            this.SOLRITRAInject<ITimelineV2ViewModel, TimelineV2ViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<ITimelineFiltroV2ViewModel, TimelineFiltroV2ViewModel>();
			this.SOLRITRAInject<IAcademicoViewModel, AcademicoViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IMenuPageViewModel, MenuPageViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IMessageViewModel, MessageViewModel>();
			this.SOLRITRAInject<ISettingsViewModel, SettingsViewModel>();
			this.SOLRITRAInject<IPrivacyViewModel, PrivacyViewModel>();
			this.SOLRITRAInject<IConfigViewModel, ConfigViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IChangePasswordViewModel, ChangePasswordViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IRootTabViewModel, RootTabViewModel>(CicloVidaEnum.Single);

			this.SOLRITRAInject<IMeusDadosVIewModel, MeusDadosViewModel>();
			this.SOLRITRAInject<IAboutViewModel, AboutViewModel>();

			// Mensagens pessoais
			this.SOLRITRAInject<IMsgPessoalPainelViewModel, MsgPessoalPainelViewModel>(CicloVidaEnum.Single);
			// The panel, user filter, conversation, image zoom and user list view models all pass
			// Single, while their pages in BuildViewDependencies pass no value. The attachment
			// preview and the two filter view models below pass nothing.
			this.SOLRITRAInject<IMsgPessoalFiltroUsuarioViewModel, MsgPessoalFiltroUsuarioViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IMsgPessoalConversaViewModel, MsgPessoalConversaViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IZoomImageViewModel, ZoomImageViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IMsgPessoalListaUsuarioViewModel, MsgPessoalListaUsuarioViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IAttachmentImagePreviewViewModel, AttachmentImagePreviewViewModel>();
			this.SOLRITRAInject<IMsgPessoalFiltroProfessorViewModel, MsgPessoalFiltroProfessorViewModel>();
            this.SOLRITRAInject<IMsgPessoalFiltroSalaAtendimentoViewModel, MsgPessoalFiltroSalaAtendimentoViewModel>();

            // Financeiro
            this.SOLRITRAInject<IFinanceiroViewModel, ViewModel.FinanceiroViewModel>();
			this.SOLRITRAInject<IPagamentoViewModel, PagamentoViewModel>();
			this.SOLRITRAInject<IDadosCartaoViewModel, DadosCartaoViewModel>();
			this.SOLRITRAInject<IDadosCartaoEnderecoViewModel, DadosCartaoEnderecoViewModel>();
			this.SOLRITRAInject<IConfirmacaoDePagamentoViewModel, ConfirmacaoDePagamentoViewModel>();
			this.SOLRITRAInject<IPagamentoInclusaoComSucessoViewModel, PagamentoInclusaoComSucessoViewModel>();
			this.SOLRITRAInject<ICarteiraDigitalViewModel, CarteiraDigitalViewModel>();
			this.SOLRITRAInject<IGerenciarCarteiraViewModel, GerenciarCarteiraViewModel>();
			this.SOLRITRAInject<IGerenciarCarteiraDadosCartaoViewModel, GerenciarCarteiraDadosCartaoViewModel>();
			this.SOLRITRAInject<IPagamentoComBoletoViewModel, PagamentoComBoletoViewModel>();
			this.SOLRITRAInject<IValoresNegociacaoViewModel, ValoresNegociacaoViewModel>();
			// SimularNegociacaoViewModel is the only Financeiro view model here that passes
			// Single. Its page, SimularNegociacaoPage, passes no value.
			this.SOLRITRAInject<ISimularNegociacaoViewModel, SimularNegociacaoViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<ITermoNegociacaoViewModel, TermoNegociacaoViewModel>();
			this.SOLRITRAInject<INegociacaoRealizadaViewModel, NegociacaoRealizadaViewModel>();
			this.SOLRITRAInject<IGerenciarPagamentoAutomaticoViewModel, GerenciarPagamentoAutomaticoViewModel>();
			this.SOLRITRAInject<IConsultaBibliotecaViewModel, ConsultaBibliotecaViewModel>();
			this.SOLRITRAInject<IVisualizarComprovanteViewModel, VisualizarComprovanteViewModel>();
			this.SOLRITRAInject<IListagemCartaoAlteracaoRecorrenciaViewModel, ListagemCartaoAlteracaoRecorrenciaViewModel>();
			this.SOLRITRAInject<ICompartilharAppViewModel, CompartilharAppViewModel>();
			this.SOLRITRAInject<IPublicacaoBibliotecaViewModel, PublicacaoBibliotecaViewModel>();

			// The Base, FiltroProfessor and Aluno agenda view models pass Single, matching their
			// pages in BuildViewDependencies. The professor, event and timeline agenda view models
			// pass nothing, as their pages do.
			this.SOLRITRAInject<IAgendaBaseViewModel, AgendaBaseViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IAgendaFiltroProfessorViewModel, AgendaFiltroProfessorViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IAgendaProfessorViewModel, AgendaProfessorViewModel>();
			this.SOLRITRAInject<IAgendaAlunoViewModel, AgendaAlunoViewModel>(CicloVidaEnum.Single);
			this.SOLRITRAInject<IAgendaEventoViewModel, AgendaEventoViewModel>();
			this.SOLRITRAInject<IAgendaTimelineViewModel, AgendaTimelineViewModel>();
			this.SOLRITRAInject<ITooltipViewModel, TooltipViewModel>();
			this.SOLRITRAInject<ITemaAppViewModel, TemaAppViewModel>();
            // CheckInAulaViewModel passes Single, as CheckInAulaPage does.
            // CarteirinhaDigitalViewModel passes nothing, while CarteirinhaDigitalPage passes New.
            this.SOLRITRAInject<ICheckInAulaViewModel, CheckInAulaViewModel>(CicloVidaEnum.Single);
            this.SOLRITRAInject<ICarteirinhaDigitalViewModel, CarteirinhaDigitalViewModel>();
		}
}
}

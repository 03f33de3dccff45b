/*
 * Builds a message search form and runs the search, then opens a result page or reports that
 * nothing matched. Search picks a query by comparing Title with a SearchEnum name: by date window,
 * by selected category, or by read state. Each query becomes a predicate over MensagemIndividual
 * and goes to SerchAndNaviagate, which loads the matches, wraps each one in a view model and
 * pushes the result page. The Dia, Semana, Mes and Periodo commands set IntervaloDatas, the labels
 * and the visibility flags that SearchData later reads to work out its window. SearchViewModel
 * must be assigned before any search or category load, because busy state, alerts and navigation
 * go through it.
 */
using Acr.UserDialogs;
using SyviRia.Dalberio.AzureSync.Store.Interface;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    public class SearchItemViewModel : BaseViewModel, ISearchItemViewModel
    {
        /// <summary>
        /// Highlight state of the day, week, month and period buttons. Each Execute*Command method
        /// sets exactly one of these true and the other three false.
        /// </summary>
        bool isButtomDiaActive;
        bool isButtomSemana;
        bool isButtomMes;
        bool isButtomPeriodo;

        public bool IsButtomDiaActive
        {
            get { return isButtomDiaActive; }
            set
            {
                isButtomDiaActive = value;
                RaisePropertyChanged(nameof(IsButtomDiaActive));
            }
        }

        public bool IsButtomSemanaActive
        {
            get { return isButtomSemana; }
            set
            {
                isButtomSemana = value;
                RaisePropertyChanged(nameof(IsButtomSemanaActive));
            }
        }

        public bool IsButtomMesActive
        {
            get { return isButtomMes; }
            set
            {
                isButtomMes = value;
                RaisePropertyChanged(nameof(IsButtomMesActive));
            }
        }

        public bool IsButtomPeriodoActive
        {
            get { return isButtomPeriodo; }
            set
            {
                isButtomPeriodo = value;
                RaisePropertyChanged(nameof(IsButtomPeriodoActive));
            }
        }

        /// <summary>
        /// Parent search view model. It supplies IsBusy, BusyMessage and PageContext for
        /// navigation. Its setter raises no change notification.
        /// </summary>
        ISearchViewModel _searchViewModel;
        public ISearchViewModel SearchViewModel
        {
            get
            {
                return _searchViewModel;
            }
            set
            {
                _searchViewModel = value;
            }
        }
        string _assunto;
        public string Assunto
        {
            get
            {
                return _assunto;
            }
            set
            {
                _assunto = value;
                RaisePropertyChanged(nameof(Assunto));
            }
        }

        string _categoria;
        public string Categoria
        {
            get
            {
                return _categoria;
            }
            set
            {
                _categoria = value;
                RaisePropertyChanged(nameof(Categoria));
            }
        }

        string _conteudo;
        public string Conteudo
        {
            get
            {
                return _conteudo;
            }
            set
            {
                _conteudo = value;
                RaisePropertyChanged(nameof(Conteudo));
            }
        }

        /// <summary>
        /// Window size that SearchData interprets: 1 means a day, 7 a week, 30 a calendar month
        /// (not 30 days), and 0 a custom DataInicio–DataFim period.
        /// </summary>
        int _intervaloDatas;
        public int IntervaloDatas
        {
            get
            {
                return _intervaloDatas;
            }
            set
            {
                _intervaloDatas = value;
                RaisePropertyChanged(nameof(IntervaloDatas));
            }
        }

        /// <summary>
        /// IsAtual, IsAnterior and IsPeriodo act as a radio group. Setting one true clears the
        /// other two through their setters. Those calls pass false, so the recursion stops there.
        /// Setting one false touches nothing else, so all three can end up false, and SearchData
        /// then searches today only.
        /// </summary>
        bool _isAtual = true;
        public bool IsAtual
        {
            get
            {
                return _isAtual;
            }
            set
            {
                _isAtual = value;
                if (value)
                {
                    IsAnterior = false;
                    IsPeriodo = false;
                }
                RaisePropertyChanged(nameof(IsAtual));
            }
        }
        bool _isAnterior;
        public bool IsAnterior
        {
            get
            {
                return _isAnterior;
            }
            set
            {
                _isAnterior = value;
                if (value)
                {
                    IsAtual = false;
                    IsPeriodo = false;
                }
                RaisePropertyChanged(nameof(IsAnterior));
            }
        }

        bool _isPeriodo;
        public bool IsPeriodo
        {
            get
            {
                return _isPeriodo;
            }
            set
            {
                _isPeriodo = value;
                if (value)
                {
                    IsAnterior = false;
                    IsAtual = false;
                }
                RaisePropertyChanged(nameof(IsPeriodo));
            }
        }

        /// <summary>
        /// Visibility flags for the view. They are set only by the Execute*Command methods, so each
        /// button press fixes which switches and date pickers are shown.
        /// </summary>
        bool _isPeriodoVisible;
        public bool IsSwitchPeriodoVisible
        {
            get
            {
                return _isPeriodoVisible;
            }
            set
            {
                _isPeriodoVisible = value;
                RaisePropertyChanged(nameof(IsSwitchPeriodoVisible));
            }
        }

        bool _isDatasVisible;
        public bool IsSwitchDatasVisible
        {
            get
            {
                return _isDatasVisible;
            }
            set
            {
                _isDatasVisible = value;
                RaisePropertyChanged(nameof(IsSwitchDatasVisible));
            }
        }

        bool _isDataFimVisible;
        public bool IsDataFimVisible
        {
            get
            {
                return _isDataFimVisible;
            }
            set
            {
                _isDataFimVisible = value;
                RaisePropertyChanged(nameof(IsDataFimVisible));
            }
        }

        string _textAtual;
        public string TextAtual
        {
            get
            {
                return _textAtual;
            }
            set
            {
                _textAtual = value;
                RaisePropertyChanged(nameof(TextAtual));
            }
        }

        string _textAnterior;
        public string TextAnterior
        {
            get
            {
                return _textAnterior;
            }
            set
            {
                _textAnterior = value;
                RaisePropertyChanged(nameof(TextAnterior));
            }
        }

        string _textPeriodo;
        public string TextPeriodo
        {
            get
            {
                return _textPeriodo;
            }
            set
            {
                _textPeriodo = value;
                RaisePropertyChanged(nameof(TextPeriodo));
            }
        }

        /// <summary>
        /// Read only by SearchData, in the IsPeriodo branch, where their time of day is dropped.
        /// DataFim is used only when IntervaloDatas is 0.
        /// </summary>
        DateTime _dataInicio;
        public DateTime DataInicio
        {
            get
            {
                return _dataInicio;
            }
            set
            {
                _dataInicio = value;
                RaisePropertyChanged(nameof(DataInicio));
            }
        }

        DateTime _dataFim;
        public DateTime DataFim
        {
            get
            {
                return _dataFim;
            }
            set
            {
                _dataFim = value;
                RaisePropertyChanged(nameof(DataFim));
            }
        }
        ObservableCollection<ICategoriaViewModel> _categorias;
        public ObservableCollection<ICategoriaViewModel> Categorias
        {
            get
            {
                return _categorias;
            }
            set
            {
                _categorias = value;
                RaisePropertyChanged(nameof(Categorias));
            }
        }

        ICategoriaViewModel _selectedCategoria;
        public ICategoriaViewModel SelectedCategoria
        {
            get
            {
                return _selectedCategoria;
            }
            set
            {
                _selectedCategoria = value;
                RaisePropertyChanged(nameof(SelectedCategoria));
            }
        }

        /// <summary>
        /// Read-state filters, kept mutually exclusive the same way as the date switches. If both
        /// are false, SearchMensagens runs no query and shows nothing.
        /// </summary>
        bool _isFilterLida;
        public bool IsFilterLida
        {
            get
            {
                return _isFilterLida;
            }
            set
            {
                _isFilterLida = value;
                if (value)
                {
                    IsFilterNaoLida = false;
                }
                RaisePropertyChanged(nameof(IsFilterLida));
            }
        }

        bool _isFilterNaoLida;
        public bool IsFilterNaoLida
        {
            get
            {
                return _isFilterNaoLida;
            }
            set
            {
                _isFilterNaoLida = value;
                if (value)
                {
                    IsFilterLida = false;
                }
                RaisePropertyChanged(nameof(IsFilterNaoLida));
            }
        }

        Command _searchCommand;
        /// <summary>
        /// Created on first access and cached, so the view always binds the same Command instance.
        /// </summary>
        public virtual Command SearchCommand
        {
            get
            {
                return _searchCommand
                    ?? (_searchCommand = new Command(async () => await Search()));
            }
        }
        /// <summary>
        /// Defaults to unread messages and day mode. ExecuteDiaCommand has no await, so it finishes
        /// synchronously here and leaves IntervaloDatas at 1 with IsAtual selected.
        /// </summary>
        public SearchItemViewModel()
        {
            Categorias = new ObservableCollection<ICategoriaViewModel>();
            DataInicio = DateTime.Now;
            DataFim = DateTime.Now;
            IsAtual = true;
            IsFilterNaoLida = true;
            ExecuteDiaCommand();
        }

        /// <summary>
        /// Lists only the categories that have at least one message for the user or their
        /// dependents. The guard skips the work once Categorias holds items, so a filled list is
        /// kept for the life of this view model.
        /// </summary>
        public async Task LoadCategorias()
        {
            if (Categorias != null && !Categorias.Any())
            {
                var categoriaSync = await CategoriaManager.AzureSyncAsync(f => f.CodInstituicao == Config.GUID);
                // A failed remote sync leaves Categorias empty, so the next call tries again from
                // the start.
                if (categoriaSync.Success == false)
                {
                    SearchViewModel.IsBusy = false;
                    await Application.Current.MainPage.DisplayAlert("Ops...", "Não foi possível carregar as categorias.", "OK");
                    return;
                }
                List<MensagemIndividual> mensagens = null;

                // Message owners are the dependents plus the current user. When Dependentes is
                // null, the list falls back to the current user alone.
                var usuarios = Settings.Dependentes;
                usuarios?.Add(Settings.Usuario);

                string[] codUsuarios = usuarios != null ? usuarios.Select(f => f.CodUsuario).ToArray() : new[] { Settings.Usuario.CodUsuario };
                mensagens = await MensagemIndividualManager.GetTasksAsync(f => f.CodInstituicao == Config.GUID && codUsuarios.Contains(f.CodUsuario));
                // Groups messages by the four-part category key so that each category appears
                // once. For example, five messages spread over two categories give two keys.
                List<Categoria> categoriaMensagemGroup = mensagens != null ? mensagens.GroupBy(x => new { x.CodColigada, x.CodFilial, x.NivelEnsino, x.IdCategoria })
                                              .Select(y => new Categoria
                                              {
                                                  CodColigada = y.Key.CodColigada,
                                                  CodFilial = y.Key.CodFilial,
                                                  NivelEnsino = y.Key.NivelEnsino,
                                                  IdCategoria = y.Key.IdCategoria,
                                              }).ToList() : null;

                var categoriasTemp = new ObservableCollection<ICategoriaViewModel>();
                if (categoriaMensagemGroup != null && categoriaMensagemGroup.Count > 0)
                {
                    // Each key is looked up in the stored categories on all four fields. Keys with
                    // no matching stored category are dropped from the picker.
                    var categoriasAzure = await CategoriaManager.GetTasksAsync(f => f.CodInstituicao == Config.GUID);
                    foreach (var item in categoriaMensagemGroup)
                    {
                        var categoria = categoriasAzure.Find(x => x.CodColigada == item.CodColigada
                                                                  && x.CodFilial == item.CodFilial
                                                                  && x.NivelEnsino == item.NivelEnsino
                                                                  && x.IdCategoria == item.IdCategoria);
                        if (categoria != null)
                        {
                            var vm = new CategoriaViewModel
                            {
                                Categoria = categoria
                            };
                            categoriasTemp.Add(vm);
                        }
                    }
                }
                // The property is replaced with a new collection rather than filled in place, so
                // the change is raised once. If no message matched, the collection is empty and
                // the next call repeats the whole load.
                Categorias = categoriasTemp;
            }
        }

        /// <summary>
        /// Starts the category load without awaiting it, so the page appears before the categories
        /// arrive.
        /// </summary>
        public override async void OnAppearing()
        {
            base.OnAppearing();
            LoadCategorias();
        }

        /// <summary>
        /// Dispatches on Title matching a SearchEnum member name. Any other Title runs no search.
        /// </summary>
        public virtual async Task Search()
        {
            if (Title == SearchEnum.Data.ToString())
            {
                await SearchData();
            }
            else if (Title == SearchEnum.Categorias.ToString())
            {
                await SearchCategorias();

            }
            else if (Title == SearchEnum.Mensagens.ToString())
            {
                await SearchMensagens();
            }
        }
        /// <summary>
        /// Both branches search non-deleted messages of the user's institution by read state:
        /// MensagemLida true for the read filter and false for the unread one. Unlike the date and
        /// category searches, neither branch filters by user code.
        /// </summary>
        public virtual async Task SearchMensagens()
        {
            if (IsFilterLida)
            {
                await SerchAndNaviagate(
                    f => f.CodInstituicao == Settings.Usuario.CodInstituicao
                        && f.Deleted == false && f.MensagemLida == IsFilterLida);
            }
            else if (IsFilterNaoLida)
            {
                await SerchAndNaviagate(
                    f => f.CodInstituicao == Settings.Usuario.CodInstituicao
                        && f.Deleted == false && f.MensagemLida == (!IsFilterNaoLida));
            }
        }
        /// <summary>
        /// Runs only when a category is selected; otherwise it does nothing and shows no alert.
        /// Matches on the category's four-part key and on the owners' user codes.
        /// </summary>
        public virtual async Task SearchCategorias()
        {
            var usuarios = Settings.Dependentes;
            usuarios?.Add(Settings.Usuario);

            string[] codUsuarios = usuarios != null ? usuarios.Select(f => f.CodUsuario).ToArray() : new[] { Settings.Usuario.CodUsuario };
            if (SelectedCategoria?.Categoria != null)
            {
                await SerchAndNaviagate(
                    f => f.CodInstituicao == Config.GUID
                                      && f.CodColigada == SelectedCategoria.Categoria.CodColigada
                                      && f.CodFilial == SelectedCategoria.Categoria.CodFilial
                                      && f.NivelEnsino == SelectedCategoria.Categoria.NivelEnsino
                                      && f.IdCategoria == SelectedCategoria.Categoria.IdCategoria
                                      && codUsuarios.Contains(f.CodUsuario));
            }
        }

        /// <summary>
        /// Starts from today, 00:00 to end of day, and then moves the window by mode. Current mode
        /// with 7 on the 10th gives the 3rd to the 10th; with 30 it runs from the 1st of the month.
        /// Previous mode with 1 gives yesterday; with 7 on the 20th it gives the 6th to the 13th;
        /// with 30 on 15 March it gives the whole of February. If no mode flag is set, today's
        /// window is used.
        /// </summary>
        public virtual async Task SearchData()
        {
            var dateInit = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0, DateTimeKind.Local);
            var dateEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59, DateTimeKind.Local);
            if (IsAtual)
            {
                if (IntervaloDatas > 1)
                {
                    if (IntervaloDatas == 30)
                    {
                        // Month mode means the calendar month so far, not the last 30 days.
                        dateInit = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 0, DateTimeKind.Local);
                    }
                    else
                    {
                        dateInit = dateInit.AddDays(-IntervaloDatas);
                    }
                }
            }
            else if (IsAnterior)
            {
                if (IntervaloDatas > 1)
                {
                    if (IntervaloDatas == 30)
                    {
                        // The window steps back one month, snaps to day 1, and ends on the last
                        // day, found with DaysInMonth, so both 28- and 29-day Februaries are
                        // covered.
                        dateInit = dateInit.AddMonths(-1);
                        dateInit = new DateTime(dateInit.Year, dateInit.Month, 1, 0, 0, 0, DateTimeKind.Local);
                        var dias = DateTime.DaysInMonth(dateInit.Year, dateInit.Month);
                        dateEnd = new DateTime(dateInit.Year, dateInit.Month, dias, 23, 59, 59, 59, DateTimeKind.Local);
                    }
                    else
                    {
                        // The previous window of the same length ends where the current one
                        // starts. With 7: start at today minus 14 days and end at today minus 7
                        // days.
                        dateInit = dateInit.AddDays((-IntervaloDatas * 2));
                        dateEnd = dateEnd.AddDays(-IntervaloDatas);
                    }
                }
                else
                {
                    dateInit = dateInit.AddDays(-IntervaloDatas);
                    dateEnd = dateEnd.AddDays(-IntervaloDatas);
                }
            }
            else if (IsPeriodo)
            {
                // With 0, set by the period button, the range is DataInicio to DataFim as whole
                // days. Any other value means day mode with the period switch on, so only
                // DataInicio's single day is searched.
                if (IntervaloDatas == 0)
                {
                    dateInit = new DateTime(DataInicio.Year, DataInicio.Month, DataInicio.Day, 0, 0, 0, 0, DateTimeKind.Local);
                    dateInit = dateInit;
                    dateEnd = new DateTime(DataFim.Year, DataFim.Month, DataFim.Day, 23, 59, 59, 59, DateTimeKind.Local);
                    dateEnd = dateEnd;
                }
                else
                {
                    dateInit = new DateTime(DataInicio.Year, DataInicio.Month, DataInicio.Day, 0, 0, 0, 0, DateTimeKind.Local);
                    dateInit = dateInit;
                    dateEnd = new DateTime(DataInicio.Year, DataInicio.Month, DataInicio.Day, 23, 59, 59, 59, DateTimeKind.Local);
                    dateEnd = dateEnd;
                }
            }

            // These conversions use the local offset because the dates are DateTimeKind.Local, so
            // the bounds compare correctly against DataEnvioMensagem offsets.
            DateTimeOffset dataInicioPesquisa = new DateTimeOffset(dateInit);
            DateTimeOffset dataFimesquisa = new DateTimeOffset(dateEnd);

            var usuarios = Settings.Dependentes;
            usuarios?.Add(Settings.Usuario);
            string[] codUsuarios = usuarios != null ? usuarios.Select(f => f.CodUsuario).ToArray() : new[] { Settings.Usuario.CodUsuario };
            await SerchAndNaviagate(
              f => f.CodInstituicao == Settings.Usuario.CodInstituicao
                        && f.DataEnvioMensagem >= dataInicioPesquisa
                        && f.DataEnvioMensagem <= dataFimesquisa
                        && codUsuarios.Contains(f.CodUsuario));
        }
        /// <summary>
        /// Runs the given predicate against stored messages. Each match is paired with its category
        /// by the four-part key; the category is null if none matches. Each match is wrapped in a
        /// view model resolved from the dependency container. On success the result page is pushed,
        /// and the collection is handed over through the initializer callback. Any exception clears
        /// the busy state and shows a generic failure alert instead of propagating.
        /// </summary>
        public virtual async Task SerchAndNaviagate(System.Linq.Expressions.Expression<System.Func<MensagemIndividual, bool>> query)
        {
            try
            {
                SearchViewModel.BusyMessage = Translator["SEduLabelLoading"];
                var mensagens = new ObservableCollection<IMensagemIndividualViewModel>();

                List<MensagemIndividual> mensagensIndividuais = null;

                List<Categoria> categorias = new List<Categoria>();
                if (mensagensIndividuais == null || !mensagensIndividuais.Any())
                {
                    // Loads the categories for the whole institution once, so that each message
                    // below can find its category without another load.
                    categorias = await CategoriaManager.GetTasksAsync(f => f.CodInstituicao == Config.GUID);
                    mensagensIndividuais = await MensagemIndividualManager.GetTasksAsync(query);
                }
                if (mensagensIndividuais != null)
                {
                    foreach (var item in mensagensIndividuais)
                    {
                        var vm = SOLRITRADependencyResolver.Container.GetService<IMensagemIndividualViewModel>();
                        vm.Categoria = categorias.Find(f => f.CodColigada == item.CodColigada
                                                    && f.CodFilial == item.CodFilial
                                                    && f.NivelEnsino == item.NivelEnsino
                                                    && f.IdCategoria == item.IdCategoria);
                        vm.Mensagem = item;
                        // The read state is copied onto the view model as well as sitting inside
                        // Mensagem, so the result list can bind it directly.
                        vm.MensagemLida = item.MensagemLida;
                        mensagens.Add(vm);
                    }
                }

                // Busy is cleared before either the navigation or the not-found alert, so the
                // spinner never stays up over the result page.
                SearchViewModel.IsBusy = false;
                if (mensagens.Any())
                {
                    await SearchViewModel.PageContext.PushAsync<ISeachResultPage, ISearchResultViewModel>((vm) =>
                    {
                        vm.Mensagens = mensagens;
                    });
                }
                else
                {
                    await Application.Current.MainPage.DisplayAlert(Title, Translator["SEduLabelResultadosNaoEncontradosPesquisa"], Translator["SEduCaptionOk"]);
                }
            }
            catch (Exception)
            {
                SearchViewModel.IsBusy = false;
                await Application.Current.MainPage.DisplayAlert("Ops...", "Não foi possível realizar a pesquisa.", "OK");
            }
        }

        /// <summary>
        /// Like SearchCommand, each is built on first access and cached.
        /// </summary>
        Command _diaCommand;
        Command _semanaCommand;
        Command _mesCommand;
        Command _periodoCommand;

        public Command DiaCommand
        {
            get
            {
                return _diaCommand
                    ?? (_diaCommand = new Command(async () => await ExecuteDiaCommand()));
            }
        }
        public Command SemanaCommand
        {
            get
            {
                return _semanaCommand
                    ?? (_semanaCommand = new Command(async () => await ExecuteSemanaCommand()));
            }
        }
        public Command MesCommand
        {
            get
            {
                return _mesCommand
                    ?? (_mesCommand = new Command(async () => await ExecuteMesCommand()));
            }
        }
        public Command PeriodoCommand
        {
            get
            {
                return _periodoCommand
                    ?? (_periodoCommand = new Command(async () => await ExecutePeriodoCommand()));
            }
        }
        /// <summary>
        /// Day mode resets both dates to now and shows both switches. The period switch here picks
        /// a single day (DataInicio), because IntervaloDatas stays 1.
        /// </summary>
        public virtual async Task ExecuteDiaCommand()
        {
            DataInicio = DateTime.Now;
            DataFim = DateTime.Now;
            IsSwitchPeriodoVisible = true;
            IsSwitchDatasVisible = true;
            IsDataFimVisible = false;
            TextAtual = Translator["SEduLabelHoje"];
            TextAnterior = Translator["SEduLabelOntem"];
            TextPeriodo = Translator["SEduLabelSelecioneDia"];
            IntervaloDatas = 1;
            IsAtual = true;
            IsButtomDiaActive = true;
            IsButtomSemanaActive = false;
            IsButtomMesActive = false;
            IsButtomPeriodoActive = false;
        }
        /// <summary>
        /// Week mode hides the period switch, so only the current or previous week can be chosen.
        /// The dates are left as they were, since SearchData ignores them outside period mode.
        /// </summary>
        public virtual async Task ExecuteSemanaCommand()
        {
            IsSwitchPeriodoVisible = false;
            IsSwitchDatasVisible = true;
            IsDataFimVisible = false;
            TextAtual = Translator["SEduLabelSemanaCorrente"];
            TextAnterior = Translator["SEduLabelSemanaAnterior"];
            IntervaloDatas = 7;
            IsAtual = true;
            IsButtomDiaActive = false;
            IsButtomSemanaActive = true;
            IsButtomMesActive = false;
            IsButtomPeriodoActive = false;
        }
        /// <summary>
        /// IntervaloDatas 30 is the value SearchData treats as a calendar month in both the current
        /// and previous branches.
        /// </summary>
        public virtual async Task ExecuteMesCommand()
        {
            IsSwitchPeriodoVisible = false;
            IsSwitchDatasVisible = true;
            IsDataFimVisible = false;
            TextAtual = Translator["SEduLabelMesCorrente"];
            TextAnterior = Translator["SEduLabelMesAnterior"];
            IntervaloDatas = 30;
            IsAtual = true;
            IsButtomDiaActive = false;
            IsButtomSemanaActive = false;
            IsButtomMesActive = true;
            IsButtomPeriodoActive = false;
        }
        /// <summary>
        /// Period mode defaults to the last three months up to now and shows the end-date picker.
        /// IntervaloDatas 0 makes SearchData use both DataInicio and DataFim, and setting IsPeriodo
        /// true clears the other two modes.
        /// </summary>
        public virtual async Task ExecutePeriodoCommand()
        {
            DataInicio = DateTime.Now.AddMonths(-3);
            DataFim = DateTime.Now;
            IsSwitchPeriodoVisible = true;
            IsSwitchDatasVisible = false;
            IsDataFimVisible = true;
            TextPeriodo = Translator["SEduLabelDe"];
            IntervaloDatas = 0;
            IsPeriodo = true;
            IsButtomDiaActive = false;
            IsButtomSemanaActive = false;
            IsButtomMesActive = false;
            IsButtomPeriodoActive = true;
        }
    }
}

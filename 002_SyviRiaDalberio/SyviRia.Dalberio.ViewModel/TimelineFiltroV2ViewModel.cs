/*
 * Backs a timeline filter screen made of three toggle groups: message traits, time period and
 * notification category. BeforeBindingAsync fills each empty group, loading categories from data
 * access for the user or their dependents. It then replays any filter passed in through
 * FiltroSelecionado by running FiltroSelecionadoCommand on the matching items. That command
 * toggles one item and turns off its exclusive partners in the same group, keeping
 * PeriodoDataSelecionado in step with the date-range option. AplicarCommand validates the dates,
 * packs the selections into a FiltroTimeline and hands it to the timeline view model before
 * closing the page, while LimparCommand clears selections first.
 */
using System;using System.Collections.Generic;using System.Linq;using Acr.UserDialogs;using SyviRia.Dalberio.Data.Interface;using SyviRia.Dalberio.Model;using SyviRia.Dalberio.Model.AzureModel.Interface;using SyviRia.Dalberio.Model.EntityModel;using SyviRia.Dalberio.Model.EntityModel.Interface;using SyviRia.Dalberio.Model.Enums;using SyviRia.Dalberio.Model.Model;using SyviRia.Dalberio.ViewModel.Interface;using SyviRia.Lib.Xamarin.Common.DependencyService;using SyviRia.Lib.Xamarin.Forms;using SyviRia.Lib.Xamarin.Forms.Cross.Interface;using SyviRia.Lib.Xamarin.Helpers;using Xamarin.Forms;using System.Threading.Tasks;using System.Collections.ObjectModel;using SyviRia.Dalberio.ViewModel.Item;using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel
{
    public class TimelineFiltroV2ViewModel : BaseViewModel, ITimelineFiltroV2ViewModel
    {
        #region Campos

        /// <summary>
        /// Selectable items for each group. Each is built in BeforeBindingAsync, and after that the
        /// commands only flip its Selecionado flag.
        /// </summary>
        private ObservableCollection<TimelineFiltroV2Item> _grupoMensagem;
        private ObservableCollection<TimelineFiltroV2Item> _grupoPeriodo;
        private ObservableCollection<TimelineFiltroV2Item> _grupoCategoria;

        /// <summary>
        /// True only while the date-range (eEntreDatas) item of the period group is selected;
        /// FiltroSelecionadoCommand recomputes it after every toggle.
        /// </summary>
        private Boolean _periodoDataSelecionado;
        private String _textoBotaoLimpar;
        /// <summary>
        /// Bounds for the date-range option. Both the validation in AplicarCommand and
        /// GetFiltrosSelecionados read them as calendar dates, ignoring the time of day.
        /// </summary>
        private DateTime _dataInicio;
        private DateTime _dataFim;

        /// <summary>
        /// Filter received from outside and replayed onto the groups by SetFiltroAvancado; null
        /// means the page starts with nothing selected.
        /// </summary>
        private FiltroTimeline _filtroSelecionado;

        #endregion

        #region Propriedades
        public IAppTheme Theme
        {
            // Resolved from the container on every read, and no change notification is ever raised
            // for it.
            get { return SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme; }
        }

        public ObservableCollection<TimelineFiltroV2Item> GrupoMensagem
        {
            get { return _grupoMensagem; }
            set { _grupoMensagem = value; RaisePropertyChanged(nameof(GrupoMensagem)); }
        }

        public ObservableCollection<TimelineFiltroV2Item> GrupoPeriodo
        {
            get { return _grupoPeriodo; }
            set { _grupoPeriodo = value;RaisePropertyChanged(nameof(GrupoPeriodo)); }
        }

        public ObservableCollection<TimelineFiltroV2Item> GrupoCategoria
        {
            get { return _grupoCategoria; }
            set { _grupoCategoria = value; RaisePropertyChanged(nameof(GrupoCategoria)); }
        }

        public Boolean PeriodoDataSelecionado
        {
            get { return _periodoDataSelecionado; }
            set { _periodoDataSelecionado = value; RaisePropertyChanged(nameof(PeriodoDataSelecionado)); }
        }

        public String TextoBotaoLimpar
        {
            get { return _textoBotaoLimpar; }
            set { _textoBotaoLimpar = value; RaisePropertyChanged(nameof(TextoBotaoLimpar)); }
        }

        public DateTime DataInicio
        {
            get { return _dataInicio; }
            set { _dataInicio = value; RaisePropertyChanged(nameof(DataInicio)); }
        }

        public DateTime DataFim
        {
            get { return _dataFim; }
            set { _dataFim = value; RaisePropertyChanged(nameof(DataFim)); }
        }

        /// <summary>
        /// Set-only. The value is read only by SetFiltroAvancado at the end of BeforeBindingAsync,
        /// so it must be assigned before binding to appear as preselected items.
        /// </summary>
        public FiltroTimeline FiltroSelecionado
        {
            set
            {
                _filtroSelecionado = value;
            }
        }
        #endregion

        #region Commands
        private ICommand _filtroSelecionadoCommand;
        public ICommand FiltroSelecionadoCommand
        {
            get
            {
                return _filtroSelecionadoCommand ??
                (_filtroSelecionadoCommand = new Command(item => 
                {
                    // A parameter that is not a TimelineFiltroV2Item is ignored and leaves every
                    // state unchanged.
                    var itemFiltro = item as TimelineFiltroV2Item;
                    if (itemFiltro != null)
                    {
                        // Toggle rather than set: tapping a selected item deselects it, so a group
                        // can end with nothing chosen.
                        itemFiltro.Selecionado = !itemFiltro.Selecionado;

                        // Exclusion runs only when an item is turned on; turning an item off never
                        // reselects a partner.
                        if (itemFiltro.Selecionado)
                        {
                            if (itemFiltro.ParExclusivo?.Count > 0)
                            {
                                foreach (var filtro in itemFiltro.ParExclusivo)
                                {
                                    TimelineFiltroV2Item parDeFiltro = null;
                                    // Partners are searched only in the item's own group, so
                                    // ParExclusivo values never reach across groups. Example:
                                    // selecting eUltimos7Dias walks its seven partners (eHoje, 3,
                                    // 15, 30, 60 and 90 days, and eEntreDatas) and clears each one
                                    // found.
                                    if (itemFiltro.Grupo == GrupoFiltroTimelineV2Enum.eGrupoMensagem)
                                        parDeFiltro = GetParFiltroItem(GrupoMensagem, filtro);
                                    else if (itemFiltro.Grupo == GrupoFiltroTimelineV2Enum.eGrupoPeriodo)
                                        parDeFiltro = GetParFiltroItem(GrupoPeriodo, filtro);
                                    else if (itemFiltro.Grupo == GrupoFiltroTimelineV2Enum.eGrupoCategoria)
                                        parDeFiltro = GetParFiltroItem(GrupoCategoria, filtro);

                                    // A partner that is missing from the group is skipped without
                                    // error.
                                    if (parDeFiltro != null)
                                        parDeFiltro.Selecionado = false;
                                }
                            }
                        }

                        // Recomputed after any toggle in any group, because selecting another
                        // period item can clear eEntreDatas as a partner. Example: with
                        // eEntreDatas on, tapping eHoje clears eEntreDatas and this becomes false.
                        PeriodoDataSelecionado = GrupoPeriodo.Any(x => x.Filtro == FiltroTimelineV2Enum.eEntreDatas && x.Selecionado);
                    }
                }));
            }
        }

        private ICommand _limparCommand;
        public ICommand LimparCommand
        {
            get
            {
                return _limparCommand ??
                (_limparCommand = new Command(async () =>
                {
                    // Two-stage clear. If anything is selected, the press only unchecks all three
                    // groups and the page stays open. If nothing is selected, the press removes
                    // the advanced filter from the timeline and closes the page.
                    if (ExisteFiltroSelecionado())
                    {
                        foreach (var filtroMensagem in GrupoMensagem)
                            filtroMensagem.Selecionado = false;

                        foreach (var filtroPeriodo in GrupoPeriodo)
                            filtroPeriodo.Selecionado = false;

                        foreach (var filtroCategoria in GrupoCategoria)
                            filtroCategoria.Selecionado = false;
                    }
                    else
                    {
                        // Null tells the timeline view model there is no advanced filter, the same
                        // value AplicarCommand sends when nothing is selected.
                        GetTimelineViewModel().SetFiltroAvancado(null);
                        await PageContext.PopAsync();
                    }                        
                }));
            }
        }

        private ICommand _aplicarCommand;
        public ICommand AplicarCommand
        {
            get
            {
                return _aplicarCommand ??
                (_aplicarCommand = new Command(async () =>
                {
                    //VALIDAÇÃO DE DATAS
                    if (GrupoPeriodo.Any(x => x.Filtro == FiltroTimelineV2Enum.eEntreDatas && x.Selecionado))
                    {
                        // The checks run only when the date-range item is selected, and they
                        // compare calendar dates. Example: if today is the 10th, an end date of
                        // the 11th fails here; a start and end of the 5th passes the next check,
                        // because equal dates are allowed.
                        if (DataFim.Date > DateTime.Now.Date)
                        {
                            SOLRITRADialogUtils.ShowAlert(Translator["SEduValidDataFinalMaiorQueDataAtual"]);
                            return;
                        }
                        else if (DataInicio.Date > DataFim.Date)
                        {
                            // A start date after the end date fails. The return keeps the page
                            // open and leaves the timeline's filter unchanged.
                            SOLRITRADialogUtils.ShowAlert(Translator["SEduValidDataInicialMaiorOuIgualDataFinal"]);
                            return;
                        }
                    }

                    // Stays null when nothing is selected, so applying an empty selection clears
                    // the timeline's advanced filter.
                    FiltroTimeline filtros = null;

                    if (ExisteFiltroSelecionado())
                        filtros = GetFiltrosSelecionados();

                    GetTimelineViewModel().SetFiltroAvancado(filtros);
                    // The filter is handed over before the page is popped, so the timeline already
                    // holds it when the page closes.
                    await PageContext.PopAsync();
                }));
            }
        }
        #endregion

        #region Methodos
        /// <summary>
        /// Returns the first item in the list whose Filtro equals parDeFiltro, or null when none
        /// matches. The index lookup returns that same instance from the collection.
        /// </summary>
        private TimelineFiltroV2Item GetParFiltroItem(ObservableCollection<TimelineFiltroV2Item> listaFiltro, FiltroTimelineV2Enum parDeFiltro)
        {
            TimelineFiltroV2Item parFiltroItem = null;

            var parFiltro = listaFiltro.ToList().Find(x => x.Filtro == parDeFiltro);

            if (parFiltro != null)
            {
                var index = listaFiltro.IndexOf(parFiltro);
                if (index >= 0 && index < listaFiltro.Count)
                    parFiltroItem = listaFiltro[index];
            }

            return parFiltroItem;
        }

        /// <summary>
        /// Checks the groups in the order message, period, category and stops at the first selected
        /// item. It expects all three groups to be filled, as BeforeBindingAsync does.
        /// </summary>
        private Boolean ExisteFiltroSelecionado()
        {
            var exiteItemSelecionado = false;
            exiteItemSelecionado = GrupoMensagem.Any(x => x.Selecionado);

            if (!exiteItemSelecionado)
                exiteItemSelecionado = GrupoPeriodo.Any(x => x.Selecionado);

            if (!exiteItemSelecionado)
               exiteItemSelecionado = GrupoCategoria.Any(x => x.Selecionado);

            return exiteItemSelecionado;
        }

        /// <summary>
        /// Flattens the selection into one FiltroTimeline. Message and period items go into Filtros
        /// as enum values, category items go into Categorias by their four keys, and both dates
        /// stay DateTime.MinValue unless eEntreDatas is selected. Example: eLidas, eUltimos7Dias
        /// and one category give Filtros [eLidas, eUltimos7Dias], both dates MinValue and one
        /// CategoriaNotif.
        /// </summary>
        private FiltroTimeline GetFiltrosSelecionados()
        {
            var filtroSelecionado = new FiltroTimeline
            {
                Filtros = new List<FiltroTimelineV2Enum>(),
                DataInicio = DateTime.MinValue,
                DataFim = DateTime.MinValue,
                Categorias = new List<CategoriaNotif>()
            };

            // Filtros follows the display order of each group, with message items placed before
            // period items.
            var grupoMsg = GrupoMensagem.ToList().FindAll(x => x.Selecionado);
            if (grupoMsg?.Count > 0)            
                foreach (var filtro in grupoMsg)
                    filtroSelecionado.Filtros.Add(filtro.Filtro);            
            
            var grupoPeriodo = GrupoPeriodo.ToList().FindAll(x => x.Selecionado);
            if (grupoPeriodo?.Count > 0)
            {
                foreach (var filtro in grupoPeriodo)
                {
                    filtroSelecionado.Filtros.Add(filtro.Filtro);
                    // Dates are copied only for the date-range item; the other period values carry
                    // no dates in the result.
                    if (filtro.Filtro == FiltroTimelineV2Enum.eEntreDatas)
                    {
                        filtroSelecionado.DataInicio = DataInicio.Date;
                        filtroSelecionado.DataFim = DataFim.Date;
                    }
                }
            }

            // Category items all share Filtro eCategoria, so they are told apart only by
            // CodColigada, CodFilial, NivelEnsino and IdCategoria. SetFiltroAvancado matches on
            // the same keys when it restores them.
            var grupoCategoria = GrupoCategoria.ToList().FindAll(x => x.Selecionado);
            if (grupoCategoria?.Count > 0)
                foreach (var categoria in grupoCategoria)
                    filtroSelecionado.Categorias.Add(new CategoriaNotif
                    {
                        CodColigada = categoria.CodColigada,
                        CodFilial = categoria.CodFilial,
                        NivelEnsino = categoria.NivelEnsino,
                        IdCategoria = categoria.IdCategoria
                    });

            return filtroSelecionado;
        }

        private ITimelineV2ViewModel GetTimelineViewModel()
        {
            // Looked up from the container on every call; both LimparCommand and AplicarCommand
            // pass their result to it.
            return SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>();
        }

        /// <summary>
        /// Replays the incoming filter by executing FiltroSelecionadoCommand on each matching item,
        /// so exclusivity and PeriodoDataSelecionado are applied as if the user had tapped. Because
        /// the command toggles, an item that is already selected would be turned off. The replay
        /// relies on items starting unselected, as they do right after the groups are built.
        /// </summary>
        private void SetFiltroAvancado()
        {
            if (_filtroSelecionado != null)
            {
                var filtroAtual = _filtroSelecionado;

                if (filtroAtual.Filtros?.Count > 0)
                {
                    foreach (var item in filtroAtual.Filtros)
                    {
                        // Each enum value is looked up in the message group first and only then in
                        // the period group; an item with an empty Titulo counts as not found.
                        var filtroMensagem = GrupoMensagem.FirstOrDefault(x => x.Filtro == item);
                        if (filtroMensagem != null && !String.IsNullOrEmpty(filtroMensagem.Titulo))
                        {
                            FiltroSelecionadoCommand.Execute(filtroMensagem);
                        }
                        else
                        {
                            var filtroPeriodo = GrupoPeriodo.FirstOrDefault(x => x.Filtro == item);
                            if (filtroPeriodo != null && !String.IsNullOrEmpty(filtroPeriodo.Titulo))
                            {
                                FiltroSelecionadoCommand.Execute(filtroPeriodo);
                                // Dates are restored only for eEntreDatas and only after its item
                                // is selected; otherwise DataInicio and DataFim keep their
                                // construction-time values.
                                if (filtroPeriodo.Filtro == FiltroTimelineV2Enum.eEntreDatas)
                                {
                                    DataInicio = filtroAtual.DataInicio;
                                    DataFim = filtroAtual.DataFim;
                                }
                            }
                        }
                    }
                }

                if (filtroAtual.Categorias?.Count > 0)
                {
                    foreach (var item in filtroAtual.Categorias)
                    {
                        // A category matches only when all four keys agree; an entry with no
                        // matching item in the loaded list is dropped.
                        var filtroCategoria = GrupoCategoria.FirstOrDefault(x => x.CodColigada == item.CodColigada
                                                        && x.CodFilial == item.CodFilial
                                                        && x.NivelEnsino == item.NivelEnsino
                                                        && x.IdCategoria == item.IdCategoria);

                        if (filtroCategoria != null && !String.IsNullOrEmpty(filtroCategoria.IdCategoria))
                            FiltroSelecionadoCommand.Execute(filtroCategoria);
                    }
                }
            }
        }

        /// <summary>
        /// Appends itemGrupo to grupo; the list reference itself is never replaced.
        /// </summary>
        private void AddGrupo(ref List<TimelineFiltroV2Item> grupo, TimelineFiltroV2Item itemGrupo)
        {
            grupo.Add(itemGrupo);
        }
        #endregion

        #region Construtores
        public TimelineFiltroV2ViewModel()
        {
            // Both bounds start at the current moment, so an untouched date range runs from today
            // to today and passes AplicarCommand's checks.
            DataInicio = DateTime.Now;
            DataFim = DateTime.Now;
        }
        #endregion

        #region Sobreescrita
        protected override Boolean EnableBeforeBindingAsync()
        {
            return true;
        }

        /// <summary>
        /// Fills each group only when it is null or empty, so a later call keeps the existing items
        /// and their selections, and then replays FiltroSelecionado. Whenever the method returns,
        /// the result is true.
        /// </summary>
        protected override async Task<Boolean> BeforeBindingAsync()
        {
            var retorno = false;

            // The loading dialog is disposed when the using block ends, even if an exception
            // escapes. Before any work starts, it stays up for two seconds on Android and one
            // millisecond on other platforms.
            using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregando"]))
            {
                //Espera para mostrar o loader, gerando sensação de carregamento
                if (Device.RuntimePlatform == "Android")
                    await Task.Delay(2000);
                else await Task.Delay(1);

                //Preenche grupo mensagem.
                if (GrupoMensagem == null || GrupoMensagem?.Count == 0)
                {
                    // Message options come in exclusive pairs: unread/read, poll/message,
                    // without/with attachment and without/with image. Each option names its
                    // partner in ParExclusivo.
                    List<TimelineFiltroV2Item> grupoMensagem = new List<TimelineFiltroV2Item>();

                    AddGrupo(ref grupoMensagem, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroNaoLidas"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoMensagem,
                        Filtro = FiltroTimelineV2Enum.eNaoLidas,
                        ParExclusivo = new List<FiltroTimelineV2Enum>
                        {
                            FiltroTimelineV2Enum.eLidas
                        }
                    });

                    AddGrupo(ref grupoMensagem, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroLidas"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoMensagem,
                        Filtro = FiltroTimelineV2Enum.eLidas,
                        ParExclusivo = new List<FiltroTimelineV2Enum>
                        {
                            FiltroTimelineV2Enum.eNaoLidas
                        }
                    });

                    AddGrupo(ref grupoMensagem, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroEnquete"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoMensagem,
                        Filtro = FiltroTimelineV2Enum.eEnquete,
                        ParExclusivo = new List<FiltroTimelineV2Enum>
                        {
                            FiltroTimelineV2Enum.eMensagem
                        }
                    });

                    AddGrupo(ref grupoMensagem, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroMensagem"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoMensagem,
                        Filtro = FiltroTimelineV2Enum.eMensagem,
                        ParExclusivo = new List<FiltroTimelineV2Enum>
                        {
                            FiltroTimelineV2Enum.eEnquete
                        }
                    });

                    AddGrupo(ref grupoMensagem, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroSemAnexo"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoMensagem,
                        Filtro = FiltroTimelineV2Enum.eSemAnexo,
                        ParExclusivo = new List<FiltroTimelineV2Enum>
                        {
                            FiltroTimelineV2Enum.eComAnexo
                        }
                    });

                    AddGrupo(ref grupoMensagem, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroComAnexo"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoMensagem,
                        Filtro = FiltroTimelineV2Enum.eComAnexo,
                        ParExclusivo = new List<FiltroTimelineV2Enum>
                        {
                            FiltroTimelineV2Enum.eSemAnexo
                        }
                    });

                    AddGrupo(ref grupoMensagem, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroSemImagem"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoMensagem,
                        Filtro = FiltroTimelineV2Enum.eSemImagem,
                        ParExclusivo = new List<FiltroTimelineV2Enum>
                        {
                            FiltroTimelineV2Enum.eComImagem
                        }
                    });

                    AddGrupo(ref grupoMensagem, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroComImagem"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoMensagem,
                        Filtro = FiltroTimelineV2Enum.eComImagem,
                        ParExclusivo = new List<FiltroTimelineV2Enum>
                        {
                            FiltroTimelineV2Enum.eSemImagem
                        }
                    });

                    GrupoMensagem = new ObservableCollection<TimelineFiltroV2Item>(grupoMensagem);
                }

                //Preenche grupo periodo.
                if (GrupoPeriodo == null || GrupoPeriodo?.Count == 0)
                {
                    // Every period option lists all the others as exclusive, so at most one period
                    // can be selected at a time.
                    var grupoPeriodoCheckExcept = new List<FiltroTimelineV2Enum>
                    {
                        FiltroTimelineV2Enum.eHoje,
                        FiltroTimelineV2Enum.eUltimos3Dias,
                        FiltroTimelineV2Enum.eUltimos7Dias,
                        FiltroTimelineV2Enum.eUltimos15Dias,
                        FiltroTimelineV2Enum.eUltimos30Dias,
                        FiltroTimelineV2Enum.eUltimos60Dias,
                        FiltroTimelineV2Enum.eUltimos90Dias,
                        FiltroTimelineV2Enum.eEntreDatas
                    };

                    List<TimelineFiltroV2Item> grupoPeriodo = new List<TimelineFiltroV2Item>();

                    AddGrupo(ref grupoPeriodo, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroHoje"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoPeriodo,
                        Filtro = FiltroTimelineV2Enum.eHoje,
                        ParExclusivo = grupoPeriodoCheckExcept.FindAll(x => x != FiltroTimelineV2Enum.eHoje)
                    });

                    // Titles are a day count followed by the translated word for days, for example
                    // "3 " plus the translated text.
                    AddGrupo(ref grupoPeriodo, new TimelineFiltroV2Item
                    {
                        Titulo = $"3 {Translator["SEduFiltroDias"]}",
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoPeriodo,
                        Filtro = FiltroTimelineV2Enum.eUltimos3Dias,
                        ParExclusivo = grupoPeriodoCheckExcept.FindAll(x => x != FiltroTimelineV2Enum.eUltimos3Dias)
                    });

                    AddGrupo(ref grupoPeriodo, new TimelineFiltroV2Item
                    {
                        Titulo = $"7 {Translator["SEduFiltroDias"]}",
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoPeriodo,
                        Filtro = FiltroTimelineV2Enum.eUltimos7Dias,
                        ParExclusivo = grupoPeriodoCheckExcept.FindAll(x => x != FiltroTimelineV2Enum.eUltimos7Dias)
                    });

                    AddGrupo(ref grupoPeriodo, new TimelineFiltroV2Item
                    {
                        Titulo = $"15 {Translator["SEduFiltroDias"]}",
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoPeriodo,
                        Filtro = FiltroTimelineV2Enum.eUltimos15Dias,
                        ParExclusivo = grupoPeriodoCheckExcept.FindAll(x => x != FiltroTimelineV2Enum.eUltimos15Dias)
                    });

                    AddGrupo(ref grupoPeriodo, new TimelineFiltroV2Item
                    {
                        Titulo = $"30 {Translator["SEduFiltroDias"]}",
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoPeriodo,
                        Filtro = FiltroTimelineV2Enum.eUltimos30Dias,
                        ParExclusivo = grupoPeriodoCheckExcept.FindAll(x => x != FiltroTimelineV2Enum.eUltimos30Dias)
                    });

                    AddGrupo(ref grupoPeriodo, new TimelineFiltroV2Item
                    {
                        Titulo = $"60 {Translator["SEduFiltroDias"]}",
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoPeriodo,
                        Filtro = FiltroTimelineV2Enum.eUltimos60Dias,
                        ParExclusivo = grupoPeriodoCheckExcept.FindAll(x => x != FiltroTimelineV2Enum.eUltimos60Dias)
                    });

                    AddGrupo(ref grupoPeriodo, new TimelineFiltroV2Item
                    {
                        Titulo = $"90 {Translator["SEduFiltroDias"]}",
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoPeriodo,
                        Filtro = FiltroTimelineV2Enum.eUltimos90Dias,
                        ParExclusivo = grupoPeriodoCheckExcept.FindAll(x => x != FiltroTimelineV2Enum.eUltimos90Dias)
                    });

                    AddGrupo(ref grupoPeriodo, new TimelineFiltroV2Item
                    {
                        Titulo = Translator["SEduFiltroPeriodo"],
                        Grupo = GrupoFiltroTimelineV2Enum.eGrupoPeriodo,
                        Filtro = FiltroTimelineV2Enum.eEntreDatas,
                        ParExclusivo = grupoPeriodoCheckExcept.FindAll(x => x != FiltroTimelineV2Enum.eEntreDatas)
                    });

                    GrupoPeriodo = new ObservableCollection<TimelineFiltroV2Item>(grupoPeriodo);
                }

                //Preenche grupo categoria.
                if (GrupoCategoria == null || GrupoCategoria?.Count == 0)
                {
                    List<TimelineFiltroV2Item> grupoCategoria = new List<TimelineFiltroV2Item>();
                    // When the user has dependents, categories are loaded for all of them and the
                    // user's own code is left out; otherwise only the user's code is sent.
                    List<String> listaCodUser = new List<String>();

                    if (Settings.Dependentes?.Count > 0)
                    {
                        foreach (var user in Settings.Dependentes)
                            listaCodUser.Add(user.CodUsuario);
                    }
                    else listaCodUser.Add(Settings.Usuario.CodUsuario);

                    var listaCategoria = SOLRITRADependencyResolver.Container.GetService<ICategoriaNotifDataAccess>()
                                            .GetCategoriaComTotalDeMensagens(Config.GUID, listaCodUser);

                    if (listaCategoria?.Count > 0)
                    {
                        foreach (var item in listaCategoria)
                        {
                            // Category items set no ParExclusivo, so several categories can be
                            // selected at once. The subtitle shows the translated label followed
                            // by the category's message total.
                            AddGrupo(ref grupoCategoria, new TimelineFiltroV2Item
                            {
                                CodColigada = item.CodColigada,
                                CodFilial = item.CodFilial,
                                NivelEnsino = item.NivelEnsino,
                                IdCategoria = item.IdCategoria,
                                Titulo = item.NomeCategoria,
                                SubTitulo = $"{Translator["SEduFiltroMensagens"]}: {item.TotalMensagens}",
                                Grupo = GrupoFiltroTimelineV2Enum.eGrupoCategoria,
                                Filtro = FiltroTimelineV2Enum.eCategoria,
                                Cor = item.CorCategoria,
                                Imagem = item.Imagem
                            });
                        }
                    }
                    // Assigned even when no categories come back, leaving an empty collection
                    // rather than null, which the next binding treats as unfilled and loads again.
                    GrupoCategoria = new ObservableCollection<TimelineFiltroV2Item>(grupoCategoria);
                }

                // Runs only after all three groups exist, because the replay looks up items in
                // each of them.
                SetFiltroAvancado();

                retorno = true;
            }

            return retorno;
        }
        #endregion
    }
}

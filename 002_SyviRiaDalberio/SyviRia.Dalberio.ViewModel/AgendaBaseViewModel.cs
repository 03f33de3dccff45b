/*
 * Drives an agenda screen that switches between an agenda for TypeItem.Responsavel and a teacher
 * filter agenda for TypeItem.Professor. It also exposes theme-derived menu colours, a selected
 * date with a capitalised weekday label, and platform-specific corner radii. Event details fetched
 * through the agenda service are cached in ListaEventAgendaDTOCache, so GetImagemEvento can fill
 * an event item's image from the cache or from a service call. The agenda service is created and
 * initialised on first use with the URL taken from the settings parameters.
 */
using Acr.UserDialogs;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;

using SyviRia.Dalberio.ViewModel.Base;

namespace SyviRia.Dalberio.ViewModel
{
    public class AgendaBaseViewModel : BaseTabItemViewModel<IRootTabViewModel>, IAgendaBaseViewModel
    {
        #region Atributes
        
        private TypeItem _tipoRegistro;
        private string _menuBackGroundColorAgenda;
        private string _menuTextColorAgenda;

        bool _isRunning;
        DateTime _data;
        #endregion Atributes

        #region Override Propertys

        public override Type VMType => typeof(IAgendaBaseViewModel);
        #endregion Override Propertys

        #region Propertys

        public TypeItem TipoRegistro
        {
            get { return _tipoRegistro; }
            set
            {
                _tipoRegistro = value;

                // Only Responsavel and Professor have a branch; any other value is just stored and
                // announced. The child view model is resolved once and then reused, but
                // OnAppearing runs on every set, even when the value is unchanged, so assigning
                // again refreshes the child.
                switch (_tipoRegistro)
                {
                    case TypeItem.Responsavel:
                        if (AgendaAlunoViewModel == null)
                            AgendaAlunoViewModel = SOLRITRADependencyResolver.Container.GetService<IAgendaAlunoViewModel>();

                        AgendaAlunoViewModel.OnAppearing();
					
						break;
                    case TypeItem.Professor:
						if (AgendaFiltroProfessorViewModel == null)
							AgendaFiltroProfessorViewModel = SOLRITRADependencyResolver.Container.GetService<IAgendaFiltroProfessorViewModel>();

						AgendaFiltroProfessorViewModel.OnAppearing();

						break;
                }
                RaisePropertyChanged();
            }
        }

        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        public string MenuBackGroundColorAgenda
        {
            get
            {
                // The result is computed once and then cached; setting null or empty makes the
                // next read recompute it. The comparison ignores case, so "#fff" and "#FFF" count
                // as equal. When the menu text colour matches the page background, the menu
                // background colour is used; otherwise the menu text colour is used.
                if (string.IsNullOrEmpty(_menuBackGroundColorAgenda))
                {
                    if (Theme.MenuTextColor.ToUpper() == Theme.PageBackgroundColor.ToUpper())
                        _menuBackGroundColorAgenda = Theme.MenuBackGroundColor;
                    else
                        _menuBackGroundColorAgenda = Theme.MenuTextColor;
                }

                return _menuBackGroundColorAgenda;                
                
            }
            set
            {

                _menuBackGroundColorAgenda = value;
                RaisePropertyChanged();
            }
        }

        public string MenuTextColorAgenda
        {
            get
            {
                if (string.IsNullOrEmpty(_menuTextColorAgenda))
                {
                    // This makes the opposite choice to MenuBackGroundColorAgenda, so when both
                    // are computed from the theme they swap roles together. For example, with
                    // differing text and page colours, the background becomes MenuTextColor and
                    // the text becomes MenuBackGroundColor.
                    if (Theme.MenuTextColor.ToUpper() == Theme.PageBackgroundColor.ToUpper())
                        _menuTextColorAgenda = Theme.MenuTextColor;
                    else
                        _menuTextColorAgenda = Theme.MenuBackGroundColor;
                }

                return _menuTextColorAgenda;
            }
            set { _menuTextColorAgenda = value; RaisePropertyChanged(); }
        }
        
        public bool IsRunning
        {
            get
            {
                return _isRunning;
            }
            set
            {
                _isRunning = value;
                RaisePropertyChanged();
            }
        }

        public DateTime Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                RaisePropertyChanged();
                // DataFormatada is derived from Data and has no setter, so raising its change here
                // is the only way bindings to it update.
                RaisePropertyChanged("DataFormatada");
            }
        }

        public string DataFormatada
        {
            get
            {
                // Takes the full weekday name in the current culture and uppercases only its first
                // letter, e.g. "monday" becomes "Monday".
                string ret = Data.ToString("dddd").Substring(0, 1).ToUpper() + Data.ToString("dddd").Substring(1);
                return ret;
            }
        }

        public decimal CornerRadiusFrame
        {
            get
            {
                // iOS uses 12; every other platform uses 100.
                if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
                    return 12;
                else
                    return 100;
                    
            }
        }
		public decimal CornerRadiusFrameInterno
		{
			get
			{
				if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
					return 9;
				else
					return 100;

			}
		}

        public Action MostrarDataPicker { get; set; }
        /// <summary>
        /// The command is created on first access and reused afterwards. It does nothing until the
        /// view assigns MostrarDataPicker.
        /// </summary>
        public ICommand MostrarDatePickerCommand =>
            _mostrarDatePickerCommand
            ?? (_mostrarDatePickerCommand = new Xamarin.Forms.Command(() =>
            {
                MostrarDataPicker?.Invoke();
            }));
        private ICommand _mostrarDatePickerCommand;

        public string DataBackgroundColor => "#E6F4F7";

        public IAgendaFiltroProfessorViewModel AgendaFiltroProfessorViewModel
        {
            get
            {
                return _agendaFiltroProfessorViewModel;
            }
            set
            {
                _agendaFiltroProfessorViewModel = value;
                RaisePropertyChanged();
            }
        }
        private IAgendaFiltroProfessorViewModel _agendaFiltroProfessorViewModel;
        public IAgendaAlunoViewModel AgendaAlunoViewModel
        {
            get
            {
                return _agendaAlunoViewModel;
            }
            set
            {
                _agendaAlunoViewModel = value;
                RaisePropertyChanged();
            }
        }
        private IAgendaAlunoViewModel _agendaAlunoViewModel;

        /// <summary>
        /// Filled only by GetEventoImagemCache, and starts empty for each new instance.
        /// </summary>
        public List<EventoAgendaDTO> ListaEventAgendaDTOCache { get; set; }

		protected async Task<EventoAgendaDTO> GetEventoImagemCache(AgendaParametersDTO agendaParametrosDTO, int companyCode, int scheduleCode, int eventCode, bool userIsTeacher, bool expandAction)
		{
			EventoAgendaDTO eventoAgenda = null;

			// The cache is read and written on the instance the container returns for
			// IAgendaBaseViewModel, not necessarily on this one.
			var agendaBaseVM = SOLRITRADependencyResolver.Container.GetService<IAgendaBaseViewModel>();

			// A cached entry counts as a hit only when the company, schedule and event codes all
			// match.
			eventoAgenda = agendaBaseVM.ListaEventAgendaDTOCache.Find(x => x.companyCode == companyCode && x.scheduleCode == scheduleCode && x.eventCode == eventCode);
			if (eventoAgenda == null)
			{
				eventoAgenda = await AgendaService.GetEvento(agendaParametrosDTO, scheduleCode, eventCode, userIsTeacher, expandAction);
				// Only results with a positive eventCode are stored. A null result, or one with
				// code 0, is still returned but will be fetched again on the next call.
				if (eventoAgenda != null && eventoAgenda.eventCode > 0)
				{
					agendaBaseVM.ListaEventAgendaDTOCache.Add(eventoAgenda);
				}

			}


			return eventoAgenda;


		}

		/// <summary>
		/// Being async void, this cannot be awaited; the item is updated in place whenever the
		/// fetch finishes. Items that already have an image are skipped, so each item is fetched at
		/// most once while its image stays set.
		/// </summary>
		public async void GetImagemEvento(AgendaParametersDTO agendaParametrosDTO, AgendaEventoItem eventoAgenda, bool userIsTeacher)
		{
			if(eventoAgenda!=null && eventoAgenda.EventImage == null)
			{
				//Update imagem no evento
				var agendaDTO = await GetEventoImagemCache(agendaParametrosDTO, eventoAgenda.CompanyCode, eventoAgenda.ScheduleCode, eventoAgenda.EventCode, userIsTeacher, false);

				eventoAgenda.EventImage = agendaDTO?.EventImage;
				// A null result leaves the image null and makes the visibility flag false.
				eventoAgenda.EventImageVisible = agendaDTO?.EventImage != null;
			}
		}


        public IAgendaService AgendaService
        {
            get
            {
                if (_agendaService == null)
                {
                    // Resolved and initialised only once. If Settings or Parametros is null,
                    // InitService receives null.
                    _agendaService = SOLRITRADependencyResolver.Container.GetService<IAgendaService>();
                    _agendaService.InitService(Settings?.Parametros?.UrlEducaMobile);
                }

                return _agendaService;
            }
        }
        private IAgendaService _agendaService;


        public IAgendaPermissoes AgendaPermissoes
        {
            get
            {
                // Read from Settings on every access; nothing is cached here.
                var cfg = Settings.PermissoesAgenda;
                return cfg;
            }
        }
        #endregion Propertys

        #region Construtor

        /// <summary>
        /// Construtor Padrão
        /// </summary>
        public AgendaBaseViewModel() : base()
        {
            ListaEventAgendaDTOCache = new List<EventoAgendaDTO>();
        }

        #endregion Construtor

    }
}

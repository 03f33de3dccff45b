/*
 * Drives the teacher's agenda across two screens. AgendaFiltroProfessorViewModel waits for the
 * local users database and builds the class list, with each class's students, from local data. It
 * then flags students with unread messages and requests missing photos. The teacher ticks students
 * and either opens the agenda for one class or releases that day's pending answers for every
 * ticked student in bulk. ContinuarCommand hands the chosen class's parameters and ticked students
 * to AgendaProfessorViewModel. That view model loads the event form and, for a single student, the
 * guardians' messages, then saves or releases the filled events.
 */
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Agenda do professor, filtro: data, turmas (agendas) e alunos que vão receber a agenda.
    /// </summary>
    public class AgendaFiltroProfessorViewModel : AgendaBaseViewModel, IAgendaFiltroProfessorViewModel
    {
        /// <summary>
        /// Replaced as a whole by CarregaTurmas, so a reload raises one change notification instead
        /// of one per added class.
        /// </summary>
        private ObservableCollection<AgendaTurmaItem> _turmas = new ObservableCollection<AgendaTurmaItem>();
        private ICommand _dataSelectedChanged;
        private ICommand _checkedAlunoCommand;
        private ICommand _checkedTurmaCommand;
        private ICommand _collapsedTurmaCommand;
        private ICommand _continuarCommand;
        private ICommand _liberarEventosCommand;

        public override Type VMType => typeof(IAgendaFiltroProfessorViewModel);

        /// <summary>
        /// Resolved from the container on every access; CarregaTurmas reads it once per load and
        /// stores it in each class's parameters.
        /// </summary>
        private SocialLoginDTO UsuarioLogado => SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>().GetUsuarioLogadoDTO();

        public ObservableCollection<AgendaTurmaItem> Turmas
        {
            get => _turmas;
            set { _turmas = value; RaisePropertyChanged(nameof(Turmas)); }
        }

        /// <summary>
        /// Stays false while AgendaPermissoes is null; OnAppearingAsync raises its change at the
        /// end so bindings re-read the value.
        /// </summary>
        public bool IsAcessoLiberarEventoEmLote => AgendaPermissoes?.IsAcessoLiberarEventoEmLote ?? false;

        /// <summary>
        /// A class counts as selected when at least one of its students is ticked, whatever its own
        /// IsChecked flag says. The query is evaluated again on each enumeration.
        /// </summary>
        private IEnumerable<AgendaTurmaItem> TurmasComAlunosMarcados => Turmas.Where(t => t.Alunos.Any(a => a.IsChecked));

        /// <summary>
        /// Runs when the date changes. The new date is pushed into every class's parameters before
        /// the unread-message flags are reloaded for that day.
        /// </summary>
        public ICommand DataSelectedChanged => _dataSelectedChanged ?? (_dataSelectedChanged = new Command(async () =>
        {
            foreach (var turma in Turmas)
                turma.AgendaParametersDTO.Data = Data;
            await MarcarAlunosComRecado();
        }));

        /// <summary>
        /// Toggles the student, then recomputes the first class whose list contains it. Example: in
        /// a class of 3 with 2 ticked, ticking the third sets the class to checked; unticking any
        /// one clears it.
        /// </summary>
        public ICommand CheckedAlunoCommand => _checkedAlunoCommand ?? (_checkedAlunoCommand = new Command(obj =>
        {
            if (obj is AgendaAlunoItem aluno)
            {
                aluno.IsChecked = !aluno.IsChecked;
                var turma = Turmas.FirstOrDefault(t => t.Alunos.Contains(aluno));
                if (turma != null)
                    turma.IsChecked = turma.Alunos.All(a => a.IsChecked);
            }
        }));

        /// <summary>
        /// Sets every student to the class's new state. A partly ticked class has the flag false,
        /// so the first tap ticks all of its students.
        /// </summary>
        public ICommand CheckedTurmaCommand => _checkedTurmaCommand ?? (_checkedTurmaCommand = new Command(obj =>
        {
            if (obj is AgendaTurmaItem turma)
            {
                turma.IsChecked = !turma.IsChecked;
                foreach (var aluno in turma.Alunos)
                    aluno.IsChecked = turma.IsChecked;
            }
        }));

        /// <summary>
        /// Only changes display state; selection and the commands ignore IsCollapsed.
        /// </summary>
        public ICommand CollapsedTurmaCommand => _collapsedTurmaCommand ?? (_collapsedTurmaCommand = new Command(obj =>
        {
            if (obj is AgendaTurmaItem turma)
                turma.IsCollapsed = !turma.IsCollapsed;
        }));

        /// <summary>
        /// Abre a agenda (eventos) da turma para os alunos marcados.
        /// </summary>
        public ICommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new Command(async () =>
        {
            // Exactly one class may be opened, and zero or several selected classes each get their
            // own alert. Example: students ticked in 2 classes give Count 2 and the one-class
            // message.
            var turmas = TurmasComAlunosMarcados.ToList();
            if (turmas.Count != 1)
            {
                SOLRITRADialogUtils.ShowAlert(Translator[turmas.Count == 0 ? "SEduValidNenhumAlunoSelecionadoAgenda" : "SEduValidUmaTurmaAgenda"]);
                return;
            }

            var turma = turmas[0];
            // alunos has at least one entry, because the class was picked for having a ticked
            // student, so alunos[0] below holds.
            var alunos = turma.Alunos.Where(a => a.IsChecked).Select(a => new AgendaAluno { RA = a.RA, Nome = a.Nome }).ToList();
            var parametros = turma.AgendaParametersDTO;
            parametros.Data = Data;
            // The first ticked student's RA goes into the parameters. The timeline later uses this
            // RA as the student whose received answers are marked read.
            parametros.RA = alunos[0].RA;

            // The initializer hands the chosen class's parameters and ticked students to the
            // agenda page's view model.
            await PageContext.PushAsync<IAgendaProfessorPage, IAgendaProfessorViewModel>(vm =>
            {
                vm.AgendaParametersDTO = parametros;
                vm.Alunos = new ObservableCollection<AgendaAluno>(alunos);
            });
        }));

        /// <summary>
        /// Libera para as famílias as respostas ainda não liberadas do dia das turmas marcadas.
        /// </summary>
        public ICommand LiberarEventosCommand => _liberarEventosCommand ?? (_liberarEventosCommand = new Command(async () =>
        {
            // Unlike ContinuarCommand, any number of classes may be released at once; only an
            // empty selection is rejected.
            var turmas = TurmasComAlunosMarcados.ToList();
            if (turmas.Count == 0)
            {
                SOLRITRADialogUtils.ShowAlert(Translator["SEduValidNenhumAlunoSelecionadoAgenda"]);
                return;
            }

            try
            {
                // The loading indicator closes when the block exits, before the success alert. An
                // exception from any student stops the loop: students already processed stay
                // released, later ones are not touched, and the message is shown instead.
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregando"]))
                {
                    foreach (var turma in turmas)
                    {
                        var parametros = turma.AgendaParametersDTO;
                        parametros.Data = Data;
                        // Students are awaited one after another, so the service calls for one
                        // student finish before the next starts.
                        foreach (var aluno in turma.Alunos.Where(a => a.IsChecked))
                            await LiberarEventosAluno(parametros, aluno.RA);
                    }
                }
                SOLRITRADialogUtils.ShowAlert(Translator["SEduEventosLiberadosAgenda"]);
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }));

        /// <summary>
        /// For one student, collects every answer of the day's events whose Released is not "S",
        /// paired with its event code. It sends them back in a single batch with Released set to
        /// "S". Calls are sequential: one GetEventos, then one GetRespostaEvento per event.
        /// </summary>
        private async Task LiberarEventosAluno(AgendaParametersDTO parametros, string ra)
        {
            // Respostas do professor (eventos de destino R) ainda não liberadas, por evento.
            var naoLiberadas = new List<(int Evento, RespostaAgendaDTO Resposta)>();
            var eventos = await AgendaService.GetEventos(parametros, true);
            // A null response or null items is treated as no events.
            foreach (var evento in eventos?.items ?? new List<EventoAgendaDTO>())
            {
                var itens = await AgendaService.GetRespostaEvento(parametros, evento.scheduleCode, evento.eventCode, ra, true);
                // Only an exact "S" is excluded, so a null Released also counts as pending.
                naoLiberadas.AddRange((itens?.items ?? new List<RespostaAgendaDTO>()).Where(r => r.Released != "S").Select(r => (evento.eventCode, r)));
            }
            // Nothing pending means no save request for this student.
            if (naoLiberadas.Count == 0)
                return;

            // Groups pending answers by event code. Example: pairs (10,a), (10,b), (12,c) become
            // event 10 with actions a and b, and event 12 with c. Read keeps its value, defaulting
            // to "N" when null, so releasing marks nothing as read.
            var resposta = new RespostaAgendaDTO
            {
                ClassDate = parametros.Data,
                CompanyId = parametros.CodColigada,
                ScheduleCode = parametros.CodAgenda,
                RegisterDate = DateTime.Now,
                DisciplineClass = new List<DisciplineClass> { new DisciplineClass { DisciplineClassCode = parametros.IdTurmaDisc, Students = new List<string> { ra } } },
                Events = naoLiberadas.GroupBy(r => r.Evento, r => r.Resposta).Select(g => new EventoAgendaBatchDTO
                {
                    EventCode = g.Key,
                    Actions = g.Select(r => new AcaoEventoBatchDTO { ActionCode = r.ActionCode, Code = r.Code, Released = "S", Read = r.Read ?? "N" }).ToList()
                }).ToList()
            };
            // Passes true as the last argument, the same value the timeline passes when the user
            // is a teacher.
            await AgendaService.SalvarEventos(parametros, resposta, true);
        }

        public AgendaFiltroProfessorViewModel()
        {
            // The filter starts on today; CarregaTurmas copies this date into each class's
            // parameters.
            Data = DateTime.Now;
        }

        protected override bool EnableOnAppearingAsync()
        {
            return true;
        }

        /// <summary>
        /// IsRunning is reset in finally so the busy state clears even if loading throws. The
        /// exception itself is not caught here.
        /// </summary>
        protected override async Task<bool> OnAppearingAsync()
        {
            IsRunning = true;
            try
            {
                // Order matters: classes must exist before flags and photos, which both iterate
                // Turmas. If the database is missing, Turmas is left as it was and only the
                // permission notification is raised.
                if (await BaseUsuariosDisponivel())
                {
                    CarregaTurmas();
                    await MarcarAlunosComRecado();
                    await CarregaFotos();
                }
                RaisePropertyChanged(nameof(IsAcessoLiberarEventoEmLote));
            }
            finally
            {
                IsRunning = false;
            }
            return true;
        }

        /// <summary>
        /// Espera o download da base local de usuários/turmas quando ela ainda não existe.
        /// </summary>
        private async Task<bool> BaseUsuariosDisponivel()
        {
            // If the file is missing and a download task exists, the task is awaited. Its
            // exceptions are swallowed, because the second File.Exists check alone decides the
            // result.
            var arquivo = Path.Combine(SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().GetSQLitePath(), DalberioConstants.LocalUsersDataBaseName);
            if (!File.Exists(arquivo) && App.TaskDownloadSQLiteUsers != null)
            {
                try
                {
                    await App.TaskDownloadSQLiteUsers;
                }
                catch (Exception)
                {
                    // Tratado abaixo: a base não existe.
                }
            }

            if (File.Exists(arquivo))
                return true;

            // Shows the download's own message when it set one, otherwise the generic unavailable
            // message, and waits for the user to dismiss it.
            await PageContext.DisplayAlert(Translator["SEduCaptionAgendaProfessor"], App.TaskDownloadSQLiteUsersMessage ?? Translator["SEduMessageServicoIndisponivel"], Translator["SEduCaptionOk"]);
            return false;
        }

        private void CarregaTurmas()
        {
            var usuario = UsuarioLogado;
            var turmasDA = SOLRITRADependencyResolver.Container.GetService<IMsgTurmaDiscDataAccess>();
            var alunosDA = SOLRITRADependencyResolver.Container.GetService<IMsgTurmaAlunoDataAccess>();
            var usuariosDA = SOLRITRADependencyResolver.Container.GetService<IMsgUsuarioDataAccess>();

            var turmas = new ObservableCollection<AgendaTurmaItem>();
            // Only class-discipline rows with an agenda code are listed, sorted by agenda name and
            // then by discipline.
            foreach (var turma in turmasDA.Get(t => t.CodAgenda != null).OrderBy(t => t.NomeAgenda).ThenBy(t => t.Disciplina))
            {
                var item = new AgendaTurmaItem
                {
                    NomeAgenda = turma.NomeAgenda,
                    Disciplina = $"{turma.Disciplina} - {turma.CodTurma}",
                    AgendaParametersDTO = new AgendaParametersDTO
                    {
                        CodAgenda = turma.CodAgenda,
                        CodColigada = turma.CodColigada,
                        CodFilial = turma.CodFilial,
                        CodTipoCurso = turma.CodTipoCurso,
                        IdTurmaDisc = turma.IdTurmaDisc,
                        CodProf = usuario.CodProf,
                        Data = Data,
                        UsuarioLogado = usuario
                    }
                };

                // Copied to locals so the filter lambdas below capture this iteration's values.
                var idTurmaDisc = turma.IdTurmaDisc;
                var codColigada = turma.CodColigada;
                // Distinct RAs make a student enrolled twice appear once. A student without a user
                // row shows the RA as the name and has no image.
                foreach (var ra in alunosDA.Get(a => a.IdTurmaDisc == idTurmaDisc && a.CodColigada == codColigada).Select(a => a.RA).Distinct())
                {
                    var aluno = usuariosDA.Get(u => u.RA == ra && u.CodColigada == codColigada).FirstOrDefault();
                    item.Alunos.Add(new AgendaAlunoItem { CodColigada = codColigada, RA = ra, Nome = aluno?.Nome ?? ra, Imagem = aluno?.Imagem });
                }

                turmas.Add(item);
            }
            // A single assignment, so the list raises one notification.
            Turmas = turmas;
        }

        /// <summary>
        /// Sends one unread-messages request per class, using that class's parameters and the
        /// current date. A failure shows one alert, and the classes not yet reached keep their
        /// previous flags.
        /// </summary>
        private async Task MarcarAlunosComRecado()
        {
            try
            {
                foreach (var turma in Turmas)
                {
                    turma.AgendaParametersDTO.Data = Data;
                    var comRecado = await AgendaService.GetAlunosComRecadoNaoLido(turma.AgendaParametersDTO);
                    // A null response or null items means no student in this class is flagged.
                    var ras = comRecado?.items?.Select(i => i.StudentCode).ToList() ?? new List<string>();
                    foreach (var aluno in turma.Alunos)
                        aluno.AlertaRecadoIsVisible = ras.Contains(aluno.RA);
                }
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        /// <summary>
        /// Gathers students from every class whose Imagem is null, including those without a user
        /// row, and asks for all of them in one call. No call is made when every student has a
        /// picture.
        /// </summary>
        private async Task CarregaFotos()
        {
            var semFoto = Turmas.SelectMany(t => t.Alunos).Where(a => a.Imagem == null).ToList();
            if (semFoto.Count > 0)
                await AgendaService.GetFotoAlunos(semFoto, UsuarioLogado);
        }
    }

    /// <summary>
    /// Agenda do professor: preenche os eventos da agenda para os alunos escolhidos e salva ou libera para as famílias.
    /// </summary>
    public class AgendaProfessorViewModel : AgendaBaseViewModel, IAgendaProfessorViewModel
    {
        private ObservableCollection<AgendaAluno> _alunos = new ObservableCollection<AgendaAluno>();
        private ICommand _salvarCommand;
        private ICommand _liberarCommand;

        public override Type VMType => typeof(IAgendaProfessorViewModel);

        public AgendaParametersDTO AgendaParametersDTO { get; set; }

        public ObservableCollection<AgendaAluno> Alunos
        {
            get => _alunos;
            set
            {
                _alunos = value;
                RaisePropertyChanged(nameof(Alunos));
                // NomesAlunos is derived from Alunos, so both notifications are raised on
                // replacement.
                RaisePropertyChanged(nameof(NomesAlunos));
            }
        }

        /// <summary>
        /// Example: students Ana and Bia give "Ana, Bia"; a null Alunos gives an empty string.
        /// </summary>
        public string NomesAlunos => string.Join(", ", Alunos?.Select(a => a.Nome) ?? Enumerable.Empty<string>());

        public IAgendaEventoViewModel AgendaEventoViewModel { get; }

        /// <summary>Recados dos responsáveis do aluno escolhido (com a permissão de vê-los).</summary>
        public IAgendaTimelineViewModel AgendaTimelineViewModel { get; }

        /// <summary>
        /// Requires the permission and exactly one student; the one-student rule is what lets
        /// BeforeBinding read Alunos[0].
        /// </summary>
        public bool RecadosIsVisible => (AgendaPermissoes?.IsAcessoVisualizarRecadoDoResp ?? false) && Alunos?.Count == 1;

        public ICommand SalvarCommand => _salvarCommand ?? (_salvarCommand = new Command(async () => await Salvar(false)));

        public ICommand LiberarCommand => _liberarCommand ?? (_liberarCommand = new Command(async () => await Salvar(true)));

        /// <summary>
        /// Both child view models are resolved once here, and the timeline is switched to teacher
        /// mode so it calls the teacher timeline service.
        /// </summary>
        public AgendaProfessorViewModel()
        {
            AgendaEventoViewModel = SOLRITRADependencyResolver.Container.GetService<IAgendaEventoViewModel>();
            AgendaTimelineViewModel = SOLRITRADependencyResolver.Container.GetService<IAgendaTimelineViewModel>();
            AgendaTimelineViewModel.UserIsTeacher = true;
        }

        /// <summary>
        /// async void, so nothing awaits it; every failure is caught and shown as an alert. The
        /// event list is set empty first and replaced once GetEventosAgenda returns.
        /// </summary>
        public override async void BeforeBinding()
        {
            base.BeforeBinding();
            Title = Translator["SEduCaptionAgendaProfessor"];
            // Falls back to today when no parameters were passed in.
            Data = AgendaParametersDTO?.Data ?? DateTime.Now;
            AgendaEventoViewModel.UserIsTeacher = true;
            AgendaEventoViewModel.AgendaParametersDTO = AgendaParametersDTO;
            AgendaEventoViewModel.EventosAgenda = new ObservableCollection<AgendaEventoItem>();

            IsRunning = true;
            try
            {
                var eventos = await AgendaEventoViewModel.GetEventosAgenda();
                AgendaEventoViewModel.EventosAgenda = new ObservableCollection<AgendaEventoItem>(eventos);

                // Notifies bindings, then evaluates the same rule to decide whether to load the
                // single student's messages.
                RaisePropertyChanged(nameof(RecadosIsVisible));
                if (RecadosIsVisible)
                {
                    AgendaTimelineViewModel.RAFiltroProfessor = Alunos[0].RA;
                    var recados = await AgendaTimelineViewModel.GetRespostasAgenda(AgendaParametersDTO);
                    // Displays the loaded messages, then marks those received from the family as
                    // read on the server.
                    AgendaTimelineViewModel.IsEmptyAgenda = recados.EventosAgenda.Count == 0;
                    AgendaTimelineViewModel.AgendaItem = recados;
                    await AgendaTimelineViewModel.SalvarEventosComoLido(AgendaParametersDTO, recados.EventosAgenda);
                }
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
            finally
            {
                IsRunning = false;
            }
        }

        /// <summary>
        /// Salva as respostas dos eventos marcados para todos os alunos escolhidos; liberar torna visível para as famílias.
        /// </summary>
        private async Task Salvar(bool liberar)
        {
            var eventos = AgendaEventoViewModel.EventosAgenda?.Where(e => e.IsChecked && e.AcoesEventoAgenda != null && e.AcoesEventoAgenda.Count > 0).ToList();
            if (eventos == null || eventos.Count == 0)
            {
                SOLRITRADialogUtils.ShowAlert(Translator["SEduValidNenhumEventoSelecionadoAgenda"]);
                return;
            }

            try
            {
                using (SOLRITRADialogUtils.ShowLoading(Translator["SEduCarregando"]))
                {
                    if (!AgendaEventoViewModel.CampoObrigatorioValido(eventos, Translator["SEduEventoAgenda"].ToLower()))
                        return;

                    // The converter builds one answer for all chosen students; the flag tells it
                    // whether there is more than one.
                    var resposta = AgendaEventoViewModel.GetRespostaAgendaDTOConverter(eventos, Alunos.Count > 1, Alunos);
                    // With liberar, every action gets Released "S"; otherwise the converter's
                    // value stays. With more than one student, each Code is set to 0 instead of
                    // any one student's answer code.
                    foreach (var acao in resposta.Events.SelectMany(e => e.Actions))
                    {
                        if (liberar)
                            acao.Released = "S";
                        if (Alunos.Count > 1)
                            acao.Code = 0;
                    }

                    var retorno = await AgendaService.SalvarEventos(AgendaParametersDTO, resposta, true);
                    if (retorno?.Events == null)
                        return;
                }

                // Reached only after a save that returned Events, so the form is cleared only on
                // success.
                AgendaEventoViewModel.LimparRespostaAluno();
                SOLRITRADialogUtils.ShowAlert(Translator[liberar ? "SEduEventosLiberadosAgenda" : "SEduEventosSalvosAgenda"]);
            }
            catch (Exception ex)
            {
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }
    }
}

/*
 * Builds the teacher's recipient picker for personal messages as one flat list. Class/subject
 * rows, their students and each student's guardians sit in display order, with children inserted
 * right below their parent. BeforeBinding resets the "send to" switches and calls
 * CarregaListaOnline, which makes sure the users SQLite file exists, downloading and unzipping it
 * through a task shared on App if needed, and then lists the class/subject rows. Students and
 * guardians are read from local tables only when a row is expanded or checked. Checks cascade from
 * class to students to guardians, and EnviarMensagemCommand gathers the checked users without
 * duplicates.
 */
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// Filtro de destinatários do professor (mensagens pessoais): árvore turma/disciplina → alunos → responsáveis,
    /// lida do banco SQLite de usuários baixado em Mensagens/TurmaDisciplinaSQLite, e os filtros
    /// "Enviar para" (aluno, pai, mãe, responsável acadêmico, responsável financeiro).
    /// </summary>
    public class MsgPessoalFiltroUsuarioViewModel : MsgPessoalBaseViewModel, IMsgPessoalFiltroUsuarioViewModel
    {
        #region Variáveis

        /// <summary>
        /// True while the initial load in BeforeBinding runs; it is reset in that method's finally
        /// block, so the indicator clears even when loading fails.
        /// </summary>
        private bool _isLoadingMsgPessoalFiltroUsuario;
        private bool _loadMoreExecuting;
        private ObservableCollection<IMsgPessoalFiltroUsuarioItem> _lstItens;

        /// <summary>
        /// Visibility flags decide which "send to" switches the page offers. Each Checked…Command
        /// ignores taps while its switch is hidden, and the pai and mãe commands share the
        /// IsVisibleCheckedPais flag.
        /// </summary>
        private bool _isVisibleCheckedAluno;
        private bool _isVisibleCheckedPais;
        private bool _isVisibleCheckedRespAcad;
        private bool _isVisibleCheckedRespFin;

        /// <summary>
        /// Current "send to" choices. The aluno flag decides whether checked students become
        /// recipients; the four guardian flags decide, through ResponsavelNoFiltro, which guardians
        /// get checked when their student is checked.
        /// </summary>
        private bool _isCheckedAluno;
        private bool _isCheckedPai;
        private bool _isCheckedMae;
        private bool _isCheckedRespAcademico;
        private bool _isCheckedRespFinanceiro;

        /// <summary>
        /// Each command is created on first access and cached in its field, so every binding gets
        /// the same instance.
        /// </summary>
        private ICommand _enviarMensagemCommand;
        private ICommand _checkedAlunoCommand;
        private ICommand _checkedPaiCommand;
        private ICommand _checkedMaeCommand;
        private ICommand _checkedRespAcademicoCommand;
        private ICommand _checkedRespFinanceiroCommand;

        #endregion

        #region Construtores

        public MsgPessoalFiltroUsuarioViewModel() : base()
        {
            PermiteComunicadoMesmoAssunto = false;
            // Starting with an empty collection lets CarregaListaOnline and the loaders call
            // Clear, IndexOf and Insert without null checks.
            LstItens = new ObservableCollection<IMsgPessoalFiltroUsuarioItem>();
        }

        #endregion

        #region Propriedades

        public override Type VMType => typeof(IMsgPessoalFiltroUsuarioViewModel);

        /// <summary>
        /// Resolved from the container on every read rather than stored.
        /// </summary>
        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        /// <summary>
        /// Flat display list mixing class/subject, student and guardian rows; the parent-child
        /// order is kept only by inserting children at the index right after their parent.
        /// </summary>
        public ObservableCollection<IMsgPessoalFiltroUsuarioItem> LstItens
        {
            get => _lstItens;
            set { _lstItens = value; RaisePropertyChanged(nameof(LstItens)); }
        }

        public bool IsLoadingMsgPessoalFiltroUsuario
        {
            get => _isLoadingMsgPessoalFiltroUsuario;
            set { _isLoadingMsgPessoalFiltroUsuario = value; RaisePropertyChanged(nameof(IsLoadingMsgPessoalFiltroUsuario)); }
        }

        public bool LoadMoreExecuting
        {
            get => _loadMoreExecuting;
            set { _loadMoreExecuting = value; RaisePropertyChanged(nameof(LoadMoreExecuting)); }
        }

        /// <summary>Assunto do comunicado de origem (novo comunicado com o mesmo assunto); null para um comunicado novo.</summary>
        public string AssuntoComunicadoEnviado { get; set; }

        public bool IsVisibleCheckedAluno
        {
            get => _isVisibleCheckedAluno;
            set { _isVisibleCheckedAluno = value; RaisePropertyChanged(nameof(IsVisibleCheckedAluno)); }
        }

        public bool IsVisibleCheckedPais
        {
            get => _isVisibleCheckedPais;
            set { _isVisibleCheckedPais = value; RaisePropertyChanged(nameof(IsVisibleCheckedPais)); }
        }

        public bool IsVisibleCheckedRespAcad
        {
            get => _isVisibleCheckedRespAcad;
            set { _isVisibleCheckedRespAcad = value; RaisePropertyChanged(nameof(IsVisibleCheckedRespAcad)); }
        }

        public bool IsVisibleCheckedRespFin
        {
            get => _isVisibleCheckedRespFin;
            set { _isVisibleCheckedRespFin = value; RaisePropertyChanged(nameof(IsVisibleCheckedRespFin)); }
        }

        public bool IsCheckedAluno
        {
            get => _isCheckedAluno;
            set { _isCheckedAluno = value; RaisePropertyChanged(nameof(IsCheckedAluno)); }
        }

        public bool IsCheckedPai
        {
            get => _isCheckedPai;
            set { _isCheckedPai = value; RaisePropertyChanged(nameof(IsCheckedPai)); }
        }

        public bool IsCheckedMae
        {
            get => _isCheckedMae;
            set { _isCheckedMae = value; RaisePropertyChanged(nameof(IsCheckedMae)); }
        }

        public bool IsCheckedRespAcademico
        {
            get => _isCheckedRespAcademico;
            set { _isCheckedRespAcademico = value; RaisePropertyChanged(nameof(IsCheckedRespAcademico)); }
        }

        public bool IsCheckedRespFinanceiro
        {
            get => _isCheckedRespFinanceiro;
            set { _isCheckedRespFinanceiro = value; RaisePropertyChanged(nameof(IsCheckedRespFinanceiro)); }
        }

        #endregion

        #region Comandos

        /// <summary>
        /// Reads the checked rows at tap time, so checks changed after loading are included.
        /// AssuntoComunicadoEnviado is passed along as is, null for a brand-new message.
        /// </summary>
        public ICommand EnviarMensagemCommand =>
            _enviarMensagemCommand ?? (_enviarMensagemCommand = new Command(async () =>
            {
                var destinatarios = GetUsuarioChecked();
                await NavigateToMsgPessoalConversaPage(destinatarios, AssuntoComunicadoEnviado);
            }));

        public ICommand CheckedAlunoCommand =>
            _checkedAlunoCommand ?? (_checkedAlunoCommand = new Command(() =>
            {
                // While the switch is hidden the tap does nothing, and the state stays as
                // BeforeBinding set it.
                if (!IsVisibleCheckedAluno)
                    return;
                IsCheckedAluno = !IsCheckedAluno;
            }));

        public ICommand CheckedPaiCommand =>
            _checkedPaiCommand ?? (_checkedPaiCommand = new Command(() =>
            {
                // After toggling, the guardian checks under every checked student are recomputed
                // so the tree matches the new filter; unchecked students are left alone.
                if (!IsVisibleCheckedPais)
                    return;
                IsCheckedPai = !IsCheckedPai;
                AtualizaResponsaveisMarcados();
            }));

        public ICommand CheckedMaeCommand =>
            _checkedMaeCommand ?? (_checkedMaeCommand = new Command(() =>
            {
                if (!IsVisibleCheckedPais)
                    return;
                IsCheckedMae = !IsCheckedMae;
                AtualizaResponsaveisMarcados();
            }));

        public ICommand CheckedRespAcademicoCommand =>
            _checkedRespAcademicoCommand ?? (_checkedRespAcademicoCommand = new Command(() =>
            {
                // Same pattern as the pai switch: toggle only when visible, then re-filter the
                // guardians of checked students.
                if (!IsVisibleCheckedRespAcad)
                    return;
                IsCheckedRespAcademico = !IsCheckedRespAcademico;
                AtualizaResponsaveisMarcados();
            }));

        public ICommand CheckedRespFinanceiroCommand =>
            _checkedRespFinanceiroCommand ?? (_checkedRespFinanceiroCommand = new Command(() =>
            {
                if (!IsVisibleCheckedRespFin)
                    return;
                IsCheckedRespFinanceiro = !IsCheckedRespFinanceiro;
                AtualizaResponsaveisMarcados();
            }));

        #endregion

        #region Eventos

        /// <summary>
        /// Runs each time the page is bound. Because it is async void, a failure from
        /// CarregaListaOnline can only be surfaced here, so it is caught and shown as an alert.
        /// </summary>
        public override async void BeforeBinding()
        {
            base.BeforeBinding();

            // A view model é única (Single): cada abertura da página recomeça o filtro.
            IsCheckedAluno = IsVisibleCheckedAluno;
            // All guardian filters start off, so no guardian is checked until a filter is switched
            // on. The student filter starts on only when its switch is visible.
            IsCheckedPai = false;
            IsCheckedMae = false;
            IsCheckedRespAcademico = false;
            IsCheckedRespFinanceiro = false;

            IsLoadingMsgPessoalFiltroUsuario = true;
            try
            {
                await CarregaListaOnline();
            }
            catch (Exception ex)
            {
                // The exception text itself is what the user sees.
                await PageContext.DisplayAlert(Translator["SEduCaptionMensagensPessoais"], ex.Message, Translator["SEduCaptionOk"]);
            }
            finally
            {
                IsLoadingMsgPessoalFiltroUsuario = false;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Baixa o banco SQLite (zip em base64) dos usuários, turmas e responsáveis do usuário logado.
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<TurmaDisciplinaSQLiteDTO>>> GetTurmaDisciplinaSQLite()
        {
            // With no logged user no request is sent; a failed result with StatusCode Unauthorized
            // and the generic unavailable message is returned instead.
            var usuario = GetUsuario();
            if (usuario == null)
            {
                return new SOLRITRAWebServiceReturn<EduApiReturnType<TurmaDisciplinaSQLiteDTO>>
                {
                    Success = false,
                    Message = Translator["SEduMessageServicoIndisponivel"],
                    StatusCode = HttpStatusCode.Unauthorized
                };
            }

            // The user code is URL-encoded because it travels in the query string.
            var retorno = await GetMsgPessoal<TurmaDisciplinaSQLiteDTO>(usuario, "Mensagens/TurmaDisciplinaSQLite", $"codUsuario={WebUtility.UrlEncode(usuario.CodUsuario)}");

            // A successful call with no items is turned into a failure. BaixaSQLiteUsuarios relies
            // on this: whenever Success is true it reads items[0].
            if (retorno.Success && (retorno.Content?.items == null || retorno.Content.items.Count == 0))
            {
                retorno.Success = false;
                retorno.Message = Translator["SEduMessageServicoIndisponivel"];
            }

            return retorno;
        }

        /// <summary>
        /// Carrega (uma vez) os filhos do item: os alunos da turma/disciplina ou os responsáveis do aluno.
        /// </summary>
        public virtual void LoadChild(IMsgPessoalFiltroUsuarioItem item)
        {
            // Only the concrete item type carries the child lists and load flags; any other
            // implementation is ignored.
            if (!(item is MsgPessoalFiltroUsuarioItem pai))
                return;

            // A student row loads its guardians; any other row is treated as a class/subject and
            // loads its students. Both paths check a completion flag first, so expanding a row
            // again inserts nothing twice.
            if (pai.Tipo == TypeItem.Aluno)
            {
                if (!pai.IsLoadChildCompletedAluno)
                    CarregaResponsaveis(pai);
                return;
            }

            if (pai.IsLoadChildCompletedTurmaDisc)
                return;

            CarregaAlunos(pai);
        }

        protected virtual async Task CarregaListaOnline()
        {
            // The list is rebuilt from scratch on every load.
            LstItens.Clear();

            var device = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>();
            var arquivo = Path.Combine(device.GetSQLitePath(), DalberioConstants.LocalUsersDataBaseName);

            // The download runs only when the users database file is missing; an existing file is
            // used as is, whatever its age.
            if (!File.Exists(arquivo))
            {
                // The task is kept on App so a download already in progress is awaited instead of
                // being started again. A finished task, whether it succeeded or failed, is
                // replaced by a new attempt.
                var tarefa = App.TaskDownloadSQLiteUsers;
                if (tarefa == null || tarefa.IsCompleted)
                {
                    tarefa = App.TaskDownloadSQLiteUsers = Task.Run(async () => await BaixaSQLiteUsuarios(arquivo));
                }

                try
                {
                    // Exceptions are swallowed here because the outcome is judged below by the
                    // task status and by whether the file now exists.
                    await tarefa;
                }
                catch (Exception)
                {
                    // o estado da tarefa é tratado abaixo
                }

                // A faulted or cancelled task, or a missing file, ends the load with the generic
                // unavailable message and an empty list.
                if (tarefa.Status != TaskStatus.RanToCompletion || !File.Exists(arquivo))
                {
                    await PageContext.DisplayAlert(Translator["SEduCaptionMensagensPessoais"], Translator["SEduMessageServicoIndisponivel"], Translator["SEduCaptionOk"]);
                    return;
                }
            }

            // Only the top-level class/subject rows are listed here; students and guardians are
            // added later through LoadChild or a check.
            CarregaTurmasDisciplinas();
        }

        /// <summary>Baixa e grava o banco de usuários quando a página abre antes do download do aplicativo.</summary>
        private async Task BaixaSQLiteUsuarios(string arquivo)
        {
            var response = await GetTurmaDisciplinaSQLite();
            if (!response.Success)
                throw new Exception(response.Message);

            // items[0] exists at this point because GetTurmaDisciplinaSQLite turns an empty item
            // list into a failure, which throws above.
            var zip = response.Content.items[0].File;
            if (zip == null)
                throw new Exception(Translator["SEduMessageServicoIndisponivel"]);

            byte[] conteudo;
            using (var entrada = new MemoryStream(zip))
            using (var pacote = new System.IO.Compression.ZipArchive(entrada, System.IO.Compression.ZipArchiveMode.Read))
            using (var saida = new MemoryStream())
            {
                // Only the first entry of the archive is taken as the database; an empty archive
                // throws.
                var banco = pacote.Entries.FirstOrDefault();
                if (banco == null)
                    throw new Exception(Translator["SEduMessageServicoIndisponivel"]);
                using (var stream = banco.Open())
                    stream.CopyTo(saida);
                conteudo = saida.ToArray();
            }

            // The unzipped bytes go to a temporary name first and are then moved into place, so
            // the database name only ever points at a fully written file. Any old file is deleted
            // before the move because File.Move does not overwrite.
            var temporario = arquivo + "_temp";
            File.WriteAllBytes(temporario, conteudo);
            if (File.Exists(arquivo))
                File.Delete(arquivo);
            File.Move(temporario, arquivo);

            // Records today as the date of the last database sync.
            SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().LastSQLiteSyncDate = DateTime.Today;
        }

        private void CarregaTurmasDisciplinas()
        {
            var turmaDiscDA = SOLRITRADependencyResolver.Container.GetService<IMsgTurmaDiscDataAccess>();
            // Reads every row of the table; a null result is treated as an empty list.
            var turmas = turmaDiscDA.Get(x => true) ?? new List<MsgTurmaDisciplina>();

            var primeiro = true;
            // Rows are sorted by class code, then subject name; the primeiro flag gives
            // IsFirstItem true to the first row only.
            foreach (var turma in turmas.OrderBy(x => x.CodTurma).ThenBy(x => x.Disciplina))
            {
                var item = new MsgPessoalFiltroUsuarioTurmaDiscItem
                {
                    CodColigada = turma.CodColigada,
                    IdTurmaDisc = turma.IdTurmaDisc,
                    CodPerlet = turma.CodPerlet,
                    CodTurma = turma.CodTurma,
                    CodDisc = turma.CodDisc,
                    Disciplina = turma.Disciplina,
                    IsFirstItem = primeiro
                };
                primeiro = false;

                // Both commands capture this row. Checking flips it and cascades through
                // MarcaTurmaDisc; selecting only toggles the collapsed state and does not load
                // students.
                item.CheckedCommandTurmaDisc = new Command(() => MarcaTurmaDisc(item, !item.IsCheckedTurmaDisc));
                item.SelectedCommandTurmaDisc = new Command(() => item.IsCollapsedTurmaDisc = !item.IsCollapsedTurmaDisc);

                LstItens.Add(item);
            }
        }

        private void CarregaAlunos(MsgPessoalFiltroUsuarioItem turma)
        {
            var turmaAlunoDA = SOLRITRADependencyResolver.Container.GetService<IMsgTurmaAlunoDataAccess>();
            var usuarioDA = SOLRITRADependencyResolver.Container.GetService<IMsgUsuarioDataAccess>();

            // Enrolments for this class/subject and company are reduced to distinct RAs, so a
            // student enrolled twice appears once.
            var ras = (turmaAlunoDA.Get(x => x.IdTurmaDisc == turma.IdTurmaDisc && x.CodColigada == turma.CodColigada) ?? new List<MsgTurmaAluno>())
                .Select(x => x.RA)
                .Distinct()
                .ToList();

            var alunos = new List<MsgPessoalFiltroUsuarioItem>();
            foreach (var ra in ras)
            {
                var codColigada = turma.CodColigada;
                // When no user matches, the row still appears, with the RA as its name and the
                // default image. CodUsuarioAluno stays null, though, and GetUsuarioChecked skips
                // rows with an empty code.
                var usuario = usuarioDA.Get(x => x.RA == ra && x.CodColigada == codColigada)?.FirstOrDefault();

                // A new student row takes the class row's current checked state.
                var aluno = new MsgPessoalFiltroUsuarioAlunoItem
                {
                    ParentItem = turma,
                    CodColigada = turma.CodColigada,
                    IdTurmaDisc = turma.IdTurmaDisc,
                    RA = ra,
                    CodUsuarioAluno = usuario?.CodUsuario,
                    NomeAluno = usuario?.Nome ?? ra,
                    ImagemAluno = usuario?.Imagem ?? ImgUserNotImage,
                    IsCheckedAluno = turma.IsCheckedTurmaDisc
                };
                aluno.CheckedCommandAluno = new Command(() => MarcaAluno(aluno, !aluno.IsCheckedAluno));
                // Selecting a student loads its guardians if they are not loaded yet, then flips
                // its collapsed state.
                aluno.SelectedCommandAluno = new Command(() =>
                {
                    LoadChild(aluno);
                    aluno.IsCollapsedAluno = !aluno.IsCollapsedAluno;
                });

                alunos.Add(aluno);
            }

            // Students, sorted by name, go right below the class row, each followed at once by its
            // guardians. Example: class at index 3, students B and A, with A having two guardians:
            // A goes to 4, A's guardians to 5 and 6, and B to 7.
            var posicao = LstItens.IndexOf(turma) + 1;
            foreach (var aluno in alunos.OrderBy(x => x.NomeAluno))
            {
                turma.Filhos.Add(aluno);
                LstItens.Insert(posicao++, aluno);

                // os responsáveis entram logo abaixo do aluno (visíveis ao expandir o aluno)
                posicao = CarregaResponsaveis(aluno, posicao);
            }

            // Set only after every row is inserted; LoadChild and MarcaTurmaDisc read this flag to
            // avoid inserting the students a second time.
            turma.IsLoadChildCompletedTurmaDisc = true;
        }

        /// <summary>
        /// Returns the index just past the last inserted guardian so CarregaAlunos can keep
        /// inserting there. If the student's guardians are already loaded, the given position comes
        /// back unchanged.
        /// </summary>
        private int CarregaResponsaveis(MsgPessoalFiltroUsuarioItem aluno, int posicao = -1)
        {
            if (aluno.IsLoadChildCompletedAluno)
                return posicao;

            var responsaveisDA = SOLRITRADependencyResolver.Container.GetService<IMsgResponsaveisAlunosDataAccess>();
            var usuarioDA = SOLRITRADependencyResolver.Container.GetService<IMsgUsuarioDataAccess>();

            // The default of -1 is used by LoadChild and MarcaAluno: insert right after the
            // student's current row.
            if (posicao < 0)
                posicao = LstItens.IndexOf(aluno) + 1;

            var ra = aluno.RA;
            var codColigada = aluno.CodColigada;
            var responsaveis = responsaveisDA.Get(x => x.RA == ra && x.CodColigada == codColigada) ?? new List<MsgResponsaveisAlunos>();

            // Keeps one row per guardian code. When the same person has several relationship
            // records, only the first record's type is kept.
            foreach (var resp in responsaveis.GroupBy(x => x.CodUsuarioResponsavel).Select(g => g.First()))
            {
                var codResp = resp.CodUsuarioResponsavel;
                var usuario = usuarioDA.Get(x => x.CodUsuario == codResp)?.FirstOrDefault();

                var item = new MsgPessoalFiltroUsuarioResponsavelItem
                {
                    ParentItem = aluno,
                    CodColigada = aluno.CodColigada,
                    IdTurmaDisc = aluno.IdTurmaDisc,
                    RA = aluno.RA,
                    CodUsuarioResponsavel = codResp,
                    NomeResponsavel = usuario?.Nome ?? codResp,
                    ImagemResponsavel = usuario?.Imagem ?? ImgUserNotImage,
                    TipoRelacionamentoResponsavel = resp.TipoResponsavel
                };
                // A guardian starts checked only when its student is checked and its relationship
                // type passes the current filters.
                item.IsCheckedResponsavel = aluno.IsCheckedAluno && ResponsavelNoFiltro(item);
                // Checking a guardian row toggles only that row; the student and the filters are
                // not touched.
                item.CheckedCommandResponsavel = new Command(() => item.IsCheckedResponsavel = !item.IsCheckedResponsavel);

                aluno.Filhos.Add(item);
                LstItens.Insert(posicao++, item);
            }

            aluno.IsLoadChildCompletedAluno = true;
            return posicao;
        }

        /// <summary>
        /// Sets the class row and cascades to all of its students. The students are loaded first so
        /// the cascade also reaches rows not yet shown.
        /// </summary>
        private void MarcaTurmaDisc(MsgPessoalFiltroUsuarioItem turma, bool marcado)
        {
            turma.IsCheckedTurmaDisc = marcado;

            if (!turma.IsLoadChildCompletedTurmaDisc)
                CarregaAlunos(turma);

            foreach (var aluno in turma.Filhos)
                MarcaAluno(aluno, marcado);
        }

        /// <summary>
        /// Sets the student row and recomputes its guardians. Unchecking clears them all; checking
        /// selects only the guardians whose type passes ResponsavelNoFiltro.
        /// </summary>
        private void MarcaAluno(MsgPessoalFiltroUsuarioItem aluno, bool marcado)
        {
            aluno.IsCheckedAluno = marcado;

            if (!aluno.IsLoadChildCompletedAluno)
                CarregaResponsaveis(aluno);

            foreach (var resp in aluno.Filhos)
                resp.IsCheckedResponsavel = marcado && ResponsavelNoFiltro(resp);
        }

        /// <summary>Ao mudar um filtro de responsável, remarca os responsáveis dos alunos marcados.</summary>
        private void AtualizaResponsaveisMarcados()
        {
            // Only checked students are visited. Guardian choices made by hand under those
            // students are overwritten by the filter result, while guardians of unchecked students
            // keep their state.
            foreach (var aluno in LstItens.OfType<MsgPessoalFiltroUsuarioItem>().Where(x => x.Tipo == TypeItem.Aluno && x.IsCheckedAluno))
            {
                foreach (var resp in aluno.Filhos)
                    resp.IsCheckedResponsavel = ResponsavelNoFiltro(resp);
            }
        }

        /// <summary>O tipo do responsável (Pai, Mãe, Acadêmico, Financeiro) está marcado em "Enviar para"?</summary>
        protected virtual bool ResponsavelNoFiltro(IMsgPessoalFiltroUsuarioItem responsavel)
        {
            // A null type is read as empty and the text is compared in upper case. The checks run
            // in order, so a type starting with PAI is matched first, and a type containing both
            // FINAN and ACAD counts as financial. Example: "Mãe" becomes "MÃE" and follows
            // IsCheckedMae. Unmatched types are never selected by the filters.
            var tipo = (responsavel.TipoRelacionamentoResponsavel ?? string.Empty).ToUpperInvariant();

            if (tipo.StartsWith("PAI"))
                return IsCheckedPai;
            if (tipo.StartsWith("MÃE") || tipo.StartsWith("MAE"))
                return IsCheckedMae;
            if (tipo.Contains("FINAN"))
                return IsCheckedRespFinanceiro;
            if (tipo.Contains("ACAD"))
                return IsCheckedRespAcademico;

            return false;
        }

        /// <summary>
        /// Destinatários: alunos marcados (se "Aluno" está em "Enviar para") e responsáveis marcados, sem repetição.
        /// </summary>
        protected virtual List<IMsgPessoalDestinatarioItem> GetUsuarioChecked()
        {
            var destinatarios = new List<IMsgPessoalDestinatarioItem>();

            // Local helper that skips empty user codes and codes already added. A person who is
            // both a student and a guardian, or the guardian of two students, is therefore sent
            // once, with the first role met.
            void Adiciona(string codUsuario, string nome, byte[] imagem, TypeItem tipo, string relacionamento)
            {
                if (string.IsNullOrEmpty(codUsuario) || destinatarios.Any(x => x.CodUsuario == codUsuario))
                    return;

                destinatarios.Add(new MsgPessoalDestinatarioItem
                {
                    CodUsuario = codUsuario,
                    Nome = nome,
                    Imagem = imagem,
                    Tipo = tipo,
                    TipoRelacionamentoResponsavel = relacionamento
                });
            }

            // Walks the list in display order, so the first appearance of a user decides the role
            // and name stored.
            foreach (var item in LstItens.OfType<MsgPessoalFiltroUsuarioItem>())
            {
                // A checked student counts only when the Aluno filter is both on and visible.
                // Checked guardians count without re-checking the filters, because those filters
                // already set their checks.
                if (item.Tipo == TypeItem.Aluno && item.IsCheckedAluno && IsCheckedAluno && IsVisibleCheckedAluno)
                    Adiciona(item.CodUsuarioAluno, item.NomeAluno, item.ImagemAluno, TypeItem.Aluno, null);
                else if (item.Tipo == TypeItem.Responsavel && item.IsCheckedResponsavel)
                    Adiciona(item.CodUsuarioResponsavel, item.NomeResponsavel, item.ImagemResponsavel, TypeItem.Responsavel, item.TipoRelacionamentoResponsavel);
            }

            return destinatarios;
        }

        #endregion
    }
}

/*
 * Lists the teachers linked to the user's students, grouped by student RA, lets the user tick
 * teachers, and opens a personal message conversation with the ticked ones. BeforeBinding clears
 * the list and makes sure the local users SQLite database is available, waiting on
 * App.TaskDownloadSQLiteUsers when the file is not there yet. Once data can be read,
 * LoadTurmasDisciplinas fetches the rows and LoadLstItens flattens them into LstItens.
 * SelectedCommand toggles items, and EnviarMensagemCommand turns the ticked teachers into
 * recipients for NavigateToMsgPessoalConversaPage.
 */
using Acr.UserDialogs;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel
{
    public class MsgPessoalFiltroProfessorViewModel : MsgPessoalBaseViewModel, IMsgPessoalFiltroProfessorViewModel
    {
        #region Variáveis

        private bool _isLoadingMsgPessoalFiltroProfessor;
        private string _MenuTextColorProp;
        private string _MenuBackGroundColorProp;
        private string _menuBackGroundColor;
        private ICommand _enviarMensagemCommand;
        private ObservableCollection<MsgPessoalFiltroProfessorItem> _lstItens;
        private ICommand _selectedCommand;

        #endregion
        #region Propriedades

        public override Type VMType
        {
            get
            {
                return typeof(IMsgPessoalFiltroProfessorViewModel);
            }
        }

        /// <summary>
        /// Resolved from the container on every access; nothing is cached here.
        /// </summary>
        public IAppTheme Theme { get { return SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme; } }

        public bool IsLoadingMsgPessoalFiltroProfessor
        {
            get
            {
                return _isLoadingMsgPessoalFiltroProfessor;
            }
            set
            {
                _isLoadingMsgPessoalFiltroProfessor = value;
                RaisePropertyChanged("IsLoadingMsgPessoalFiltroProfessor");
            }
        }

        /// <summary>
        /// Assigned in the constructor from Theme; the setter raises no PropertyChanged, so later
        /// changes do not reach existing bindings.
        /// </summary>
        public string MenuTextColorProp
        {
            get
            {
                return _MenuTextColorProp;
            }
            set
            {
                _MenuTextColorProp = value;
            }
        }

        public string MenuBackGroundColorProp
        {
            get
            {
                return _MenuBackGroundColorProp;
            }
            set
            {
                _MenuBackGroundColorProp = value;
            }
        }

        /// <summary>
        /// Computed once and cached in _menuBackGroundColor, so later theme changes are not picked
        /// up. The colors are compared case-insensitively: text "#FFFFFF" against page background
        /// "#ffffff" counts as equal and yields MenuBackGroundColor, otherwise MenuTextColor is
        /// returned. A null MenuTextColor or PageBackgroundColor throws on ToUpper.
        /// </summary>
        public string MenuBackGroundColorCheck
        {
            get
            {
                if (string.IsNullOrEmpty(_menuBackGroundColor))
                {
                    if (Theme.MenuTextColor.ToUpper() == Theme.PageBackgroundColor.ToUpper())
                    {
                        _menuBackGroundColor = Theme.MenuBackGroundColor;
                    }
                    else
                    {
                        _menuBackGroundColor = Theme.MenuTextColor;
                    }
                }

                return _menuBackGroundColor;
            }
        }

        /// <summary>
        /// Builds recipients from the checked items, keyed by teacher user code. The same teacher
        /// can appear once under each student, so ticking teacher 42 under two students still gives
        /// one recipient.
        /// </summary>
        private List<IMsgPessoalDestinatarioItem> GetUsuarioChecked()
        {
            List<IMsgPessoalDestinatarioItem> destinatarios = new List<IMsgPessoalDestinatarioItem>();
            foreach (var item in LstItens)
            {
                if (item.IsChecked)
                {
                    if (destinatarios.Find(x => x.CodUsuario == item.CodUsuarioProfessor) == null)
                    {
                        destinatarios.Add(new MsgPessoalDestinatarioItem()
                        {
                            CodUsuario = item.CodUsuarioProfessor,
                            Nome = item.NomeProfessor,
                            Imagem = item.ImagemProfessor,
                            Tipo = TypeItem.Professor
                        });
                    }
                }
            }

            return destinatarios;
        }

        public ICommand EnviarMensagemCommand
        {
            get
            {
                // Created on first access and reused. With nothing checked it still navigates,
                // passing an empty recipient list.
                return _enviarMensagemCommand ??
                    (_enviarMensagemCommand = new Command(async () =>
                    {
                        var destinatarios = GetUsuarioChecked();
                        await NavigateToMsgPessoalConversaPage(destinatarios, null);
                    }));
            }
        }

        public ObservableCollection<MsgPessoalFiltroProfessorItem> LstItens
        {
            get
            {
                return _lstItens;
            }
            set
            {
                _lstItens = value;
                RaisePropertyChanged("LstItens");
            }
        }

        public ICommand SelectedCommand
        {
            get
            {
                // Parameters that are not a MsgPessoalFiltroProfessorItem are ignored; a matching
                // item simply flips IsChecked.
                return _selectedCommand ??
                    (_selectedCommand = new Command<Object>((obj) =>
                    {
                        var item = obj as MsgPessoalFiltroProfessorItem;
                        if (item != null)
                            item.IsChecked = !item.IsChecked;
                    }));
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// A null list adds nothing. Rows are first reduced to distinct (Ra, NomeAluno) pairs, each
        /// becoming a key in filtroProfessor, and then each row is filed under its Ra.
        /// </summary>
        private void LoadLstItens(List<MsgTurmaDiscProfessorDTO> lstTurmaDiscProfessor)
        {
            if (lstTurmaDiscProfessor != null)
            {
                var distinctRA = lstTurmaDiscProfessor.GroupBy(x => new { x.Ra, x.NomeAluno })
                .Select(y => new MsgTurmaDiscProfessorDTO()
                {
                    Ra = y.Key.Ra,
                    NomeAluno = y.Key.NomeAluno

                }).ToList();

                Dictionary<string, List<MsgPessoalFiltroProfessorItem>> filtroProfessor = new Dictionary<string, List<MsgPessoalFiltroProfessorItem>>();
                // Student header items are shown only when more than one student appears in the
                // rows or Settings holds more than one dependent. Example: one RA and one
                // dependent give no headers, just a flat list of teachers.
                bool showAlunos = ((distinctRA.Count > 1) || (Settings.Dependentes.Count > 1));
                foreach (var item in distinctRA)
                {
                    if (showAlunos)
                    {
                        // The header item carries only RA and NomeAluno, so it has no teacher code
                        // or disciplines.
                        filtroProfessor.Add(item.Ra, new List<MsgPessoalFiltroProfessorItem>{
                            new MsgPessoalFiltroProfessorItem(){
                                RA = item.Ra,
                                NomeAluno = item.NomeAluno,
                            }
                        });
                    }
                    else
                    {
                        filtroProfessor.Add(item.Ra, new List<MsgPessoalFiltroProfessorItem>());
                    }
                }

                foreach (var item in lstTurmaDiscProfessor)
                {
                    // Every row's Ra was added as a key above, so the lookup finds a list.
                    var lstProfRA = filtroProfessor[item.Ra];
                    if (lstProfRA != null)
                    {
                        // Teachers are matched only inside the current student's list, so a
                        // teacher shared by two students yields one item per student.
                        var prof = lstProfRA.Find(x => x.CodUsuarioProfessor == item.CodUsuarioProfessor);
                        if (prof == null)
                        {
                            prof = new MsgPessoalFiltroProfessorItem()
                            {
                                CodUsuarioProfessor = item.CodUsuarioProfessor,
                                NomeProfessor = item.NomeProfessor,
                                ImagemProfessor = item.ImagemProfessor,
                                Disciplinas = new List<MsgPessoalFiltroDisciplinaItem>()
                            };

                            lstProfRA.Add(prof);
                        }

                        // Disciplines are kept unique per teacher by the CodColigada plus
                        // IdTurmaDisc pair; a repeated row adds nothing new.
                        MsgPessoalFiltroDisciplinaItem discCoord = prof.Disciplinas.Find(x => x.CodColigada == item.CodColigada && x.IdTurmaDisc == item.IdTurmaDisc);
                        if (discCoord == null)
                        {
                            discCoord = new MsgPessoalFiltroDisciplinaItem()
                            {
                                CodColigada = item.CodColigada,
                                IdTurmaDisc = item.IdTurmaDisc,
                                CodDisc = item.CodDisc,
                                Disciplina = item.Disciplina,
                                CodPerlet = item.CodPerlet,
                                CodTurma = item.CodTurma,
                                EmCurso = item.EmCurso,
                            };
                            prof.Disciplinas.Add(discCoord);
                        }
                    }
                }

                // Appends each student's list in turn, so a header, when present, comes before
                // that student's teachers; each Add raises its own collection change.
                foreach (var grouped in filtroProfessor)
                {
                    foreach (var item in grouped.Value)
                    {
                        LstItens.Add(item);
                    }
                }
            }
        }


        #endregion

        #region Eventos

        /// <summary>
        /// The base runs first. The loading flag is raised before CarregaListaOnline(true) and
        /// lowered after it returns, including the paths that end with an alert.
        /// </summary>
        public override async void BeforeBinding()
        {
            base.BeforeBinding();
            IsLoadingMsgPessoalFiltroProfessor = true;
            await CarregaListaOnline(true);
            IsLoadingMsgPessoalFiltroProfessor = false;
        }

        public MsgPessoalFiltroProfessorViewModel()
            : base()
        {
            // LstItens is created here, so InitLista and LoadLstItens can clear and add to it
            // without a null check.
            MenuTextColorProp = Theme.MenuTextColor;
            MenuBackGroundColorProp = Theme.MenuBackGroundColor;
            PermiteComunicadoMesmoAssunto = false;
            LstItens = new ObservableCollection<MsgPessoalFiltroProfessorItem>();
        }

        #endregion

        #region Métodos

        private void InitLista()
        {
            LstItens.Clear();
        }
        /// <summary>
        /// Passing true clears LstItens first. The local users database file decides the path: if
        /// present, data loads at once; if absent, the outcome depends on
        /// App.TaskDownloadSQLiteUsers. When that task is null, nothing loads and no alert is
        /// shown, so the list stays empty.
        /// </summary>
        protected virtual async Task CarregaListaOnline(bool inicializaLista = false)
        {
            var solriTraDevice = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>();
            if (inicializaLista)
                InitLista();
            if (File.Exists(Path.Combine(solriTraDevice.GetSQLitePath(), DalberioConstants.LocalUsersDataBaseName)))
            {
                LoadTurmasDisciplinas();
            }
            else
            {
                if (App.TaskDownloadSQLiteUsers != null)
                {
                    // A download that already finished is trusted even though the file check above
                    // failed.
                    if (App.TaskDownloadSQLiteUsers.Status == TaskStatus.RanToCompletion)
                    {
                        LoadTurmasDisciplinas();
                    }
                    else if (App.TaskDownloadSQLiteUsers.Status == TaskStatus.Faulted)
                    {
                        // A failed download ends the load with a "service unavailable" alert and
                        // an empty list.
                        await PageContext.DisplayAlert(Translator["SEduCaptionMensagensPessoais"], Translator["SEduMessageServicoIndisponivel"], Translator["SEduCaptionOk"]);
                        return;
                    }
                    else
                    {
                        // Still running or not yet started: awaiting through Task.WhenAll rethrows
                        // a failure, which is swallowed here because the status check below
                        // decides what happens next.
                        try
                        {
                            await Task.WhenAll(App.TaskDownloadSQLiteUsers);
                        }
                        catch (Exception)
                        {
                        }
                        // Only a successful completion loads data; a faulted or canceled task
                        // falls through to the alert.
                        if (App.TaskDownloadSQLiteUsers.Status == TaskStatus.RanToCompletion && App.TaskDownloadSQLiteUsers.IsCompleted)
                        {
                            LoadTurmasDisciplinas();
                        }
                        else
                        {
                            await PageContext.DisplayAlert(Translator["SEduCaptionMensagensPessoais"], Translator["SEduMessageServicoIndisponivel"], Translator["SEduCaptionOk"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the class, discipline and teacher rows synchronously through the data access
        /// service registered in the container, then hands them to LoadLstItens.
        /// </summary>
        private void LoadTurmasDisciplinas()
        {
            var msgTurmaDiscProfessorDA = SOLRITRADependencyResolver.Container.GetService<IMsgTurmaDiscProfessorDataAccess>();
            var lstTurmaDiscProfessor = msgTurmaDiscProfessorDA.GetTurmaDiscProfessor();
            LoadLstItens(lstTurmaDiscProfessor);
        }

        #endregion
    }
}

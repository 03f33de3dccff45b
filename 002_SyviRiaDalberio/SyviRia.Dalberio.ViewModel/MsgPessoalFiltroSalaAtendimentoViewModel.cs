/*
 * Loads the service rooms a logged-in user can message and opens a conversation with the room the
 * user picks. Each time the page appears, OnAppearingAsync resets both lists, stores the result of
 * UsuarioEhResponsavel in UsuarioResponsavel and calls GetSalaAtendimento. That method builds one
 * request parameter per context, asks AtendimentoService for the rooms of each, and converts the
 * returned DTOs into items. For guardians, the rooms of all dependents are grouped by coligada,
 * filial and course type, so each group lists its students and its distinct rooms; for a student
 * user the rooms form one flat list. Choosing a room marks it as selected, pops this page and
 * pushes the conversation page, built from the logged-in user and that room.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SyviRia.Dalberio.ViewModel
{
    public class MsgPessoalFiltroSalaAtendimentoViewModel : MsgPessoalBaseViewModel, IMsgPessoalFiltroSalaAtendimentoViewModel
    {
        /// <summary>
        /// Grouped list used when UsuarioResponsavel is true; each entry pairs the students with
        /// the rooms that share one coligada, filial and course-type key.
        /// </summary>
        private ObservableCollection<MsgPessoalFiltroSalaAtendimentoItem> _filtroSalaAtendimentoResponsavel;
        public ObservableCollection<MsgPessoalFiltroSalaAtendimentoItem> FiltroSalaAtendimentoResponsavel
        {
            get => _filtroSalaAtendimentoResponsavel;
            set
            {
                _filtroSalaAtendimentoResponsavel = value;
                RaisePropertyChanged(nameof(FiltroSalaAtendimentoResponsavel));
            }
        }

        /// <summary>
        /// Flat room list used when the user is not a guardian; it is filled only when
        /// UsuarioEhAluno() returns true and stays empty otherwise.
        /// </summary>
        private ObservableCollection<MsgPessoalSalaAtendimentoItem> _filtroSalaAtendimentoAluno;
        public ObservableCollection<MsgPessoalSalaAtendimentoItem> FiltroSalaAtendimentoAluno
        {
            get => _filtroSalaAtendimentoAluno;
            set
            {
                _filtroSalaAtendimentoAluno = value;
                RaisePropertyChanged(nameof(FiltroSalaAtendimentoAluno));
            }
        }

        /// <summary>
        /// Resolved from the container on every access rather than cached, so each color getter
        /// below reads the current settings' theme.
        /// </summary>
        public IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        private string _menuBackGroundColorProp;
        public string MenuBackGroundColorProp
        {
            get
            {
                // Computed on first read, or whenever the field is null or empty, and then cached;
                // the colors are compared case-insensitively through ToUpper. When the menu text
                // color equals the page background (e.g. "#fff" and "#FFF"), the background keeps
                // MenuBackGroundColor; otherwise the menu text color becomes the background.
                if (string.IsNullOrEmpty(_menuBackGroundColorProp))
                {
                    if (Theme.MenuTextColor.ToUpper() == Theme.PageBackgroundColor.ToUpper())
                    {
                        _menuBackGroundColorProp = Theme.MenuBackGroundColor;
                    }
                    else
                    {
                        _menuBackGroundColorProp = Theme.MenuTextColor;
                    }
                }
                return _menuBackGroundColorProp;
            }
            set
            {
                _menuBackGroundColorProp = value;
                RaisePropertyChanged(nameof(MenuBackGroundColorProp));
            }
        }

        private string _menuTextColorProp;
        public string MenuTextColorProp
        {
            get
            {
                // Mirror of MenuBackGroundColorProp: under the same comparison this property takes
                // the other theme color, so the two properties always swap as a pair. Assigning an
                // empty string makes the next read recompute it.
                if (string.IsNullOrEmpty(_menuTextColorProp))
                {
                    if (Theme.MenuTextColor.ToUpper() == Theme.PageBackgroundColor.ToUpper())
                    {
                        _menuTextColorProp = Theme.MenuTextColor;
                    }
                    else
                    {
                        _menuTextColorProp = Theme.MenuBackGroundColor;
                    }
                }
                return _menuTextColorProp;
            }
            set
            {
                _menuTextColorProp = value;
                RaisePropertyChanged(nameof(MenuTextColorProp));
            }
        }

        private ICommand _selecionarSalaAtendimentoCommand;
        public ICommand SelecionarSalaAtendimentoCommand
        {
            get
            {
                // The command is created once, on first access, and then reused.
                if (_selecionarSalaAtendimentoCommand == null)
                    _selecionarSalaAtendimentoCommand = new Command<object>(async (obj) =>
                    {
                        // A direct cast, so an argument of any other type throws
                        // InvalidCastException; a null argument passes the cast and the command
                        // does nothing.
                        var sala = (MsgPessoalSalaAtendimentoItem)obj;
                        if (sala != null)
                        {
                            // Clears Selecionado on every room in the active list, including the
                            // rooms nested inside each guardian group, before the tapped room is
                            // toggled.
                            if (UsuarioResponsavel)
                            {
                                var responsavel = FiltroSalaAtendimentoResponsavel;
                                responsavel?.ForEach(filtro => filtro.SalaAtendimento?.ForEach(atendente => atendente.Selecionado = false));
                            }
                            else
                            {
                                var responsavel = FiltroSalaAtendimentoAluno;
                                responsavel?.ForEach(atendente => atendente.Selecionado = false);
                            }
                            // Because the tapped room was just cleared by the loop above when it
                            // belongs to the list, the toggle leaves it as the only room with
                            // Selecionado true.
                            sala.Selecionado = !sala.Selecionado;

                            // This page is popped before the push, so the conversation page
                            // replaces the room filter on the navigation stack instead of sitting
                            // on top of it.
                            await PageContext.PopAsync();

                            await PageContext.PushAsync<IMsgPessoalConversaPage, IMsgPessoalConversaViewModel>((vm) =>
                            {
                                // The context codes and RA come from the logged-in user captured
                                // in the constructor; only the room identity comes from the
                                // selected item.
                                vm.ParametrosAtendimento = new MsgPessoalParametrosAtendimentoDTO
                                {
                                    CodColigada = _usuarioLogado.CodColigada,
                                    CodFilial = _usuarioLogado.CodFilial,
                                    CodTipoCurso = _usuarioLogado.NivelEnsino,
                                    UsuarioLogado = _usuarioLogado,
                                    RA = _usuarioLogado.RA,
                                    SalaAtendimento = new SalaAtendimentoDTO
                                    {
                                        Id = sala.Id,
                                        CodColigada = sala.CodColigada,
                                        CodFilial = sala.CodFilial,
                                        CodTipoCurso = sala.CodTipoCurso,
                                        CodSala = sala.CodSala,
                                        Nome = sala.Nome
                                    }
                                };

                                // The room's CodSala and Nome stand in as the conversation
                                // partner. The conversation opens with no image or subject, a
                                // hidden bottom bar, no reuse of the same subject, and an empty
                                // recipient list.
                                vm.CodUsrConversa = sala.CodSala;
                                vm.NomeUsrConversa = sala.Nome;
                                vm.ImagemUsrConversa = null;
                                vm.Assunto = null;
                                vm.AssuntoParaNovoComunicado = null;
                                vm.BottomBarVisible = false;
                                vm.PermiteComunicadoMesmoAssunto = false;
                                vm.LstDestinatarios = new ObservableCollection<IMsgPessoalDestinatarioItem>();
                            });
                        }
                    });
                return _selecionarSalaAtendimentoCommand;
            }
        }

        private bool _loadingPaginaIs;
        public bool LoadingPagina
        {
            get => _loadingPaginaIs;
            set
            {
                _loadingPaginaIs = value;
                RaisePropertyChanged(nameof(LoadingPagina));
            }
        }

        private bool _nenhumRegistroSalaAtendimento;
        public bool NenhumRegistroSalaAtendimento
        {
            get => _nenhumRegistroSalaAtendimento;
            set
            {
                _nenhumRegistroSalaAtendimento = value;
                RaisePropertyChanged(nameof(NenhumRegistroSalaAtendimento));
            }
        }

        private IMensagensPessoaisAtendimentoService _atendimentoService;
        public IMensagensPessoaisAtendimentoService AtendimentoService
        {
            get
            {
                // Resolved and initialised only once, on first access, with the UrlEducaMobile
                // parameter; if Settings or Parametros is null, InitService receives null.
                if (_atendimentoService != null)
                {
                    return _atendimentoService;
                }

                _atendimentoService = SOLRITRADependencyResolver.Container.GetService<IMensagensPessoaisAtendimentoService>();
                _atendimentoService.InitService(Settings?.Parametros?.UrlEducaMobile);

                return _atendimentoService;
            }
        }

        private bool _usuarioResponsavel;
        public bool UsuarioResponsavel
        {
            get => _usuarioResponsavel;
            set
            {
                _usuarioResponsavel = value;
                RaisePropertyChanged(nameof(UsuarioResponsavel));
            }
        }

        private SocialLoginDTO _usuarioLogado;
        /// <summary>
        /// The logged-in user is read once here, so every later request and the conversation
        /// parameters use this same snapshot.
        /// </summary>
        public MsgPessoalFiltroSalaAtendimentoViewModel()
        {
            var viewModelLogin = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
            _usuarioLogado = viewModelLogin.GetUsuarioLogadoDTO();
        }

        /// <summary>
        /// Returning true opts this view model into the OnAppearingAsync call below.
        /// </summary>
        protected override bool EnableOnAppearingAsync()
        {
            return true;
        }

        protected async override Task<bool> OnAppearingAsync()
        {
            // Every appearance starts from empty lists and cleared flags, so rooms from an earlier
            // visit are dropped before the reload.
            FiltroSalaAtendimentoAluno = new ObservableCollection<MsgPessoalSalaAtendimentoItem>();
            FiltroSalaAtendimentoResponsavel = new ObservableCollection<MsgPessoalFiltroSalaAtendimentoItem>();

            LoadingPagina = false;
            NenhumRegistroSalaAtendimento = false;

            UsuarioResponsavel = UsuarioEhResponsavel();

            // GetSalaAtendimento catches its own exceptions, so LoadingPagina is reset to false
            // even when loading fails.
            LoadingPagina = true;
            await GetSalaAtendimento();
            LoadingPagina = false;

            return true;
        }

        /// <summary>
        /// The guardian branch is checked first. A user who is neither guardian nor student loads
        /// nothing, and NenhumRegistroSalaAtendimento stays false.
        /// </summary>
        private async Task GetSalaAtendimento()
        {
            try
            {
                if (UsuarioResponsavel)
                {
                    var filtrosSalaAtendimento = await GetSalaAtendimentoResponsavel();
                    FiltroSalaAtendimentoResponsavel = new ObservableCollection<MsgPessoalFiltroSalaAtendimentoItem>(filtrosSalaAtendimento);

                    // An empty result raises NenhumRegistroSalaAtendimento and returns early,
                    // leaving the empty collection bound.
                    if (FiltroSalaAtendimentoResponsavel is null || !FiltroSalaAtendimentoResponsavel.Any())
                    {
                        NenhumRegistroSalaAtendimento = true;
                        return;
                    }
                }
                else if (UsuarioEhAluno())
                {
                    var filtrosSalaAtendimento = await GetSalaAtendimentoAluno();
                    FiltroSalaAtendimentoAluno = new ObservableCollection<MsgPessoalSalaAtendimentoItem>(filtrosSalaAtendimento);

                    if (FiltroSalaAtendimentoAluno is null || !FiltroSalaAtendimentoAluno.Any())
                    {
                        NenhumRegistroSalaAtendimento = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a service error, is shown as an alert with the exception
                // message; the lists keep whatever they held when it was thrown.
                SOLRITRADialogUtils.ShowAlert(ex.Message);
            }
        }

        /// <summary>
        /// Produces one parameter DTO per context of the given user, or an empty list for a null
        /// user. A non-null ContextosAluno wins even when empty: an empty list yields no parameters
        /// and does not fall back to the permitted contexts.
        /// </summary>
        private List<MsgPessoalParametrosAtendimentoDTO> GetParametrosSalaAtendimento(IUsuario usuario)
        {
            var msgPessoalParametrosAtendimentoDTO = new List<MsgPessoalParametrosAtendimentoDTO>();

            if (usuario is null)
            {
                return msgPessoalParametrosAtendimentoDTO;
            }

            if (usuario.ContextosAluno != null)
            {
                foreach (var contexto in usuario.ContextosAluno)
                {
                    // In the student-context branch the RA is taken from each context, so one user
                    // may query under several RAs.
                    msgPessoalParametrosAtendimentoDTO.Add(new MsgPessoalParametrosAtendimentoDTO
                    {
                        CodColigada = contexto.CodColigada,
                        CodFilial = contexto.CodFilial,
                        CodTipoCurso = contexto.CodTipoCurso.ToString(),
                        RA = contexto.RA,
                        UsuarioLogado = _usuarioLogado
                    });
                }
            }
            else
            {
                // Falls back to the logged-in user's contexts when the user has none of its own.
                // Example: a dependent with an empty ContextosPermitidos gets one DTO per context
                // of the logged-in user, each carrying the dependent's RA.
                var contextos = usuario.ContextosPermitidos != null && usuario.ContextosPermitidos.Any()
                    ? usuario.ContextosPermitidos
                    : _usuarioLogado.ContextosPermitidos;

                if (contextos != null)
                {
                    foreach (var contexto in contextos)
                    {
                        msgPessoalParametrosAtendimentoDTO.Add(new MsgPessoalParametrosAtendimentoDTO
                        {
                            CodColigada = contexto.CodColigada,
                            CodFilial = contexto.CodFilial,
                            CodTipoCurso = contexto.CodTipoCurso.ToString(),
                            RA = usuario.RA,
                            UsuarioLogado = _usuarioLogado
                        });
                    }
                }
            }

            return msgPessoalParametrosAtendimentoDTO;
        }

        private async Task<List<MsgPessoalSalaAtendimentoItem>> GetSalaAtendimentoAluno()
        {
            var salasAtendimentoItem = new List<MsgPessoalSalaAtendimentoItem>();
            // A null Settings or Usuario yields an empty parameter list, so no request is made and
            // an empty list is returned.
            var parametrosSalaAtendimento = GetParametrosSalaAtendimento(Settings?.Usuario);

            if (parametrosSalaAtendimento != null)
            {
                foreach (var param in parametrosSalaAtendimento)
                {
                    // One awaited service call per context, made one after another. Results are
                    // appended in context order, and duplicate rooms across contexts are not
                    // removed here.
                    var items = await GeSalaAtendimento(param);
                    if (items.Any())
                    {
                        salasAtendimentoItem.AddRange(items);
                    }
                }
            }
            return salasAtendimentoItem;
        }

        private async Task<List<MsgPessoalFiltroSalaAtendimentoItem>> GetSalaAtendimentoResponsavel()
        {
            var filtroSalasAtendimentoItem = new List<MsgPessoalFiltroSalaAtendimentoItem>();
            // Dependents are sorted by name, so the students inside each group below come out in
            // alphabetical order.
            var dependentes = Settings?.Dependentes?.OrderBy(a => a.NomeUsuario)?.ToList();

            if (dependentes != null && dependentes.Any() && _usuarioLogado != null)
            {
                // When the logged-in user is not also a student, their own entry is removed so
                // that only the dependents' rooms are listed.
                if (!UsuarioEhAluno())
                {
                    dependentes = dependentes.Where(a => a.CodUsuario != _usuarioLogado.CodUsuario).ToList();
                }

                // Holds one entry per dependent and context that returned rooms, each with a
                // single student and that context's rooms.
                var filtroSalasAtendimentoItemTemp = new List<MsgPessoalFiltroSalaAtendimentoItem>();

                foreach (var dependente in dependentes)
                {
                    var parametrosSalaAtendimento = GetParametrosSalaAtendimento(dependente);

                    if (parametrosSalaAtendimento != null)
                    {
                        foreach (var param in parametrosSalaAtendimento)
                        {
                            var items = await GeSalaAtendimento(param);
                            if (items.Any())
                            {
                                var filtro = new MsgPessoalFiltroSalaAtendimentoItem
                                {
                                    Alunos = new ObservableCollection<MsgUsuario>(
                                            new List<MsgUsuario>
                                            {
                                                new MsgUsuario{ RA = dependente.RA, ContextosAluno = dependente.ContextosAluno, Nome = dependente.NomeUsuario, CodUsuario = dependente.CodUsuario, CodColigada = dependente.CodColigada, ContextosPermitidos = dependente.ContextosPermitidos }
                                            }
                                        ),
                                    SalaAtendimento = new ObservableCollection<MsgPessoalSalaAtendimentoItem>(items)
                                };

                                filtroSalasAtendimentoItemTemp.Add(filtro);
                            }
                        }
                    }
                }

                // Flattens every room and groups it by coligada, filial and course type. Example:
                // if dependents A and B both have rooms under coligada 1, filial 1 and course type
                // 2, those rooms form a single group.
                var salasAtendimentosAgrupadas = filtroSalasAtendimentoItemTemp
                                                .SelectMany(itens => itens.SalaAtendimento)
                                                .GroupBy(sala => new { sala.CodColigada, sala.CodFilial, sala.CodTipoCurso });

                if (salasAtendimentosAgrupadas != null && salasAtendimentosAgrupadas.Any())
                {
                    foreach (var salaAtendimentoItemAgrupada in salasAtendimentosAgrupadas)
                    {
                        // Collects the students of every temporary entry that has a room with the
                        // group's key. A dependent with two matching entries is listed once per
                        // entry.
                        var alunos = filtroSalasAtendimentoItemTemp
                            .Where(filtro => filtro.SalaAtendimento.Any(sala => sala.CodColigada == salaAtendimentoItemAgrupada.Key.CodColigada && sala.CodFilial == salaAtendimentoItemAgrupada.Key.CodFilial && sala.CodTipoCurso == salaAtendimentoItemAgrupada.Key.CodTipoCurso))
                            .SelectMany(b => b.Alunos);

                        // Removes duplicate rooms by Id and keeps the first occurrence. Example:
                        // if A and B both receive room Id 7, the group shows it once.
                        var salas = salaAtendimentoItemAgrupada.GroupBy(sala => sala.Id)
                                                               .Select(grupo => grupo.FirstOrDefault());

                        filtroSalasAtendimentoItem.Add(new MsgPessoalFiltroSalaAtendimentoItem
                        {
                            Alunos = new ObservableCollection<MsgUsuario>(alunos),
                            SalaAtendimento = new ObservableCollection<MsgPessoalSalaAtendimentoItem>(salas)
                        });
                    }
                }
            }

            return filtroSalasAtendimentoItem;
        }

        private async Task<List<MsgPessoalSalaAtendimentoItem>> GeSalaAtendimento(MsgPessoalParametrosAtendimentoDTO parametrosAtendimentoDTO)
        {
            // A blank RA skips the service call and yields an empty list, so a context without an
            // RA contributes no rooms.
            if (string.IsNullOrWhiteSpace(parametrosAtendimentoDTO.RA))
            {
                return new List<MsgPessoalSalaAtendimentoItem>();
            }

            // The parameter DTO is passed to the service as is; any exception from the call
            // reaches the catch in GetSalaAtendimento.
            var salasAtendimentoDTO = await AtendimentoService.GetSalaAtendimento(parametrosAtendimentoDTO);
            var salasAtendimentoItem = ConverterSalaAtendimentoDTOParaItem(salasAtendimentoDTO);
            return salasAtendimentoItem;
        }

        /// <summary>
        /// Maps the service's English-named fields onto item properties, one item per entry in
        /// order. The DTO itself must be non-null; only its items list may be null, which yields an
        /// empty list.
        /// </summary>
        private List<MsgPessoalSalaAtendimentoItem> ConverterSalaAtendimentoDTOParaItem(ItensMsgPessoalSalaAtendimentoDTO salaAtendimentoDTO)
        {
            var salaAtendimentoItems = new List<MsgPessoalSalaAtendimentoItem>();
            if (salaAtendimentoDTO.items != null)
            {
                foreach (var salaAtendimento in salaAtendimentoDTO.items)
                {
                    var salaAtendimentoItem = new MsgPessoalSalaAtendimentoItem
                    {
                        Id = salaAtendimento.internalId,
                        CodColigada = salaAtendimento.companyCode,
                        CodFilial = salaAtendimento.branchCode,
                        CodTipoCurso = salaAtendimento.levelEducationCode,
                        CodSala = salaAtendimento.roomCode,
                        Nome = salaAtendimento.room,
                        Descricao = salaAtendimento.roomDescription
                    };

                    salaAtendimentoItems.Add(salaAtendimentoItem);
                }
            }

            return salaAtendimentoItems;
        }
    }
}

/*
 * Base view model for personal messaging screens. It decides from the user's role and
 * App.PermissoesMsg which sending options are available, and opens the conversation page for the
 * chosen recipients. It also wraps calls to the messages service. Each permission check starts
 * from PermiteEnviar. Each request wrapper gets the service through GetMensagensPessoaisService,
 * which initialises it with the configured URL or throws. When a reply needs re-authentication,
 * the wrapper performs an automatic login and retries once with the refreshed user. Exceptions are
 * turned into a failed result with status ExpectationFailed instead of being rethrown.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Images;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.ViewModel
{
    public class MsgPessoalBaseViewModel : BaseTabItemViewModel<IRootTabViewModel>
    {
        #region "Constantes"

        public const string COLOR_SELECTED = "#CCC8CA";

        #endregion

        #region "Propriedades"

        protected ILoginViewModel LoginVM;
        /// <summary>
        /// Default picture bytes for users without an image and for announcements, filled once in
        /// the constructor from SOLRITRAImages.
        /// </summary>
        protected byte[] ImgUserNotImage;
        protected byte[] ImgComunicationNotImage;

        protected IMensagensPessoaisService ServiceMsg;
        public override Type VMType => GetType();

        /// <summary>
        /// These flags are set only as side effects of EnviarMensagemAccess. They keep their
        /// previous values whenever PermiteEnviar fails there, because that path never touches
        /// them.
        /// </summary>
        protected bool IsProfessorAndAccess;
        protected bool IsAlunoAndAccess;
        protected bool IsResponsavelAndAccess;
        protected bool IsPermiteEnviarMensagemSalaAtendimentoAccess;

        private IAgendaService _agendaService;

        /// <summary>
        /// Virtual wrappers over the base role checks. The permission methods below pick the user's
        /// role through them, so an override changes those outcomes.
        /// </summary>
        protected virtual bool UsuarioIsProfessor()
        {
            return base.UsuarioEhProfessor();
        }

        protected virtual bool UsuarioIsAluno()
        {
            return base.UsuarioEhAluno();
        }

        protected virtual bool UsuarioIsResponsavel()
        {
            return base.UsuarioEhResponsavel();
        }

        protected virtual bool PermiteEnviar()
        {
            // Sending needs a non-empty user type, loaded message permissions and
            // IsMensagensPessoais set. Because of the null check, callers that reach their role
            // branches only after this returns true can read App.PermissoesMsg without their own
            // null test.
            var result = !string.IsNullOrEmpty(base.TipoUsuario());
            return result && App.PermissoesMsg != null && App.PermissoesMsg.IsMensagensPessoais;
        }

        protected virtual bool PermiteEnviarAluno()
        {
            var retorno = PermiteEnviar();

            if (retorno)
            {
                // Professor is tested first, so a user who is both professor and student gets
                // IsProfToAluno. Any role other than professor or student gets false.
                if (UsuarioIsProfessor())
                    retorno = App.PermissoesMsg.IsProfToAluno;
                else if (UsuarioIsAluno())
                    retorno = App.PermissoesMsg.IsAlunoToAluno;
                else
                    retorno = false;
            }

            return retorno;
        }

        protected virtual bool PermiteEnviarPais()
        {
            var retorno = PermiteEnviar();

            if (retorno)
            {
                // Only professors can send to parents; every other role gets false even when the
                // general permission holds.
                if (UsuarioIsProfessor())
                    retorno = App.PermissoesMsg.IsProfToPais;
                else
                    retorno = false;
            }

            return retorno;
        }

        protected virtual bool PermiteEnviarRespAcademico()
        {
            var retorno = PermiteEnviar();

            if (retorno)
            {
                // Same professor-only rule, here for the academic guardian flag.
                if (UsuarioIsProfessor())
                    retorno = App.PermissoesMsg.IsProfToRespAcad;
                else
                    retorno = false;
            }

            return retorno;
        }

        protected virtual bool PermiteEnviarRespFinanceiro()
        {
            var retorno = PermiteEnviar();

            if (retorno)
            {
                // Same professor-only rule, here for the financial guardian flag.
                if (UsuarioIsProfessor())
                    retorno = App.PermissoesMsg.IsProfToRespFin;
                else
                    retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Verifica se a opção estará habilitada para a sala de atendimento.
        /// </summary>
        protected virtual bool PermiteEnviarMensagemSalaAtendimento()
        {
            var retorno = PermiteEnviar();

            if (retorno)
            {
                // Reset to false so that only a matching role flag can grant the attendance-room
                // option.
                retorno = false;

                if (UsuarioIsAluno())
                    retorno = App.PermissoesMsg != null && App.PermissoesMsg.IsEnviarMensagemAlunoParaSalaAtendimento;

                // The guardian check runs only if the student check did not already grant access,
                // and either the financial or the academic flag is enough. Example: a user who is
                // both student and guardian, with the student flag false and
                // IsEnviarMensagemRespFinParaSalaAtendimento true, gets true.
                if (UsuarioEhResponsavel() && !retorno)
                    retorno = App.PermissoesMsg != null && (App.PermissoesMsg.IsEnviarMensagemRespFinParaSalaAtendimento || App.PermissoesMsg.IsEnviarMensagemRespAcadParaSalaAtendimento);
            }

            return retorno;
        }

        /// <summary>
        /// Verifica se a opção estará habilitada para a sala de atendimento.
        /// </summary>
        protected virtual bool PermiteEnviarAnexoSalaAtendimento()
        {
            var retorno = PermiteEnviar();

            if (retorno)
            {
                retorno = false;

                // Same role logic as PermiteEnviarMensagemSalaAtendimento, but it reads the
                // file-sending flags instead of the message flags.
                if (UsuarioIsAluno())
                    retorno = App.PermissoesMsg != null && App.PermissoesMsg.IsEnviarArquivoAlunoParaSalaAtendimento;

                if (UsuarioEhResponsavel() && !retorno)
                    retorno = App.PermissoesMsg != null && (App.PermissoesMsg.IsEnviarArquivoRespFinParaSalaAtendimento || App.PermissoesMsg.IsEnviarArquivoRespAcadParaSalaAtendimento);
            }

            return retorno;
        }

        //Propriedade utilizada para verificar se o executor do comunicado pode enviar para o mesmo usuario mais de 1 comunicado com o mesmo assunto
        protected bool PermiteComunicadoMesmoAssunto { get; set; }

        /// <summary>
        /// Verificar se vai habilitar o EnviarMensagemAccess, desde que a tela esteja configurada com o parametro (PermitirEnviarMensagem)
        /// </summary>
        protected virtual bool EnviarMensagemAccess()
        {
            var retorno = PermiteEnviar();

            if (retorno)
            {
                retorno = false;

                // A professor gets access if any of the four professor target flags is set.
                if (UsuarioIsProfessor())
                {
                    IsProfessorAndAccess = App.PermissoesMsg.IsProfToAluno || App.PermissoesMsg.IsProfToPais ||
                                          App.PermissoesMsg.IsProfToRespAcad || App.PermissoesMsg.IsProfToRespFin;

                    retorno = IsProfessorAndAccess;
                }

                if (UsuarioIsAluno())
                {
                    IsAlunoAndAccess = App.PermissoesMsg.IsAlunoToProf;

                    // A later role never turns an earlier true back to false, so a user with
                    // several roles gets access if any one role allows it.
                    if (!retorno)
                        retorno = IsAlunoAndAccess;
                }

                if (UsuarioIsResponsavel())
                {
                    IsResponsavelAndAccess = (App.PermissoesMsg.IsPaisToProf || App.PermissoesMsg.IsRespAcadToProf || App.PermissoesMsg.IsRespFinToProf);

                    if (!retorno)
                        retorno = IsResponsavelAndAccess;
                }

                // The attendance-room flag is refreshed on this path even when a role already
                // granted access, so the flag always matches the current permissions after a
                // successful PermiteEnviar.
                IsPermiteEnviarMensagemSalaAtendimentoAccess = PermiteEnviarMensagemSalaAtendimento();

                if (!retorno)
                    retorno = IsPermiteEnviarMensagemSalaAtendimentoAccess;
            }

            return retorno;
        }

        protected async Task NavigateToMsgPessoalConversaPage(List<IMsgPessoalDestinatarioItem> lstDestinatarios, string assuntoParaNovoComunicado)
        {
            if (lstDestinatarios != null && lstDestinatarios.Count > 0)
            {
                string codUsrConversa = null;
                string nomeUsrConversa = null;
                byte[] ImagemUsrConversa = null;

                // Code, name and image are filled only for a single recipient. With several
                // recipients they stay null, and the conversation page receives only the list.
                if (lstDestinatarios.Count == 1)
                {
                    codUsrConversa = lstDestinatarios[0].CodUsuario;
                    nomeUsrConversa = lstDestinatarios[0].Nome;
                    ImagemUsrConversa = lstDestinatarios[0].Imagem;
                }

                // The current page is popped before the push, so the conversation page takes its
                // place on the navigation stack.
                await PageContext.PopAsync();

                await PageContext.PushAsync<IMsgPessoalConversaPage, IMsgPessoalConversaViewModel>((vm) =>
                {
                    vm.CodUsrConversa = codUsrConversa;
                    vm.NomeUsrConversa = nomeUsrConversa;
                    vm.ImagemUsrConversa = ImagemUsrConversa;
                    vm.Assunto = null;
                    vm.LstDestinatarios = new ObservableCollection<IMsgPessoalDestinatarioItem>(lstDestinatarios);
                    vm.AssuntoParaNovoComunicado = assuntoParaNovoComunicado;
                    vm.BottomBarVisible = false;
                    vm.PermiteComunicadoMesmoAssunto = PermiteComunicadoMesmoAssunto;
                    // A new conversation opens with no subject, a hidden bottom bar and no
                    // attendance parameters. It inherits this screen's rule on repeating a
                    // subject.
                    vm.ParametrosAtendimento = null;
                });
            }
            else
            {
                //Se a task de download de mensagens falhou, disse que o serviço está indisponível
                if (App.TaskDownloadSQLiteUsers != null && App.TaskDownloadSQLiteUsers.Status == TaskStatus.Faulted)
                    await PageContext.DisplayAlert(Translator["SEduCaptionMensagensPessoais"], Translator["SEduMessageServicoIndisponivel"], Translator["SEduCaptionOk"]);
                else
                    await PageContext.DisplayAlert(Translator["SEduCaptionMensagensPessoais"], Translator["SEduValidNenhumUsuarioMarcado"], Translator["SEduCaptionOk"]);
            }
        }

        #endregion

        #region "Construtores / Destrutores"

        public MsgPessoalBaseViewModel() : base()
        {
            // Both dependencies are resolved once here. ServiceMsg is not given a URL until
            // GetMensagensPessoaisService runs.
            LoginVM = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
            ServiceMsg = SOLRITRADependencyResolver.Container.GetService<IMensagensPessoaisService>();

            SOLRITRAImages imgLib = new SOLRITRAImages();
            ImgUserNotImage = imgLib.MsgUsuarioByteArray;
            ImgComunicationNotImage = imgLib.MsgComunicadoByteArray;
        }

        #endregion

        #region "Propriedades"

        public IAgendaService AgendaService
        {
            get
            {
                // The agenda service is resolved and initialised on first access and then cached.
                // If Settings or Parametros is null, InitService receives a null URL.
                if (_agendaService != null)
                    return _agendaService;

                _agendaService = SOLRITRADependencyResolver.Container.GetService<IAgendaService>();
                _agendaService.InitService(Settings?.Parametros?.UrlEducaMobile);

                return _agendaService;
            }
        }

        #endregion

        #region "Métodos"

        public virtual SocialLoginDTO GetUsuario()
        {
            return LoginVM.GetUsuarioLogadoDTO();
        }

        public virtual IParametros GetParametros()
        {
            if (Settings.Parametros == null)
                return null;

            return Settings.Parametros;
        }

        public virtual IMensagensPessoaisService GetMensagensPessoaisService()
        {
            var parametros = GetParametros();

            // Throws with a translated message when no parameters are set or the URL is empty. The
            // request wrappers below catch this and return it as a failed result.
            if (parametros == null || string.IsNullOrEmpty(parametros.UrlEducaMobile))
                throw new Exception(Translator["SEduValidURLEducaMobileNula"]);

            // InitService is called on the shared ServiceMsg instance every time this method runs,
            // not only the first time.
            ServiceMsg.InitService(Settings.Parametros.UrlEducaMobile);

            return ServiceMsg;
        }

        public virtual ILoginViewModel GetLoginVM()
        {
            return SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>();
        }

        public virtual async Task<SOLRITRAWebServiceListReturn<SocialLoginDTO>> LoginAutomatico(SocialLoginDTO usuario)
        {
            return await GetLoginVM().LoginAutomatico(usuario);
        }

        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> GetMsgPessoal<T>(SocialLoginDTO usuario, string rota, string queryString) where T : class, new()
        {
            // This default is what the catch block fills in when the failure happens before any
            // response is assigned, for example when the service URL is missing.
            SOLRITRAWebServiceReturn<EduApiReturnType<T>> request = new SOLRITRAWebServiceReturn<EduApiReturnType<T>>
            {
                Success = false,
                Content = null,
                Message = string.Empty
            };

            try
            {
                request = await GetMensagensPessoaisService().Get<T>(usuario, rota, queryString);

                if (!request.Success)
                {
                    // This GET wrapper also re-logs in on Found (302), not only on Unauthorized as
                    // the other wrappers do.
                    if (request.StatusCode == HttpStatusCode.Unauthorized ||
                        request.StatusCode == HttpStatusCode.Found)
                    {
                        var result = await LoginAutomatico(usuario);

                        // If the automatic login fails, the first failed response is returned
                        // unchanged.
                        if (result.Success)
                        {
                            // The first user in the login result is used for a single retry.
                            // Reassigning the parameter does not change the caller's reference.
                            usuario = result.Content[0];
                            request = await GetMensagensPessoaisService().Get<T>(usuario, rota, queryString);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If the retry throws, this overwrites fields on the first response object instead
                // of returning a fresh one.
                request.Success = false;
                request.Exception = ex;
                request.Message = ex.Message;
                request.StatusCode = HttpStatusCode.ExpectationFailed;
            }

            return request;
        }

        public async Task<HttpResponseMessage> GetAttachments(SocialLoginDTO usuario, string rota, string queryString)
        {
            // This placeholder is a plain HttpResponseMessage, whose status defaults to OK. It is
            // returned only when an exception happens before the service call assigns a response,
            // and then its status is set to ExpectationFailed.
            HttpResponseMessage request = new HttpResponseMessage();
            try
            {
                request = await GetMensagensPessoaisService().GetAttachemnts(usuario, rota, queryString);

                // A retry after automatic login happens only on Unauthorized; other failures are
                // returned as received.
                if (!request.IsSuccessStatusCode && request.StatusCode == HttpStatusCode.Unauthorized)
                {
                    var result = await LoginAutomatico(usuario);
                    if (result.Success)
                    {
                        usuario = result.Content[0];
                        request = await GetMensagensPessoaisService().GetAttachemnts(usuario, rota, queryString);
                    }
                }
            }
            catch (Exception)
            {
                // The exception is discarded here; only the status of whichever response is held
                // at that moment changes.
                request.StatusCode = HttpStatusCode.ExpectationFailed;
            }

            return request;
        }

        /// <summary>
        /// Method used to send message with attachment
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> PostMsgPessoalAnexo<T>(SocialLoginDTO usuario, string rota, object objeto, List<EduMsgAnexoDTO> attachmentConversa, bool convertResponse = true) where T : class, new()
        {
            SOLRITRAWebServiceReturn<EduApiReturnType<T>> response = new SOLRITRAWebServiceReturn<EduApiReturnType<T>>
            {
                Success = false,
                Content = null,
                Message = string.Empty
            };

            try
            {
                // convertResponse is passed through unchanged to both the first attempt and the
                // retry.
                response = await GetMensagensPessoaisService().PostWithAttachment<T>(usuario, rota, objeto, attachmentConversa, convertResponse);

                if (!response.Success)
                {
                    // Only Unauthorized triggers the automatic login and the single retry.
                    if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        var result = await LoginAutomatico(usuario);

                        if (result.Success)
                        {
                            usuario = result.Content[0];
                            response = await GetMensagensPessoaisService().PostWithAttachment<T>(usuario, rota, objeto, attachmentConversa, convertResponse);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Exception = ex;
                response.Message = ex.Message;
                response.StatusCode = HttpStatusCode.ExpectationFailed;
            }

            return response;
        }

        /// <summary>
        /// Responsável por chamar o serviço do EducaConnect para enviar uma nova mensagem.
        /// </summary>
        /// <param name="usuario">Usuário.</param>
        /// <param name="rota">Rota.</param>
        /// <param name="queryString">Query string.</param>
        /// <param name="objeto">Objeto da requisição.</param>
        /// <typeparam name="T">Tipo do objeto da requisição.</typeparam>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> PostMsgPessoal<T>(SocialLoginDTO usuario, string rota, string queryString, object objeto, bool convertResponse = true) where T : class, new()
        {
            SOLRITRAWebServiceReturn<EduApiReturnType<T>> request = new SOLRITRAWebServiceReturn<EduApiReturnType<T>>
            {
                Success = false,
                Content = null,
                Message = string.Empty
            };

            try
            {
                // queryString, objeto and convertResponse are reused as they are for the retry
                // below.
                request = await GetMensagensPessoaisService().Post<T>(usuario, rota, queryString, objeto, convertResponse);

                if (!request.Success)
                {
                    // As with the attachment post, only Unauthorized triggers the re-login.
                    if (request.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        var result = await LoginAutomatico(usuario);

                        if (result.Success)
                        {
                            usuario = result.Content[0];
                            request = await GetMensagensPessoaisService().Post<T>(usuario, rota, queryString, objeto, convertResponse);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                request.Success = false;
                request.Exception = ex;
                request.Message = ex.Message;
                request.StatusCode = HttpStatusCode.ExpectationFailed;
            }

            return request;
        }


        /// <summary>
        /// Responsável por determinar as conversas que o usuário deve excluir.
        /// </summary>
        public virtual async Task<SOLRITRAWebServiceReturn<EduApiReturnType<EduMsgRegistrosAfetados>>> DeletaConversasUsuario(SocialLoginDTO usuario, string queryString, object objeto, bool convertResponse = false)
        {
            // Deletion goes through PostMsgPessoal on a fixed route, so it gets the same re-login,
            // retry and exception handling. Here convertResponse defaults to false, unlike the
            // other post wrappers.
            return await PostMsgPessoal<EduMsgRegistrosAfetados>(usuario, "Mensagens/DeletaConversas", queryString, objeto, convertResponse);
        }

        #endregion
    }
}

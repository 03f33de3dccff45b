/*
 * Calls a REST API for the school agenda: menu permissions, schedule events, student replies and
 * timelines, saving reply batches, and student photos. Most calls build the same four-part id
 * "CodColigada|CodFilial|CodTipoCurso|code" and put it in a professors or students path, depending
 * on userIsTeacher. They set the JWT flag on the caller's login object, send a request through the
 * inherited Get or Post, and then map the status code the same way each time. Null, 400 and 502
 * throw a connectivity message, 503 throws an unavailable message, and 404 gives an empty DTO. Any
 * other failure throws the server's Message. Photo lookups never throw and fall back to a
 * placeholder image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Images;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Dalberio.Service
{
    /// <summary>
    /// Public members and explicit IAgendaService members share the request and error-mapping
    /// pattern described above; the explicit ones are reachable only through an IAgendaService
    /// reference.
    /// </summary>
    public class AgendaService : ServiceBaseREST, IAgendaService
    {
        /// <summary>
        /// Builds agenda permission flags from one menu fetched through IPerfilService. Each flag
        /// is true only when the returned menu items contain that flag's fixed id, so a null menu
        /// or a null item list leaves every flag at false or its default.
        /// </summary>
        public async Task<AgendaPermissoes> GetPermissoes(string urlEducaMobile, SocialLoginDTO usuarioLogado)
        {
            // Three flags start explicitly at false; the other two keep their type's default until
            // the menu check below sets them.
            AgendaPermissoes agendaPermissoes = new AgendaPermissoes()
            {
                IsAcessoProfessor = false,
                IsAcessoResponsavel = false,
                IsAcessoEnviarRecadoRespParaProf = false
            };

            // The profile service is resolved from the container and must be given the base URL by
            // InitService before GetPermissaoMenu is called.
            var service = SOLRITRADependencyResolver.Container.GetService<IPerfilService>();
            service.InitService(urlEducaMobile);

            // The second argument is a fixed menu key passed as it stands; the item ids checked
            // below are compared with exact string equality.
            var permissaoMenu = await service.GetPermissaoMenu(usuarioLogado, "7a446201e6d1a9e637f03a13c32cc6cc");
            // Without this guard a missing menu or item list would throw inside Any; instead the
            // flags stay at their defaults.
            if (permissaoMenu != null && permissaoMenu.menuItems != null)
            {
                agendaPermissoes.IsAcessoProfessor = permissaoMenu.menuItems.Any(a => a.id == "ffa01404a70fb74a2a005de0a8f57f56");
                agendaPermissoes.IsAcessoResponsavel = permissaoMenu.menuItems.Any(a => a.id == "4eca8a9201ba42af3203d8d714edacc4");
                agendaPermissoes.IsAcessoEnviarRecadoRespParaProf = permissaoMenu.menuItems.Any(a => a.id == "68efea0bd1528fb7aef64288ce8a6046");
                agendaPermissoes.IsAcessoVisualizarRecadoDoResp = permissaoMenu.menuItems.Any(a => a.id == "db58b035d417e6148fc2cb1e0917af34");
                agendaPermissoes.IsAcessoLiberarEventoEmLote = permissaoMenu.menuItems.Any(a => a.id == "67eaea8393d870efaf9ed7f881f72c91");
            }
            return agendaPermissoes;
        }

        /// <summary>
        /// Fetches up to 200 visible events of one schedule for a teacher or a student. It returns
        /// an empty DTO on 404 and throws on every other failure.
        /// </summary>
        async Task<ItensEventoAgendaDTO> IAgendaService.GetEventos(AgendaParametersDTO agendaParametersDTO, bool userIsTeacher)
        {


            // The teacher flag picks both the path segment and the destiny code: a teacher gets
            // professors and R, anyone else gets students and P.
            string idEntidadeUrl = userIsTeacher ? "professors" : "students";
            string idVinculoAlunoProf = userIsTeacher ? "R" : "P";

            string id;
            string urlGetEventos;

            // A teacher is identified by CodProf and anyone else by RA; the chosen code goes
            // through ReplaceBarOnParameterUrl before it is placed in the URL path.
            string ra = userIsTeacher ? agendaParametersDTO.CodProf : agendaParametersDTO.RA;

            ra = ReplaceBarOnParameterUrl(ra);

            // Example: CodColigada 1, CodFilial 2, CodTipoCurso 3 and code 123 give the id
            // "1|2|3|123".
            id = string.Format("{0}|{1}|{2}|{3}", agendaParametersDTO.CodColigada, agendaParametersDTO.CodFilial,
                        agendaParametersDTO.CodTipoCurso, ra);

            // With the id above, for a student and schedule 5, the path is
            // api/educational/v1/students/1|2|3|123/ScheduleEvents?destiny=P&scheduleCode=5&visible=S&page=1&pagesize=200&order=order.
            // Only page 1 is requested, so at most 200 events come back.
            urlGetEventos = $"api/educational/v1/{idEntidadeUrl}/{id}/ScheduleEvents" +
                            $"?destiny={idVinculoAlunoProf}" +
                            $"&scheduleCode={agendaParametersDTO.CodAgenda}" +
                            $"&visible=S" +
                            $"&page=1" +
                            $"&pagesize=200" +
                            $"&order=order";

            // The flag is set on the caller's own login object, so it is still true after this
            // call returns; GetFotoAluno sets the same flag to false.
            agendaParametersDTO.UsuarioLogado.TokenJwt.UsarTokenJwt = true;
            var response = await Get(agendaParametersDTO.UsuarioLogado, urlGetEventos, null, false);
            // Null, 400 and 502 are all reported as a connectivity problem, so a malformed request
            // shows the same message as being offline.
            if (response == null || response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }
            if (response.IsSuccessStatusCode)
            {
                var jsonObtido = await response.Content.ReadAsStringAsync();
                return SOLRITRAJsonHelper<ItensEventoAgendaDTO>.JsonToObject(jsonObtido);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // A 404 means no events, not an error, so the caller gets a fresh DTO with
                    // default contents.
                    return new ItensEventoAgendaDTO();
                }
                else
                {
                    // For any other status the body is read as an ApiExceptionObject, and its
                    // Message is thrown; if Message is null, the generic connectivity text is used
                    // instead.
                    var jsonObtido = await response.Content.ReadAsStringAsync();
                    var apiExceptionObject = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(jsonObtido);
                    throw new Exception(apiExceptionObject.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                }
            }
        }

        /// <summary>
        /// Fetches one event by schedule and event code. When expandAction is true it also asks for
        /// the event's actions, with the same visibility, paging and order options as GetEvents.
        /// </summary>
        async Task<EventoAgendaDTO> IAgendaService.GetEvento(AgendaParametersDTO agendaParametersDTO, int scheduleCode, int eventCode, bool userIsTeacher, bool expandAction)
        {
            EventoAgendaDTO eventoDTO = new EventoAgendaDTO();


            // The query string starts with "?" only when expandAction is true; otherwise nothing
            // is added and the URL ends at the composite event key.
            var expand = expandAction ? "?expand=actions&visible=S&page=1&pagesize=200&order=order" : string.Empty;
            var ra = userIsTeacher ? agendaParametersDTO.CodProf : agendaParametersDTO.RA;

            ra = ReplaceBarOnParameterUrl(ra);

            string id = string.Format("{0}|{1}|{2}|{3}", agendaParametersDTO.CodColigada, agendaParametersDTO.CodFilial,
                agendaParametersDTO.CodTipoCurso, ra);
            var usr = userIsTeacher ? "professors" : "students";
            // Example: for a teacher with id 1|2|3|77, schedule 5 and event 9, the path is
            // api/educational/v1/professors/1|2|3|77/ScheduleEvents/1|5|9. The event key repeats
            // CodColigada as its first part.
            var urlEvento = $"api/educational/v1/{usr}/{id}/ScheduleEvents/{agendaParametersDTO.CodColigada}|{scheduleCode}|{eventCode}{expand}";
            agendaParametersDTO.UsuarioLogado.TokenJwt.UsarTokenJwt = true;


            var response = await Get(agendaParametersDTO.UsuarioLogado, urlEvento, null, false);
            if (response == null || response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }
            if (response.IsSuccessStatusCode)
            {
                var jsonObtido = await response.Content.ReadAsStringAsync();
                return SOLRITRAJsonHelper<EventoAgendaDTO>.JsonToObject(jsonObtido);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // On 404 the blank EventoAgendaDTO created at the start is returned.
                    return eventoDTO;
                }
                else
                {
                    var jsonObtido = await response.Content.ReadAsStringAsync();
                    var apiExceptionObject = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(jsonObtido);
                    throw new Exception(apiExceptionObject.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                }
            }
        }


        /// <summary>
        /// Fills Imagem on each student in order, awaiting one at a time. A stored image is used
        /// when one exists for the pair CodColigada and RA; otherwise the image is downloaded, and
        /// GetFotoAluno stores it.
        /// </summary>
        public async Task GetFotoAlunos<T>(List<T> alunos, SocialLoginDTO usuarioLogado) where T : IFotoAluno
        {
            MsgUsuarioDataAccess msgUsuarioDataAccess = new MsgUsuarioDataAccess();
            foreach (var item in alunos)
            {
                // The cast cannot fail, because the generic constraint already requires
                // IFotoAluno.
                IFotoAluno aluno = (IFotoAluno)item;
                // IsRunning is true while this student's image is being resolved and goes back to
                // false after it is assigned. If an exception escapes, it stays true.
                aluno.IsRunning = true;
                // A non-null result from the local store skips the network call completely.
                var imgLocal = msgUsuarioDataAccess.GetImagemUsrByRa(aluno.CodColigada, aluno.RA);
                if (imgLocal == null)
                {
                    aluno.Imagem = await GetFotoAluno(new ParametrosFotoAlunoApiDTO()
                    {
                        UsuarioLogado = usuarioLogado,
                        CodColigada = aluno.CodColigada,
                        RA = aluno.RA
                    }, msgUsuarioDataAccess);
                }
                else
                {
                    aluno.Imagem = imgLocal;
                }
                aluno.IsRunning = false;
            }
        }

        /// <summary>
        /// Downloads a student's photo and stores it locally. Every failure returns the placeholder
        /// bytes from SOLRITRAImages.MsgUsuarioByteArray: a null response, 400, 502, 404, 401, any
        /// other error status, or a parse or decode exception. So this method never throws because
        /// of the HTTP outcome.
        /// </summary>
        public async Task<byte[]> GetFotoAluno(ParametrosFotoAlunoApiDTO parametrosFotoAlunoApiDTO, MsgUsuarioDataAccess msgUsuarioDataAccess)
        {
            string ra = ReplaceBarOnParameterUrl(parametrosFotoAlunoApiDTO.RA);

            var usrMsgID = string.Format("{0}|{1}|{2}|{3}", parametrosFotoAlunoApiDTO.CodColigada, parametrosFotoAlunoApiDTO.CodFilial,
                parametrosFotoAlunoApiDTO.CodTipoCurso, ra);
            // This query uses the RA exactly as passed in, not the processed ra above, and only
            // CodColigada and RA reach the server.
            var urlLogoTipoColigada = $"Mensagens/PhotoAluno" +
                        $"?codcoligada={parametrosFotoAlunoApiDTO.CodColigada}&ra={parametrosFotoAlunoApiDTO.RA}";
            // This endpoint is called with the JWT flag off, and that setting stays on the shared
            // login object after the call.
            parametrosFotoAlunoApiDTO.UsuarioLogado.TokenJwt.UsarTokenJwt = false;
            var response = await Get(parametrosFotoAlunoApiDTO.UsuarioLogado, urlLogoTipoColigada, null, false);
            if (response == null || response.StatusCode == System.Net.HttpStatusCode.BadRequest ||
                response.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                return new SOLRITRAImages().MsgUsuarioByteArray;
            }
            if (response.IsSuccessStatusCode)
            {
                try
                {
                    var jsonObtido = await response.Content.ReadAsStringAsync();
                    var aluno = SOLRITRAJsonHelper<AlunoFoto>.JsonToObject(jsonObtido);
                    // A missing Photo gives the placeholder instead of a decoded image. A Photo
                    // that is not valid Base64 makes FromBase64String throw, and the catch below
                    // handles it.
                    var imgFoto = aluno?.Photo != null ? Convert.FromBase64String(aluno.Photo) : new SOLRITRAImages().MsgUsuarioByteArray;
                    MsgUsuario msg = new MsgUsuario()
                    {
                        CodColigada = parametrosFotoAlunoApiDTO.CodColigada,
                        RA = parametrosFotoAlunoApiDTO.RA,
                        Imagem = imgFoto
                    };
                    // The image is saved under CodColigada and RA. The placeholder is saved too
                    // when Photo was null, so a later GetImagemUsrByRa lookup for this student may
                    // return it.
                    msgUsuarioDataAccess.UpdateUserImage(msg);
                    return imgFoto;
                }
                catch (Exception e)
                {
                    // Deserialization, decoding and storage errors all end up here and produce the
                    // placeholder, so nothing is stored for this attempt.
                    return new SOLRITRAImages().MsgUsuarioByteArray;
                }
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return new SOLRITRAImages().MsgUsuarioByteArray;
                }
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    return new SOLRITRAImages().MsgUsuarioByteArray;
                }
                else
                {
                    return new SOLRITRAImages().MsgUsuarioByteArray;
                }
            }
        }

        /// <summary>
        /// Posts a batch of student replies to ScheduleStudentBatches and returns the server's
        /// parsed response. On 404 it returns an empty DTO. Null, 400, 502, 503 and other failures
        /// throw, like the other agenda calls.
        /// </summary>
        async Task<RespostaAgendaDTO> IAgendaService.SalvarEventos(AgendaParametersDTO agendaParametersDTO, RespostaAgendaDTO respostaAgendaBatchDTO, bool userIsTeacher)
        {
            RespostaAgendaDTO respostaAgendaBatch = new RespostaAgendaDTO();

            var ra = userIsTeacher ? agendaParametersDTO.CodProf : agendaParametersDTO.RA;
            var tipoEntidade = userIsTeacher ? "professors" : "students";

            ra = ReplaceBarOnParameterUrl(ra);

            var id = string.Format("{0}|{1}|{2}|{3}", agendaParametersDTO.CodColigada, agendaParametersDTO.CodFilial,
                agendaParametersDTO.CodTipoCurso, ra);

            var urlGetEventos = $"api/educational/v1/{tipoEntidade}/{id}/ScheduleStudentBatches";
            agendaParametersDTO.UsuarioLogado.TokenJwt.UsarTokenJwt = true;

            // The DTO is serialized to a JSON string and then parsed back as a JObject, because
            // that is the form the inherited Post accepts as its body.
            JObject objJson = SOLRITRAJsonHelper<JObject>.JsonToObject(SOLRITRAJsonHelper<RespostaAgendaDTO>.ObjectToJson(respostaAgendaBatchDTO));
            var response = await Post(agendaParametersDTO.UsuarioLogado, urlGetEventos, null, objJson, true);
            if (response == null || response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }
            if (response.IsSuccessStatusCode)
            {
                var jsonObtido = await response.Content.ReadAsStringAsync();
                respostaAgendaBatch = SOLRITRAJsonHelper<RespostaAgendaDTO>.JsonToObject(jsonObtido);
            }
            else
            {
                // Here 404 is checked before 503, which is the reverse of the other methods; each
                // status still leads to the same result.
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return respostaAgendaBatch;
                }
                if (response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                }
                else
                {
                    var jsonObtido = await response.Content.ReadAsStringAsync();
                    var apiExceptionObject = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(jsonObtido);
                    throw new Exception(apiExceptionObject.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                }
            }
            return respostaAgendaBatch;
        }

        /// <summary>
        /// Lists a student's answers to one event on one class date, with only the fields named in
        /// the query. It returns an empty list on 404.
        /// </summary>
        async Task<ItensRespostaAgendaDTO> IAgendaService.GetRespostaEvento(AgendaParametersDTO agendaParametersDTO, int scheduleCode, int eventCode, string studentCode, bool userIsTeacher)
        {
            ItensRespostaAgendaDTO eventoDTO = new ItensRespostaAgendaDTO();


            var ra = userIsTeacher ? agendaParametersDTO.CodProf : agendaParametersDTO.RA;
            ra = ReplaceBarOnParameterUrl(ra);

            var id = string.Format("{0}|{1}|{2}|{3}", agendaParametersDTO.CodColigada, agendaParametersDTO.CodFilial,
                        agendaParametersDTO.CodTipoCurso, ra);

            var usr = userIsTeacher ? "professors" : "students";
            // studentCode is inserted as it is, and classDate is written with a four-digit year, a
            // two-digit month and a two-digit day. The fields parameter limits each item to
            // actionCode, code, the integer, text and date values, and the released and read
            // markers.
            var urlEvento = $"api/educational/v1/{usr}/{id}/ScheduleStudents" +
                            $"?companyId={agendaParametersDTO.CodColigada}" +
                            $"&disciplineClassCode={agendaParametersDTO.IdTurmaDisc}" +
                            $"&scheduleCode={scheduleCode}" +
                            $"&eventCode={eventCode}" +
                            $"&studentCode={studentCode}" +
                            $"&classDate={agendaParametersDTO.Data.ToString("yyyy-MM-dd")}" +
                            $"&fields=actionCode,code,integerValue,textValue,dateValue,released,read" +
                            $"&pagesize=200";

            agendaParametersDTO.UsuarioLogado.TokenJwt.UsarTokenJwt = true;
            var response = await Get(agendaParametersDTO.UsuarioLogado, urlEvento, null, false);
            if (response == null || response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }
            if (response.IsSuccessStatusCode)
            {
                var jsonObtido = await response.Content.ReadAsStringAsync();
                return SOLRITRAJsonHelper<ItensRespostaAgendaDTO>.JsonToObject(jsonObtido);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // The 404 case replaces the empty result with another empty one, so the method
                    // returns an empty list instead of throwing.
                    eventoDTO = new ItensRespostaAgendaDTO();
                }
                else
                {
                    var jsonObtido = await response.Content.ReadAsStringAsync();
                    var apiExceptionObject = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(jsonObtido);
                    throw new Exception(apiExceptionObject.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                }
            }
            return eventoDTO;
        }

        /// <summary>
        /// Shared timeline request for both roles. filtro is inserted into the query as it is, so
        /// it must start with "&amp;". page selects one page of up to 200 replies, sorted by event
        /// order, action order, event code and action code.
        /// </summary>
        private async Task<ItensRespostaAlunoAgendaDTO> GetRespostaTimeline(AgendaParametersDTO agendaParametersDTO, int page, bool userIsTeacher, string filtro = "")
        {
            ItensRespostaAlunoAgendaDTO respostaAlunoAgendaDTO = new ItensRespostaAlunoAgendaDTO();

            var ra = userIsTeacher ? agendaParametersDTO.CodProf : agendaParametersDTO.RA;
            var usr = userIsTeacher ? "professors" : "students";

            ra = ReplaceBarOnParameterUrl(ra);

            var id = string.Format("{0}|{1}|{2}|{3}", agendaParametersDTO.CodColigada, agendaParametersDTO.CodFilial,
                        agendaParametersDTO.CodTipoCurso, ra);

            // The filter goes between classDate and pagesize. An empty filtro leaves only the
            // class, date, paging and order parameters.
            var urlEvento = $"api/educational/v1/{usr}/{id}/ScheduleStudents" +
                            $"?disciplineClassCode={agendaParametersDTO.IdTurmaDisc}" +
                            $"&classDate={agendaParametersDTO.Data.ToString("yyyy-MM-dd")}" +
                            $"{filtro}" +
                            $"&pagesize=200" +
                            $"&page={page}" +
                            $"&order=eventOrder,actionOrder,eventCode,actionCode";

            agendaParametersDTO.UsuarioLogado.TokenJwt.UsarTokenJwt = true;
            var response = await Get(agendaParametersDTO.UsuarioLogado, urlEvento, null, false);
            if (response == null || response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }
            if (response.IsSuccessStatusCode)
            {
                var jsonObtido = await response.Content.ReadAsStringAsync();
                return SOLRITRAJsonHelper<ItensRespostaAlunoAgendaDTO>.JsonToObject(jsonObtido);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    respostaAlunoAgendaDTO = new ItensRespostaAlunoAgendaDTO();
                }
                else
                {
                    var jsonObtido = await response.Content.ReadAsStringAsync();
                    var apiExceptionObject = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(jsonObtido);
                    throw new Exception(apiExceptionObject.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                }
            }
            return respostaAlunoAgendaDTO;
        }

        /// <summary>
        /// Guardian timeline: the student path with the student's RA and no extra filter, one page
        /// at a time.
        /// </summary>
        async Task<ItensRespostaAlunoAgendaDTO> IAgendaService.GetRespostaTimelineResponsavel(AgendaParametersDTO agendaParametersDTO, int page)
        {
            return await GetRespostaTimeline(agendaParametersDTO, page, false);
        }

        /// <summary>
        /// Asks, always on the professors path with CodProf, for the students who have unread
        /// guardian messages for this class and date. Only studentCode is requested for each item.
        /// </summary>
        async Task<ItensAlunoComRecadoAgendaDTO> IAgendaService.GetAlunosComRecadoNaoLido(AgendaParametersDTO agendaParametersDTO)
        {
            ItensAlunoComRecadoAgendaDTO alunoComRecadoAgendaDTO = new ItensAlunoComRecadoAgendaDTO();


            // destiny=P and read=N limit the results to unread guardian entries, and
            // fields=studentCode trims each item down to the student code.
            var filtro = "&destiny=P&read=N&fields=studentCode";

            var ra = ReplaceBarOnParameterUrl(agendaParametersDTO.CodProf);

            var id = string.Format("{0}|{1}|{2}|{3}", agendaParametersDTO.CodColigada, agendaParametersDTO.CodFilial,
                        agendaParametersDTO.CodTipoCurso, ra);

            // This request sends pagesize=0 and no page number, unlike the timeline calls, which
            // send 200 and a page.
            var urlEvento = $"api/educational/v1/professors/{id}/ScheduleStudents" +
                            $"?disciplineClassCode={agendaParametersDTO.IdTurmaDisc}" +
                            $"&classDate={agendaParametersDTO.Data.ToString("yyyy-MM-dd")}" +
                            $"{filtro}" +
                            $"&pagesize=0";

            agendaParametersDTO.UsuarioLogado.TokenJwt.UsarTokenJwt = true;
            var response = await Get(agendaParametersDTO.UsuarioLogado, urlEvento, null, false);
            if (response == null || response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.BadGateway)
            {
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            }
            if (response.IsSuccessStatusCode)
            {
                var jsonObtido = await response.Content.ReadAsStringAsync();
                alunoComRecadoAgendaDTO = SOLRITRAJsonHelper<ItensAlunoComRecadoAgendaDTO>.JsonToObject(jsonObtido);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return alunoComRecadoAgendaDTO;
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                }
                else
                {
                    var jsonObtido = await response.Content.ReadAsStringAsync();
                    var apiExceptionObject = SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(jsonObtido);
                    throw new Exception(apiExceptionObject.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                }
            }
            return alunoComRecadoAgendaDTO;
        }

        /// <summary>
        /// Teacher timeline: it always filters on destiny=P and adds a studentCode filter only when
        /// RA has content.
        /// </summary>
        async Task<ItensRespostaAlunoAgendaDTO> IAgendaService.GetRespostaTimelineProfessor(AgendaParametersDTO agendaParametersDTO, int page, string RA)
        {
            // Example: RA "123" gives "&destiny=P&studentCode=123", while a null or whitespace RA
            // gives just "&destiny=P". The RA is used as given, without ReplaceBarOnParameterUrl.
            var filtroRa = string.IsNullOrWhiteSpace(RA) ? string.Empty : "&studentCode=" + RA;
            return await GetRespostaTimeline(agendaParametersDTO, page, true, "&destiny=P" + filtroRa);
        }
    }
}

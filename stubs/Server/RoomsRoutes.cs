// Stand-in for the school's back end: the service rooms ("sala de atendimento") REST routes and their real-time hub. Routes for the writers of
// IMensagensPessoaisAtendimentoService (base {UrlEducaMobile}, bearer JWT; {ctx} = "{CodColigada}|{CodFilial}|{CodTipoCurso}|{RA}" of the student context):
//   GET   api/educational/v1/students/{ctx}/ServiceRooms                                  -> {items:[{internalId, companyCode, branchCode, levelEducationCode, roomCode, room, roomDescription}]}  GetSalaAtendimento
//   GET   api/educational/v1/students/{ctx}/ServiceRoomPanel?search=&page=&pageSize=     -> {items:[MsgPessoalMensagemPainelDTO], hasNext}   GetMensagensPainel
//   GET   api/educational/v1/students/{ctx}/ServiceRooms/{internalId}/Messages?page=&pageSize= -> {items:[{MessageId, UserMessageId, SentByUser, MessageDate, Message, IsRead, Attachments:[{FileId, FilePath, FileSize}]}], hasNext}  GetMensagensSalaAtendimento
//   POST  api/educational/v1/students/{ctx}/ServiceRooms/{internalId}/Messages {Message, Attachments:[{File(b64), FilePath}]} -> {MessageId, UserMessageId, RoomMessageId, Message, Attachments:[{FileId, FilePath, FileSize}]}  EnviarMensagemSalaAtendimento
//   PUT   api/educational/v1/students/{ctx}/ServiceRooms/{internalId}/Messages/Status {BatchMessageUpdate:[{MessageId, UserMessageId}], SetRead, SetDeleted} -> the same  AtualizarStatusMensagemSalaAtendimento
//   POST  api/educational/v1/ServiceRooms/DeleteConversations {ServiceRoom:[{CompanyCode, BranchCode, LevelEducationCode, RoomCode, UserCode}]} -> the same  DeletaConversaSalaAtendimento
//   GET   api/educational/v1/students/{ctx}/ServiceRooms/{internalId}/Messages/{messageId}/Attachments/{fileId} -> {FileId, FilePath, FileSize, File(b64)}  GetAnexoSalaAtendimento
// Hub (IMensagensPessoaisHubAtendimentoService, SignalR JSON): {UrlEducaMobile}hubs/serviceroom?access_token={jwt}; methods JoinRoom(alias, groupName = internalId),
//   SendGroup(alias, groupName, name, message: stored unless it carries the MessageId of one already sent), ConfirmMessageReceived(alias, groupName, roomInternalId, userCode, [{MessageId, UserMessageId}]);
//   callbacks AddMessageOnConnected(alias), AddMessage(message), ConfirmMessageReceivedToUser(roomInternalId, userCode, messages), AddMessageError(text).
// The room's staff (the institution's service desk) answers with RoomsRoutes.Atendente(internalId, userCode, text): stored and pushed to the user's group.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;

namespace ServerStub
{
    public static class RoomsRoutes
    {
        static IEnumerable<SalaMsg> Conversa(Store s, int sala, string cod) =>
            s.SalaMensagens.Where(m => m.RoomInternalId == sala && string.Equals(m.UserCode, cod, StringComparison.OrdinalIgnoreCase) && !m.Deleted);

        static object Anexos(SalaMsg m) => m.Attachments.Select(a => new { a.FileId, a.FilePath, a.FileSize }).ToList();

        public record ItemPainel(DateTime LastMessageDate, string UserPhoto, string LastMessage, int TotalUnreadMessages, bool IsLastMessageRead,
            string DestinationUserCode, string DestinationUser, int? IdPersonalMessage, string Subject,
            int? RoomCode = null, string Room = null, int? CompanyCode = null, int? BranchCode = null, int? LevelEducationCode = null);

        /// <summary>The room's staff answers a user (the institution's service desk): stored, then pushed to the user's open conversation with the room.</summary>
        public static Func<int, string, string, Task> Atendente { get; private set; }

        public static object Dto(SalaMsg m) => new { m.MessageId, UserMessageId = m.MessageId, RoomMessageId = m.MessageId, m.RoomInternalId, m.SentByUser, m.MessageDate, m.Message, m.IsRead, Attachments = Anexos(m) };

        public static object DtoHub(Store s, SalaMsg m)
        {
            var sala = s.Salas.First(x => x.internalId == m.RoomInternalId); var u = s.Usuario(m.UserCode);
            return new
            {
                m.MessageId, UserMessageId = m.MessageId, RoomMessageId = m.MessageId, m.Message, m.MessageDate, Room = sala.room, RoomCode = sala.roomCode,
                RoomInternalId = sala.internalId.ToString(), User = u?.NomeUsuario, UserCode = m.UserCode, UserSender = m.SentByUser ? u?.NomeUsuario : sala.room,
                SenderByUser = m.SentByUser, SenderByRoom = !m.SentByUser, Attachments = Anexos(m)
            };
        }

        /// <summary>Store a message the user sends to a room (text and/or attachments, as the institution's permissions allow).</summary>
        public static (SalaMsg Msg, string Erro) Enviar(Store s, Usuario u, Sala sala, string texto, JsonArray anexos)
        {
            var p = s.Instituicao.Permissoes; var quem = u.EhAluno ? "Aluno" : "RespAcad";
            if (u.EhProfessor || !p[$"IsEnviarMensagem{quem}ParaSalaAtendimento"].Bool()) return (null, "Você não tem permissão para enviar mensagens a esta sala.");
            var lista = (anexos ?? new JsonArray()).OfType<JsonObject>().ToList();
            if (lista.Count > 0 && !p[$"IsEnviarArquivo{quem}ParaSalaAtendimento"].Bool()) return (null, "Você não tem permissão para enviar arquivos a esta sala.");
            if (string.IsNullOrWhiteSpace(texto) && lista.Count == 0) return (null, "Informe a mensagem.");
            var m = new SalaMsg { MessageId = s.NovoId(), RoomInternalId = sala.internalId, UserCode = u.CodUsuario, SentByUser = true, MessageDate = DateTime.Now, Message = texto };
            foreach (var a in lista)
            {
                var bytes = Store.Bytes(a["File"].Str());
                if (bytes == null) return (null, "Arquivo anexo vazio.");
                m.Attachments.Add(new AnexoSala { FileId = s.NovoId(), FilePath = a["FilePath"].Str() ?? "arquivo", File = a["File"].Str(), FileSize = bytes.Length });
            }
            s.SalaMensagens.Add(m);
            return (m, null);
        }

        public static void Map(WebApplication app)
        {
            var g = app.Logado("/api/educational/v1/students/{ctx}");

            // An empty RA is the logged student's or guardian's own context (the panel, a room opened from it).
            Ctx Validar(HttpContext c, string ctx) { var x = RouteHelpers.Contexto(ctx); var u = RouteHelpers.LoggedUser(c); return x != null && !u.EhProfessor && (x.Codigo == "" || RouteHelpers.StoreOf(c).PodeRa(u, x.Codigo)) ? x : null; }
            IEnumerable<Sala> Salas(Store s, Ctx x) => s.Salas.Where(r => r.companyCode == x.Col && r.branchCode == x.Fil && r.levelEducationCode.ToString() == x.Tipo);
            Sala Sala(HttpContext c, Ctx x, int id) => Salas(RouteHelpers.StoreOf(c), x).FirstOrDefault(r => r.internalId == id);

            g.MapGet("/ServiceRooms", (HttpContext c, string ctx) =>
            {
                var x = Validar(c, ctx);
                return x == null ? RouteHelpers.Err(403, "Contexto não permitido para o usuário.") : RouteHelpers.Items(Salas(RouteHelpers.StoreOf(c), x));
            });

            // The user's panel: personal conversations and sent broadcasts and the conversations with the context's rooms.
            g.MapGet("/ServiceRoomPanel", (HttpContext c, string ctx) =>
            {
                var x = Validar(c, ctx); if (x == null) return RouteHelpers.Err(403, "Contexto não permitido para o usuário.");
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c); var busca = RouteHelpers.Query(c.Request, "search");
                var itens = MensagensRoutes.Painel(s, u.CodUsuario).Select(i => new ItemPainel(i.DataHora, i.Imagem, i.Mensagem,
                        i.IdMsgPessoal > 0 ? i.TotalDestinatario : i.TotalMsgNaoLida, i.MensagemLida, i.CodUsuario, i.Nome, i.IdMsgPessoal > 0 ? i.IdMsgPessoal : null, i.Assunto))
                    .Concat(Salas(s, x).Select(r => (r, conv: Conversa(s, r.internalId, u.CodUsuario).OrderByDescending(m => m.MessageDate).ToList())).Where(t => t.conv.Count > 0)
                        .Select(t => new ItemPainel(t.conv[0].MessageDate, null, t.conv[0].Message, t.conv.Count(m => !m.SentByUser && !m.IsRead), t.conv[0].SentByUser || t.conv[0].IsRead,
                            null, null, null, t.r.roomDescription, t.r.roomCode, t.r.room, t.r.companyCode, t.r.branchCode, t.r.levelEducationCode)))
                    .Where(i => string.IsNullOrEmpty(busca) || new[] { i.DestinationUser, i.Room, i.Subject, i.LastMessage }.Any(t => t?.Contains(busca, StringComparison.OrdinalIgnoreCase) == true))
                    .OrderByDescending(i => i.LastMessageDate);
                return RouteHelpers.Items(itens, RouteHelpers.QueryInt(c.Request, "page"), RouteHelpers.QueryInt(c.Request, "pageSize"));
            });

            g.MapGet("/ServiceRooms/{id:int}/Messages", (HttpContext c, string ctx, int id) =>
            {
                var x = Validar(c, ctx); if (x == null || Sala(c, x, id) == null) return RouteHelpers.NoData();
                return RouteHelpers.Items(Conversa(RouteHelpers.StoreOf(c), id, RouteHelpers.LoggedUser(c).CodUsuario).OrderByDescending(m => m.MessageDate).Select(Dto), RouteHelpers.QueryInt(c.Request, "page"), RouteHelpers.QueryInt(c.Request, "pageSize"));
            });

            g.MapPost("/ServiceRooms/{id:int}/Messages", async (HttpContext c, string ctx, int id) =>
            {
                var x = Validar(c, ctx); var sala = x == null ? null : Sala(c, x, id);
                if (sala == null) return RouteHelpers.Err(422, "Sala de atendimento não encontrada.");
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(422, "Mensagem inválida.");
                var r = Enviar(RouteHelpers.StoreOf(c), RouteHelpers.LoggedUser(c), sala, b["Message"].Str(), b["Attachments"] as JsonArray);
                if (r.Erro != null) return RouteHelpers.Err(422, r.Erro);
                return RouteHelpers.Ok(new { r.Msg.MessageId, UserMessageId = r.Msg.MessageId, RoomMessageId = r.Msg.MessageId, r.Msg.Message, Attachments = Anexos(r.Msg) });
            });

            async Task<IResult> Status(HttpContext c, string ctx, int id)
            {
                var x = Validar(c, ctx); if (x == null || Sala(c, x, id) == null) return RouteHelpers.NoData();
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(422, "Dados inválidos.");
                var conv = Conversa(RouteHelpers.StoreOf(c), id, RouteHelpers.LoggedUser(c).CodUsuario).ToList();
                foreach (var m in (b["BatchMessageUpdate"] as JsonArray ?? new JsonArray()).Select(n => conv.FirstOrDefault(v => v.MessageId == (n["MessageId"] ?? n["UserMessageId"]).Int())).Where(m => m != null))
                {
                    if (b["SetRead"].Bool() && !m.SentByUser) m.IsRead = true;
                    if (b["SetDeleted"].Bool()) m.Deleted = true;
                }
                return RouteHelpers.Ok(b);
            }
            g.MapPut("/ServiceRooms/{id:int}/Messages/Status", Status);
            g.MapPatch("/ServiceRooms/{id:int}/Messages/Status", Status);

            g.MapGet("/ServiceRooms/{id:int}/Messages/{msg:int}/Attachments/{file:int}", (HttpContext c, string ctx, int id, int msg, int file) =>
            {
                var x = Validar(c, ctx); if (x == null || Sala(c, x, id) == null) return RouteHelpers.NoData();
                var a = Conversa(RouteHelpers.StoreOf(c), id, RouteHelpers.LoggedUser(c).CodUsuario).FirstOrDefault(m => m.MessageId == msg)?.Attachments.FirstOrDefault(f => f.FileId == file);
                return a == null ? RouteHelpers.NoData() : RouteHelpers.Ok(new { a.FileId, a.FilePath, a.FileSize, a.File });
            });

            app.Logado("/api/educational/v1").MapPost("/ServiceRooms/DeleteConversations", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(422, "Dados inválidos.");
                foreach (var r in (b["ServiceRoom"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    var sala = s.Salas.FirstOrDefault(x => x.companyCode == r["CompanyCode"].Int() && x.branchCode == r["BranchCode"].Int()
                        && x.levelEducationCode == r["LevelEducationCode"].Int() && x.roomCode == r["RoomCode"].Int());
                    if (sala == null) continue;
                    foreach (var m in Conversa(s, sala.internalId, u.CodUsuario).ToList()) m.Deleted = true;
                }
                return RouteHelpers.Ok(b);
            });

            app.MapHub<SalaAtendimentoHub>("/hubs/serviceroom");

            Atendente = async (sala, codUsuario, texto) =>
            {
                var s = app.Services.GetRequiredService<Store>();
                object dto;
                await s.Gate.WaitAsync();
                try
                {
                    var m = new SalaMsg { MessageId = s.NovoId(), RoomInternalId = sala, UserCode = codUsuario, MessageDate = DateTime.Now, Message = texto };
                    s.SalaMensagens.Add(m);
                    dto = DtoHub(s, m);
                }
                finally { s.Gate.Release(); }
                await app.Services.GetRequiredService<IHubContext<SalaAtendimentoHub>>().Clients.Group(sala + "|" + codUsuario).SendAsync("AddMessage", dto);
            };
        }
    }

    /// <summary>Real-time room chat: a connection joins its own conversation with a room; messages it sends are stored and echoed to it.</summary>
    public class SalaAtendimentoHub : Hub
    {
        Store S => Context.GetHttpContext().RequestServices.GetRequiredService<Store>();
        Usuario U => S.Resolve(Context.GetHttpContext());
        string Grupo(string sala) => sala + "|" + U?.CodUsuario;

        async Task<T> Travado<T>(Func<T> f) { await S.Gate.WaitAsync(); try { return f(); } finally { S.Gate.Release(); } }

        public override async Task OnConnectedAsync()
        {
            if (await Travado(() => U) == null) { Context.Abort(); return; }
            await Clients.Caller.SendAsync("AddMessageOnConnected", Context.ConnectionId);
        }

        Sala Sala(string groupName) => S.Salas.FirstOrDefault(r => r.internalId.ToString() == groupName);

        public async Task JoinRoom(string alias, string groupName)
        {
            if (await Travado(() => Sala(groupName)) == null) { await Clients.Caller.SendAsync("AddMessageError", "Sala de atendimento não encontrada."); return; }
            await Groups.AddToGroupAsync(Context.ConnectionId, await Travado(() => Grupo(groupName)));
        }

        public async Task SendGroup(string alias, string groupName, string name, JsonObject message)
        {
            var r = await Travado(() =>
            {
                var sala = Sala(groupName);
                if (sala == null) return ((object)null, "Sala de atendimento não encontrada.", (string)null);
                // A message already stored through the REST route (it has its MessageId) is only passed on to the room; any other is stored first.
                var salva = S.SalaMensagens.FirstOrDefault(m => m.MessageId == message?["MessageId"].Int() && m.RoomInternalId == sala.internalId && m.UserCode == U.CodUsuario);
                var e = salva != null ? (salva, null) : RoomsRoutes.Enviar(S, U, sala, message?["Message"].Str(), message?["Attachments"] as JsonArray);
                return (e.Item1 == null ? null : RoomsRoutes.DtoHub(S, e.Item1), e.Item2, Grupo(groupName));
            });
            if (r.Item2 != null) await Clients.Caller.SendAsync("AddMessageError", r.Item2);
            else await Clients.Group(r.Item3).SendAsync("AddMessage", r.Item1);
        }

        public async Task ConfirmMessageReceived(string alias, string groupName, string roomInternalId, string userCode, List<JsonObject> messages)
        {
            var grupo = await Travado(() =>
            {
                foreach (var n in messages ?? new List<JsonObject>())
                    foreach (var m in S.SalaMensagens.Where(m => m.RoomInternalId.ToString() == roomInternalId && m.UserCode == U.CodUsuario && m.MessageId == (n["MessageId"] ?? n["UserMessageId"]).Int() && !m.SentByUser))
                        m.IsRead = true;
                return Grupo(groupName);
            });
            await Clients.Group(grupo).SendAsync("ConfirmMessageReceivedToUser", roomInternalId, userCode, messages);
        }
    }
}

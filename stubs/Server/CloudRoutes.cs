// Stand-in for the school's back end: the "v2" cloud API (theme, parameters, categories, notices, images, attachments, polls, devices, geolocation, telemetry) under /api/v2.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServerStub
{
    public static class CloudRoutes
    {
        static bool Visivel(Store s, Mensagem m, Usuario u) =>
            string.Equals(m.CodInstituicao ?? s.Instituicao.Guid, s.Instituicao.Guid, StringComparison.OrdinalIgnoreCase)
            && (string.IsNullOrEmpty(m.CodUsuario) || string.Equals(m.CodUsuario, u.CodUsuario, StringComparison.OrdinalIgnoreCase)
                || u.Dependentes.Contains(m.CodUsuario, StringComparer.OrdinalIgnoreCase))
            && (m.DataExpiracao == null || m.DataExpiracao >= DateTime.Today);

        /// <summary>MensagemDTO as this user sees it (read and deleted are per user).</summary>
        static JsonObject Dto(Mensagem m, Usuario u)
        {
            var n = RouteHelpers.Node(m);
            n["MensagemLida"] = m.LidaPor.Contains(u.CodUsuario);
            n["Deleted"] = m.Deleted || m.ExcluidaPor.Contains(u.CodUsuario);
            return n;
        }

        static IResult Um(object o) => o == null ? RouteHelpers.NoData() : RouteHelpers.Items(new[] { o });

        public static void Map(WebApplication app)
        {
            // Theme of the institution (anonymous).
            app.MapGet("/api/v2/AppTheme/{guid}", (HttpContext c, string guid) =>
            {
                var i = RouteHelpers.StoreOf(c).Instituicao;
                return string.Equals(guid, i.Guid, StringComparison.OrdinalIgnoreCase) ? Um(i.Tema) : RouteHelpers.NoData();
            });

            // Parameters of the institution; UrlEducaMobile is this server (anonymous: the app needs it before logging in).
            app.MapGet("/api/v2/Parametro/{guid}", (HttpContext c, string guid) =>
            {
                var i = RouteHelpers.StoreOf(c).Instituicao;
                if (!string.Equals(guid, i.Guid, StringComparison.OrdinalIgnoreCase)) return RouteHelpers.NoData();
                return Um(new
                {
                    Id = i.Guid, i.CodColigada, i.CodFilial, i.NivelEnsino, i.Nome, RequerAtualizacaoApp = false,
                    i.RouteLoginEducaMobile, i.RouteLogoutEducaMobile, UrlEducaMobile = RouteHelpers.Base(c.Request) + "/", i.VersaoRM,
                    CreatedAt = DateTime.Today.AddYears(-1), UpdatedAt = DateTime.Today
                });
            });

            var v2 = app.Logado("/api/v2");

            // Categories changed since ?data= (page/size).
            v2.MapGet("/Categoria", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var desde = RouteHelpers.Data(RouteHelpers.Query(c.Request, "data"));
                return RouteHelpers.Items(s.Categorias.Where(x => desde == null || x.UpdatedAt >= desde).OrderBy(x => x.UpdatedAt),
                    RouteHelpers.QueryInt(c.Request, "page"), RouteHelpers.QueryInt(c.Request, "size"));
            });

            // Notices for the user changed since ?data= (deleted=true also brings the deleted ones).
            v2.MapGet("/Mensagem", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c); var desde = RouteHelpers.Data(RouteHelpers.Query(c.Request, "data"));
                bool excluidas = RouteHelpers.Query(c.Request, "deleted") == "true";
                var lista = s.Mensagens.Where(m => Visivel(s, m, u) && (desde == null || m.UpdatedAt >= desde))
                    .Select(m => Dto(m, u)).Where(n => excluidas || !(bool)n["Deleted"])
                    .OrderBy(n => (DateTime)n["UpdatedAt"]);
                return RouteHelpers.Items(lista, RouteHelpers.QueryInt(c.Request, "page"), RouteHelpers.QueryInt(c.Request, "size"));
            });

            // One notice; PUT keeps MensagemLida for this user; DELETE deletes it for this user.
            v2.MapGet("/Mensagem/{id}", (HttpContext c, string id) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var m = s.Mensagens.FirstOrDefault(x => x.Id == id && Visivel(s, x, u));
                return Um(m == null ? null : Dto(m, u));
            });
            v2.MapPut("/Mensagem/{id}", async (HttpContext c, string id) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var m = s.Mensagens.FirstOrDefault(x => x.Id == id);
                if (m == null || !Visivel(s, m, u)) return RouteHelpers.NoData();
                if (!string.IsNullOrEmpty(m.CodUsuario) && !string.Equals(m.CodUsuario, u.CodUsuario, StringComparison.OrdinalIgnoreCase))
                    return RouteHelpers.Err(403, "Somente o destinatário pode alterar a mensagem.");
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(422, "Mensagem inválida.");
                if (b["MensagemLida"].Bool()) m.LidaPor.Add(u.CodUsuario); else if (b["MensagemLida"] != null) m.LidaPor.Remove(u.CodUsuario);
                m.UpdatedAt = DateTime.Now;
                return Um(Dto(m, u));
            });
            v2.MapDelete("/Mensagem/{id}", (HttpContext c, string id) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var m = s.Mensagens.FirstOrDefault(x => x.Id == id && Visivel(s, x, u));
                if (m == null) return RouteHelpers.NoData();
                m.ExcluidaPor.Add(u.CodUsuario);
                m.UpdatedAt = DateTime.Now;
                return Um(Dto(m, u));
            });

            // Images by ids (?ids=a,b or repeated ids=) and by id.
            v2.MapGet("/Imagem", (HttpContext c) =>
            {
                var ids = c.Request.Query["ids"].SelectMany(v => v.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)).ToHashSet();
                return RouteHelpers.Items(RouteHelpers.StoreOf(c).Imagens.Where(i => ids.Contains(i.Id)));
            });
            v2.MapGet("/Imagem/{id}", (HttpContext c, string id) => Um(RouteHelpers.StoreOf(c).Imagens.FirstOrDefault(i => i.Id == id)));

            // Attachments of a notice: items[0].Anexo is the JSON list [{IdArquivo, Nome, MimeType, Tamanho, Preview}].
            v2.MapGet("/MensagemAnexo/{id}", (HttpContext c, string id) =>
            {
                var a = RouteHelpers.StoreOf(c).Anexos.FirstOrDefault(x => x.Id == id);
                if (a == null) return RouteHelpers.NoData();
                var lista = a.Arquivos.Select(f => new
                {
                    f.IdArquivo, f.Nome, f.MimeType, Tamanho = Store.Bytes(f.Conteudo)?.Length ?? 0,
                    Preview = f.MimeType != null && f.MimeType.StartsWith("image/") ? f.Conteudo : null
                });
                return Um(new { a.Id, a.IdMensagemComum, Anexo = JsonSerializer.Serialize(lista, Json.Opt) });
            });

            // A poll answer by id, and this user's answer to a notice (route keeps the literal 0).
            v2.MapGet("/RespostaEnquete/{id}", (HttpContext c, string id) => Um(RouteHelpers.StoreOf(c).RespostasEnquete.FirstOrDefault(r => r.Id == id && !r.Deleted)));
            v2.MapGet("/RespostaEnquete/0/{idMensagemOrigem}", (HttpContext c, string idMensagemOrigem) =>
                Um(RouteHelpers.StoreOf(c).RespostasEnquete.FirstOrDefault(r => r.IdMensagemOrigem == idMensagemOrigem && r.CodUsuario == RouteHelpers.LoggedUser(c).CodUsuario && !r.Deleted)));

            // Answer a poll: the option must be one of the notice's, a second answer is refused (409).
            v2.MapPost("/RespostaEnquete", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var r = (await RouteHelpers.Corpo(c.Request)).As<RespostaEnquete>();
                if (r == null) return RouteHelpers.Err(422, "Resposta inválida.");
                var m = s.Mensagens.FirstOrDefault(x => x.Id == r.IdMensagemOrigem && Visivel(s, x, u));
                if (m == null || string.IsNullOrEmpty(m.OpcoesVotacaoEnquete)) return RouteHelpers.Err(422, "Enquete não encontrada.");
                var opcoes = m.OpcoesVotacaoEnquete.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                if (!opcoes.Contains(r.Resposta?.Trim())) return RouteHelpers.Err(422, "Opção de resposta inválida.");
                if (s.RespostasEnquete.Any(x => x.IdMensagemOrigem == m.Id && x.CodUsuario == u.CodUsuario && !x.Deleted))
                    return RouteHelpers.Err(409, "Enquete já respondida.");
                r.Id = Guid.NewGuid().ToString();
                r.CodUsuario = u.CodUsuario;
                r.Resposta = r.Resposta.Trim();
                r.CodInstituicao = s.Instituicao.Guid;
                r.CreatedAt = r.UpdatedAt = DateTime.Now;
                if (r.DataEnvioMensagem == default) r.DataEnvioMensagem = DateTime.Now;
                s.RespostasEnquete.Add(r);
                return Um(r);
            });

            // The user's devices (push installation and app version).
            v2.MapGet("/DispositivoUsuario", (HttpContext c) =>
            {
                var r = c.Request;
                return Um(RouteHelpers.StoreOf(c).Dispositivos.FirstOrDefault(d => d.CodUsuario == RouteHelpers.LoggedUser(c).CodUsuario && d.CodDispostivo == RouteHelpers.Query(r, "codDispositivo")
                    && d.CodColigada == RouteHelpers.QueryInt(r, "codColigada") && d.CodFilial == RouteHelpers.QueryInt(r, "codFilial")));
            });
            v2.MapPost("/DispositivoUsuario", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var d = (await RouteHelpers.Corpo(c.Request)).As<Dispositivo>();
                if (d == null || string.IsNullOrEmpty(d.CodDispostivo)) return RouteHelpers.Err(422, "Dispositivo inválido.");
                s.Dispositivos.RemoveAll(x => x.CodDispostivo == d.CodDispostivo && x.CodUsuario == u.CodUsuario);
                d.Id = Guid.NewGuid().ToString();
                d.CodUsuario = u.CodUsuario;
                d.CodInstituicao = s.Instituicao.Guid;
                d.CreatedAt = d.UpdatedAt = DateTime.Now;
                s.Dispositivos.Add(d);
                return Um(d);
            });
            v2.MapPut("/DispositivoUsuario/{id}", async (HttpContext c, string id) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var i = s.Dispositivos.FindIndex(x => x.Id == id && x.CodUsuario == u.CodUsuario);
                var d = (await RouteHelpers.Corpo(c.Request)).As<Dispositivo>();
                if (i < 0) return RouteHelpers.NoData();
                if (d == null) return RouteHelpers.Err(422, "Dispositivo inválido.");
                d.Id = id; d.CodUsuario = u.CodUsuario; d.CodInstituicao = s.Instituicao.Guid;
                d.CreatedAt = s.Dispositivos[i].CreatedAt; d.UpdatedAt = DateTime.Now;
                s.Dispositivos[i] = d;
                return Um(d);
            });
            v2.MapDelete("/DispositivoUsuario/{id}", (HttpContext c, string id) =>
            {
                var s = RouteHelpers.StoreOf(c);
                var d = s.Dispositivos.FirstOrDefault(x => x.Id == id && x.CodUsuario == RouteHelpers.LoggedUser(c).CodUsuario);
                if (d == null) return RouteHelpers.NoData();
                s.Dispositivos.Remove(d);
                d.Deleted = true;
                return Um(d);
            });

            // Geolocation of the user's device, cache log and routine telemetry are kept.
            foreach (var rota in new[] { "/GeolocalizacaoUsuario", "/ServiceCache", "/InfoRoutine" })
                v2.MapPost(rota, async (HttpContext c) =>
                {
                    var s = RouteHelpers.StoreOf(c);
                    if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(422, "Dados inválidos.");
                    b["CodUsuario"] = RouteHelpers.LoggedUser(c).CodUsuario;
                    b["Rota"] = rota;
                    b["RecebidoEm"] = DateTime.Now;
                    (rota == "/GeolocalizacaoUsuario" ? s.Geolocalizacoes : s.Telemetria).Add(b);
                    return RouteHelpers.Items(new[] { b });
                });
        }
    }
}

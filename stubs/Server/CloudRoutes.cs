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
            var n = H.Node(m);
            n["MensagemLida"] = m.LidaPor.Contains(u.CodUsuario);
            n["Deleted"] = m.Deleted || m.ExcluidaPor.Contains(u.CodUsuario);
            return n;
        }

        static IResult Um(object o) => o == null ? H.NoData() : H.Items(new[] { o });

        public static void Map(WebApplication app)
        {
            // Theme of the institution (anonymous).
            app.MapGet("/api/v2/AppTheme/{guid}", (HttpContext c, string guid) =>
            {
                var i = H.S(c).Instituicao;
                return string.Equals(guid, i.Guid, StringComparison.OrdinalIgnoreCase) ? Um(i.Tema) : H.NoData();
            });

            // Parameters of the institution; UrlEducaMobile is this server (anonymous: the app needs it before logging in).
            app.MapGet("/api/v2/Parametro/{guid}", (HttpContext c, string guid) =>
            {
                var i = H.S(c).Instituicao;
                if (!string.Equals(guid, i.Guid, StringComparison.OrdinalIgnoreCase)) return H.NoData();
                return Um(new
                {
                    Id = i.Guid, i.CodColigada, i.CodFilial, i.NivelEnsino, i.Nome, RequerAtualizacaoApp = false,
                    i.RouteLoginEducaMobile, i.RouteLogoutEducaMobile, UrlEducaMobile = H.Base(c.Request) + "/", i.VersaoRM,
                    CreatedAt = DateTime.Today.AddYears(-1), UpdatedAt = DateTime.Today
                });
            });

            var v2 = app.Logado("/api/v2");

            // Categories changed since ?data= (page/size).
            v2.MapGet("/Categoria", (HttpContext c) =>
            {
                var s = H.S(c); var desde = H.Data(H.Q(c.Request, "data"));
                return H.Items(s.Categorias.Where(x => desde == null || x.UpdatedAt >= desde).OrderBy(x => x.UpdatedAt),
                    H.QI(c.Request, "page"), H.QI(c.Request, "size"));
            });

            // Notices for the user changed since ?data= (deleted=true also brings the deleted ones).
            v2.MapGet("/Mensagem", (HttpContext c) =>
            {
                var s = H.S(c); var u = H.U(c); var desde = H.Data(H.Q(c.Request, "data"));
                bool excluidas = H.Q(c.Request, "deleted") == "true";
                var lista = s.Mensagens.Where(m => Visivel(s, m, u) && (desde == null || m.UpdatedAt >= desde))
                    .Select(m => Dto(m, u)).Where(n => excluidas || !(bool)n["Deleted"])
                    .OrderBy(n => (DateTime)n["UpdatedAt"]);
                return H.Items(lista, H.QI(c.Request, "page"), H.QI(c.Request, "size"));
            });

            // One notice; PUT keeps MensagemLida for this user; DELETE deletes it for this user.
            v2.MapGet("/Mensagem/{id}", (HttpContext c, string id) =>
            {
                var s = H.S(c); var u = H.U(c);
                var m = s.Mensagens.FirstOrDefault(x => x.Id == id && Visivel(s, x, u));
                return Um(m == null ? null : Dto(m, u));
            });
            v2.MapPut("/Mensagem/{id}", async (HttpContext c, string id) =>
            {
                var s = H.S(c); var u = H.U(c);
                var m = s.Mensagens.FirstOrDefault(x => x.Id == id);
                if (m == null || !Visivel(s, m, u)) return H.NoData();
                if (!string.IsNullOrEmpty(m.CodUsuario) && !string.Equals(m.CodUsuario, u.CodUsuario, StringComparison.OrdinalIgnoreCase))
                    return H.Err(403, "Somente o destinatário pode alterar a mensagem.");
                if (await H.Corpo(c.Request) is not JsonObject b) return H.Err(422, "Mensagem inválida.");
                if (b["MensagemLida"].Bool()) m.LidaPor.Add(u.CodUsuario); else if (b["MensagemLida"] != null) m.LidaPor.Remove(u.CodUsuario);
                m.UpdatedAt = DateTime.Now;
                return Um(Dto(m, u));
            });
            v2.MapDelete("/Mensagem/{id}", (HttpContext c, string id) =>
            {
                var s = H.S(c); var u = H.U(c);
                var m = s.Mensagens.FirstOrDefault(x => x.Id == id && Visivel(s, x, u));
                if (m == null) return H.NoData();
                m.ExcluidaPor.Add(u.CodUsuario);
                m.UpdatedAt = DateTime.Now;
                return Um(Dto(m, u));
            });

            // Images by ids (?ids=a,b or repeated ids=) and by id.
            v2.MapGet("/Imagem", (HttpContext c) =>
            {
                var ids = c.Request.Query["ids"].SelectMany(v => v.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)).ToHashSet();
                return H.Items(H.S(c).Imagens.Where(i => ids.Contains(i.Id)));
            });
            v2.MapGet("/Imagem/{id}", (HttpContext c, string id) => Um(H.S(c).Imagens.FirstOrDefault(i => i.Id == id)));

            // Attachments of a notice: items[0].Anexo is the JSON list [{IdArquivo, Nome, MimeType, Tamanho, Preview}].
            v2.MapGet("/MensagemAnexo/{id}", (HttpContext c, string id) =>
            {
                var a = H.S(c).Anexos.FirstOrDefault(x => x.Id == id);
                if (a == null) return H.NoData();
                var lista = a.Arquivos.Select(f => new
                {
                    f.IdArquivo, f.Nome, f.MimeType, Tamanho = Store.Bytes(f.Conteudo)?.Length ?? 0,
                    Preview = f.MimeType != null && f.MimeType.StartsWith("image/") ? f.Conteudo : null
                });
                return Um(new { a.Id, a.IdMensagemComum, Anexo = JsonSerializer.Serialize(lista, Json.Opt) });
            });

            // A poll answer by id, and this user's answer to a notice (route keeps the literal 0).
            v2.MapGet("/RespostaEnquete/{id}", (HttpContext c, string id) => Um(H.S(c).RespostasEnquete.FirstOrDefault(r => r.Id == id && !r.Deleted)));
            v2.MapGet("/RespostaEnquete/0/{idMensagemOrigem}", (HttpContext c, string idMensagemOrigem) =>
                Um(H.S(c).RespostasEnquete.FirstOrDefault(r => r.IdMensagemOrigem == idMensagemOrigem && r.CodUsuario == H.U(c).CodUsuario && !r.Deleted)));

            // Answer a poll: the option must be one of the notice's, a second answer is refused (409).
            v2.MapPost("/RespostaEnquete", async (HttpContext c) =>
            {
                var s = H.S(c); var u = H.U(c);
                var r = (await H.Corpo(c.Request)).As<RespostaEnquete>();
                if (r == null) return H.Err(422, "Resposta inválida.");
                var m = s.Mensagens.FirstOrDefault(x => x.Id == r.IdMensagemOrigem && Visivel(s, x, u));
                if (m == null || string.IsNullOrEmpty(m.OpcoesVotacaoEnquete)) return H.Err(422, "Enquete não encontrada.");
                var opcoes = m.OpcoesVotacaoEnquete.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                if (!opcoes.Contains(r.Resposta?.Trim())) return H.Err(422, "Opção de resposta inválida.");
                if (s.RespostasEnquete.Any(x => x.IdMensagemOrigem == m.Id && x.CodUsuario == u.CodUsuario && !x.Deleted))
                    return H.Err(409, "Enquete já respondida.");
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
                return Um(H.S(c).Dispositivos.FirstOrDefault(d => d.CodUsuario == H.U(c).CodUsuario && d.CodDispostivo == H.Q(r, "codDispositivo")
                    && d.CodColigada == H.QI(r, "codColigada") && d.CodFilial == H.QI(r, "codFilial")));
            });
            v2.MapPost("/DispositivoUsuario", async (HttpContext c) =>
            {
                var s = H.S(c); var u = H.U(c);
                var d = (await H.Corpo(c.Request)).As<Dispositivo>();
                if (d == null || string.IsNullOrEmpty(d.CodDispostivo)) return H.Err(422, "Dispositivo inválido.");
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
                var s = H.S(c); var u = H.U(c);
                var i = s.Dispositivos.FindIndex(x => x.Id == id && x.CodUsuario == u.CodUsuario);
                var d = (await H.Corpo(c.Request)).As<Dispositivo>();
                if (i < 0) return H.NoData();
                if (d == null) return H.Err(422, "Dispositivo inválido.");
                d.Id = id; d.CodUsuario = u.CodUsuario; d.CodInstituicao = s.Instituicao.Guid;
                d.CreatedAt = s.Dispositivos[i].CreatedAt; d.UpdatedAt = DateTime.Now;
                s.Dispositivos[i] = d;
                return Um(d);
            });
            v2.MapDelete("/DispositivoUsuario/{id}", (HttpContext c, string id) =>
            {
                var s = H.S(c);
                var d = s.Dispositivos.FirstOrDefault(x => x.Id == id && x.CodUsuario == H.U(c).CodUsuario);
                if (d == null) return H.NoData();
                s.Dispositivos.Remove(d);
                d.Deleted = true;
                return Um(d);
            });

            // Geolocation of the user's device, cache log and routine telemetry are kept.
            foreach (var rota in new[] { "/GeolocalizacaoUsuario", "/ServiceCache", "/InfoRoutine" })
                v2.MapPost(rota, async (HttpContext c) =>
                {
                    var s = H.S(c);
                    if (await H.Corpo(c.Request) is not JsonObject b) return H.Err(422, "Dados inválidos.");
                    b["CodUsuario"] = H.U(c).CodUsuario;
                    b["Rota"] = rota;
                    b["RecebidoEm"] = DateTime.Now;
                    (rota == "/GeolocalizacaoUsuario" ? s.Geolocalizacoes : s.Telemetria).Add(b);
                    return H.Items(new[] { b });
                });
        }
    }
}

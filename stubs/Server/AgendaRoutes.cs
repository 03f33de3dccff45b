// Stand-in for the school's back end: the RM REST agenda (kindergarten diary) routes api/educational/v1/{students|professors}/{ctx}/Schedule*.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServerStub
{
    public static class AgendaRoutes
    {
        /// <summary>The context must be the logged teacher (professors) or a student the user answers for (students).</summary>
        static Ctx Validar(HttpContext c, string who, string ctx, out IResult erro)
        {
            var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c); var x = RouteHelpers.Contexto(ctx);
            erro = null;
            if (x == null || who != "students" && who != "professors") { erro = RouteHelpers.NoData(); return null; }
            bool ok = who == "professors" ? u.EhProfessor && x.Codigo == u.CodProf : s.PodeRa(u, x.Codigo);
            if (!ok) erro = RouteHelpers.Err(403, "Contexto não permitido para o usuário.");
            return x;
        }

        static bool PodeAluno(Store s, Usuario u, string who, Ctx x, int idTurmaDisc, string ra) =>
            who == "students" ? ra == x.Codigo : s.Turmas.Any(t => t.IdTurmaDisc == idTurmaDisc && t.CodProf == u.CodProf && t.Alunos.Contains(ra));

        static (int Evento, int Acao) Ordem(Store s, RespostaAgenda r)
        {
            var ev = s.EventosAgenda.FirstOrDefault(e => e.companyCode == r.companyCode && e.scheduleCode == r.scheduleCode && e.eventCode == r.eventCode);
            return (ev?.order ?? 0, ev?.actions.FirstOrDefault(a => a.actionCode == r.actionCode)?.order ?? 0);
        }

        static object Linha(Store s, RespostaAgenda r)
        {
            var ev = s.EventosAgenda.FirstOrDefault(e => e.companyCode == r.companyCode && e.scheduleCode == r.scheduleCode && e.eventCode == r.eventCode);
            var ac = ev?.actions.FirstOrDefault(a => a.actionCode == r.actionCode);
            return new
            {
                r.code, r.companyCode, r.scheduleCode, r.eventCode, r.actionCode, r.disciplineClassCode, r.studentCode, r.classDate, r.registerDate,
                r.integerValue, r.textValue, r.dateValue, r.released, r.read, r.destiny,
                ev?.eventDescription, eventOrder = ev?.order ?? 0, ac?.actionDescription, actionOrder = ac?.order ?? 0, ac?.type,
                studentName = s.PorRa(r.studentCode)?.NomeUsuario
            };
        }

        public static void Map(WebApplication app)
        {
            var g = app.Logado("/api/educational/v1/{who}/{ctx}");

            // Events of an agenda for a destiny (P = filled by the family, R = by the teacher), visible ones, by order.
            g.MapGet("/ScheduleEvents", (HttpContext c, string who, string ctx) =>
            {
                var x = Validar(c, who, ctx, out var erro); if (erro != null) return erro;
                var r = c.Request;
                var lista = RouteHelpers.StoreOf(c).EventosAgenda.Where(e => e.companyCode == x.Col && e.scheduleCode == RouteHelpers.QueryInt(r, "scheduleCode")
                        && (RouteHelpers.Query(r, "destiny") == null || e.Destiny == RouteHelpers.Query(r, "destiny")) && (RouteHelpers.Query(r, "visible") == null || e.visible == RouteHelpers.Query(r, "visible")))
                    .OrderBy(e => e.order).Select(e => new
                    {
                        e.companyCode, e.scheduleCode, e.scheduleDescription, e.eventCode, e.eventDescription, e.eventDetail, e.visible, e.Destiny, e.ExpirationTime, e.order
                    });
                return RouteHelpers.Items(lista, RouteHelpers.QueryInt(r, "page"), RouteHelpers.QueryInt(r, "pagesize"));
            });

            // One event "{col}|{scheduleCode}|{eventCode}" with its image; expand=actions brings the visible actions.
            g.MapGet("/ScheduleEvents/{id}", (HttpContext c, string who, string ctx, string id) =>
            {
                var x = Validar(c, who, ctx, out var erro); if (erro != null) return erro;
                var p = RouteHelpers.Partes(id);
                var e = p.Length == 3 ? RouteHelpers.StoreOf(c).EventosAgenda.FirstOrDefault(v => v.companyCode.ToString() == p[0] && v.scheduleCode.ToString() == p[1] && v.eventCode.ToString() == p[2]) : null;
                if (e == null) return RouteHelpers.NoData();
                bool expandir = (RouteHelpers.Query(c.Request, "expand") ?? "").StartsWith("actions", StringComparison.OrdinalIgnoreCase);
                return RouteHelpers.Ok(new
                {
                    e.companyCode, e.scheduleCode, e.scheduleDescription, e.eventCode, e.eventDescription, e.eventDetail, e.visible, e.Destiny, e.ExpirationTime, e.order, e.EventImage,
                    actions = expandir ? e.actions.Where(a => a.visible == "S").OrderBy(a => a.order).ToList() : null
                });
            });

            // Save answers for classes × students × events × actions; new rows get a code, existing ones (code or same key) are updated.
            g.MapPost("/ScheduleStudentBatches", async (HttpContext c, string who, string ctx) =>
            {
                var x = Validar(c, who, ctx, out var erro); if (erro != null) return erro;
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(422, "Dados da agenda inválidos.");
                int col = b["CompanyId"] != null ? b["CompanyId"].Int() : x.Col, agenda = b["ScheduleCode"].Int();
                var data = (RouteHelpers.Data(b["ClassDate"].Str()) ?? DateTime.Today).Date;
                var turmas = (b["DisciplineClass"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
                var eventos = (b["Events"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
                if (turmas.Count == 0 || eventos.Count == 0) return RouteHelpers.Err(422, "Informe turma, alunos e eventos.");
                foreach (var t in turmas)
                    foreach (var ra in (t["Students"] as JsonArray ?? new JsonArray()).Select(v => v.Str()))
                        if (!PodeAluno(s, u, who, x, t["DisciplineClassCode"].Int(), ra)) return RouteHelpers.Err(403, $"Aluno {ra} não pertence à turma do usuário.");
                foreach (var ev in eventos)
                {
                    var e = s.EventosAgenda.FirstOrDefault(v => v.companyCode == col && v.scheduleCode == agenda && v.eventCode == ev["EventCode"].Int());
                    if (e == null) return RouteHelpers.Err(422, $"Evento {ev["EventCode"].Int()} não encontrado na agenda.");
                    foreach (var ac in (ev["Actions"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                    {
                        var acao = e.actions.FirstOrDefault(a => a.actionCode == ac["ActionCode"].Int());
                        if (acao == null) return RouteHelpers.Err(422, $"Ação {ac["ActionCode"].Int()} não encontrada no evento {e.eventDescription}.");
                        bool temValor = ac["IntegerValue"] != null || !string.IsNullOrEmpty(ac["TextValue"].Str()) || ac["DateValue"] != null;
                        if (acao.required == "S" && !temValor && ac["Code"] == null) return RouteHelpers.Err(422, $"Preencha \"{acao.actionDescription}\".");
                        var codigos = new List<int>(); string liberado = null;
                        foreach (var t in turmas)
                            foreach (var ra in (t["Students"] as JsonArray).Select(v => v.Str()))
                            {
                                int turma = t["DisciplineClassCode"].Int();
                                var linha = s.RespostasAgenda.FirstOrDefault(r => ac["Code"] != null && r.code == ac["Code"].Int() && r.studentCode == ra)
                                    ?? s.RespostasAgenda.FirstOrDefault(r => r.disciplineClassCode == turma && r.studentCode == ra && r.classDate == data
                                        && r.scheduleCode == agenda && r.eventCode == e.eventCode && r.actionCode == acao.actionCode && r.destiny == e.Destiny);
                                if (linha == null)
                                {
                                    linha = new RespostaAgenda
                                    {
                                        code = s.NovoId(), companyCode = col, scheduleCode = agenda, eventCode = e.eventCode, actionCode = acao.actionCode,
                                        disciplineClassCode = turma, studentCode = ra, classDate = data, destiny = e.Destiny, released = "N", read = "N"
                                    };
                                    s.RespostasAgenda.Add(linha);
                                }
                                linha.registerDate = DateTime.Now;
                                if (temValor) { linha.integerValue = ac["IntegerValue"]?.Int(); linha.textValue = ac["TextValue"].Str(); linha.dateValue = RouteHelpers.Data(ac["DateValue"].Str()); }
                                if (ac["Released"].Str() is string rel) linha.released = rel;
                                if (ac["Read"].Str() is string lido) linha.read = lido;
                                if (who == "students") linha.released = "S";
                                codigos.Add(linha.code); liberado = linha.released;
                            }
                        if (codigos.Count == 1 || ac["Code"] == null) ac["Code"] = codigos.Last();
                        ac["Released"] = liberado;
                    }
                }
                return RouteHelpers.Ok(b);
            });

            // Answers filtered by the query (companyId, disciplineClassCode, classDate, scheduleCode, eventCode, studentCode, destiny, read);
            // families only see released answers and their own notes; fields=studentCode gives the distinct students.
            g.MapGet("/ScheduleStudents", (HttpContext c, string who, string ctx) =>
            {
                var x = Validar(c, who, ctx, out var erro); if (erro != null) return erro;
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c); var r = c.Request;
                bool F(string k, Func<string, bool> teste) => RouteHelpers.Query(r, k) is not string v || v == "" || teste(v);
                var data = RouteHelpers.Data(RouteHelpers.Query(r, "classDate"))?.Date;
                var lista = s.RespostasAgenda.Where(a =>
                        F("companyId", v => a.companyCode.ToString() == v) && F("disciplineClassCode", v => a.disciplineClassCode.ToString() == v)
                        && (data == null || a.classDate == data) && F("scheduleCode", v => a.scheduleCode.ToString() == v) && F("eventCode", v => a.eventCode.ToString() == v)
                        && F("studentCode", v => a.studentCode == v) && F("destiny", v => a.destiny == v) && F("read", v => a.read == v)
                        && (who == "students" ? a.studentCode == x.Codigo && (a.released == "S" || a.destiny == "P")
                            : s.Turmas.Any(t => t.IdTurmaDisc == a.disciplineClassCode && t.CodProf == u.CodProf)))
                    .ToList();
                if (RouteHelpers.Query(r, "fields") == "studentCode")
                    return RouteHelpers.Items(lista.Select(a => a.studentCode).Distinct().Select(ra => new { studentCode = ra }));
                var ordenada = lista.OrderBy(a => Ordem(s, a).Evento).ThenBy(a => Ordem(s, a).Acao).ThenBy(a => a.eventCode).ThenBy(a => a.actionCode).Select(a => Linha(s, a));
                return RouteHelpers.Items(ordenada, RouteHelpers.QueryInt(r, "page"), RouteHelpers.QueryInt(r, "pagesize"));
            });
        }
    }
}

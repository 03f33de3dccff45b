// Stand-in for the school's back end (the education ERP: its "EducaMobile" web app, its "v2" cloud API and its TOTVS-RM-style REST API) and, under /ext, for the outside web services the app calls.
//
// README (short)
//   Start:   dotnet run --project stubs/Server -- 5080   (or -- --port 5080; prints "Server listening on http://127.0.0.1:5080")
//   Tests:   var app = Server.Start(0);  var url = Server.Address(app);  ...  await app.StopAsync();
//            Server.PagamentoAutorizado = true;   // the card gateway stand-in declines every authorisation until code sets this
//   Data:    seed.json beside the program (copied to the output); "{{hoje}}", "{{hoje+N}}", "{{hoje-N}}" become dates relative to today.
//   Roots:   Config.Host = http://127.0.0.1:PORT, Config.GUID = the seed institution GUID (B81D1A1D-04E3-4B48-A9DD-C9ACF105E76D)
//            cloud API (Config.APIAdrres, AppTheme) = {host}/api/        -> /api/v2/...
//            EducaMobile + RM REST (Parametros.UrlEducaMobile)          -> {host}/  (Auth, Mensagens/*, BannerApp/*, Account/*, api/...)
//   Seed:    institution "Colégio Dalbe Rio", GUID above; users (CodUsuario / Senha): ana.aluna / ana123 (student RA0001), bruno.aluno / bruno123 (student RA0002),
//            carla.resp / carla123 (guardian of both), daniel.prof / daniel123 (teacher P001); sign-in accounts google g-ana-001, g-carla-001, facebook fb-carla-001.
//   Session: every route that needs a user accepts the "EduSession" cookie set by POST Auth, or "Authorization: Bearer <jwt>"
//            (TokenJwt returned by Auth, or POST api/connect/token), or "Authorization: Basic base64(CodUsuario:Senha)"; else 401 {message}.
//   Answers: lists {items, hasNext}; errors {message} with 401/403/404(no data)/409/422 (never 400/502 for business errors).
//   Routes:  one file per group (AuthRoutes, CloudRoutes, MensagensRoutes, AgendaRoutes, AcademicoRoutes, FinanceRoutes, RoomsRoutes, ExternalRoutes);
//            FinanceRoutes.cs and RoomsRoutes.cs start with the "METHOD route -> body -> answer" list the client services follow.
//            Users SQLite (GET Mensagens/TurmaDisciplinaSQLite, items[0].File = zip of one .db): tables MsgUsuario, MsgResponsaveisAlunos,
//            MsgTurmaAluno, MsgTurmaDisc (entity MsgTurmaDisciplina), MsgTurmaDiscProfessor (sqlite-net, dates as ticks); columns as in MensagensRoutes.cs.
//   Outside services (stand-ins, same host):
//     /ext/ipify                              IP lookup (ipify-like): {ip}
//     /ext/{google|facebook}/token            sign-in provider: POST login_hint(=provider user id)&client_id -> access_token
//     /ext/{google|facebook}/me               token check: Bearer or ?access_token= -> {id, sub, name, email}
//     /ext/google/o/oauth2/revoke?token=      Google token revoke
//     /ext/cybersource/flex/v1/keys|tokens    Cybersource Flex key (RSA JWK) and card tokenisation (RSA-OAEP-SHA1 card number)
//     /ext/cybersource/pts/v2/payments        Cybersource authorisation  (DECLINED unless Server.PagamentoAutorizado)
//     /ext/adyen/v68/payments                 Adyen payment with encrypted fields (Refused unless Server.PagamentoAutorizado)
//     /ext/azure/push/installations/{id}      Azure Mobile push registration (Config.AzureAddress = {host}/ext/azure/)
//     /ext/azure/tables/{table}, /ext/azure/.auth/logout   Azure Mobile tables (Categoria, MensagemIndividual) and logout
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using ServerStub;

public static class Server
{
    /// <summary>Card gateway stand-in: authorisations answer paid only while a test's own code sets this to true.</summary>
    public static bool PagamentoAutorizado { get; set; }

    public static WebApplication Start(int port, string dataFile = null)
    {
        var dir = Path.GetDirectoryName(typeof(Server).Assembly.Location);
        dataFile ??= Path.Combine(dir, "seed.json");
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = dir, Args = Array.Empty<string>() });
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(o => o.Listen(IPAddress.Loopback, port));
        builder.Services.AddSingleton(Store.Load(dataFile));
        builder.Services.ConfigureHttpJsonOptions(o => Json.Configure(o.SerializerOptions));
        builder.Services.AddSignalR().AddJsonProtocol(o => Json.Configure(o.PayloadSerializerOptions));
        var app = builder.Build();
        var gate = app.Services.GetRequiredService<Store>().Gate;
        app.Use(async (ctx, next) =>
        {
            if (ctx.Request.Path.StartsWithSegments("/hubs")) { await next(); return; }
            await gate.WaitAsync();
            try { await next(); } finally { gate.Release(); }
        });
        AuthRoutes.Map(app);
        CloudRoutes.Map(app);
        MensagensRoutes.Map(app);
        AgendaRoutes.Map(app);
        AcademicoRoutes.Map(app);
        FinanceRoutes.Map(app);
        RoomsRoutes.Map(app);
        ExternalRoutes.Map(app);
        app.Start();
        return app;
    }

    public static string Address(WebApplication app) =>
        app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
}

public static class Program
{
    public static void Main(string[] args)
    {
        int port = 5080;
        for (int i = 0; i < args.Length; i++)
            if (int.TryParse(args[i], out var p)) port = p;
        var app = Server.Start(port);
        Console.WriteLine("Server listening on " + Server.Address(app));
        app.WaitForShutdown();
    }
}

namespace ServerStub
{
    /// <summary>JSON as the app's Newtonsoft parsing accepts it: names as declared, nulls left out, case-insensitive and lenient in.</summary>
    public static class Json
    {
        public static readonly JsonSerializerOptions Opt = Configure(new JsonSerializerOptions());

        public static JsonSerializerOptions Configure(JsonSerializerOptions o)
        {
            o.PropertyNameCaseInsensitive = true;
            o.PropertyNamingPolicy = null;
            o.IncludeFields = true;
            o.Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
            o.DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull;
            o.NumberHandling = JsonNumberHandling.AllowReadingFromString;
            o.Converters.Add(new LenientString());
            o.Converters.Add(new LenientInt());
            return o;
        }

        class LenientString : JsonConverter<string>
        {
            public override string Read(ref Utf8JsonReader r, Type t, JsonSerializerOptions o) => r.TokenType switch
            {
                JsonTokenType.String => r.GetString(),
                JsonTokenType.Number => System.Text.Encoding.UTF8.GetString(r.ValueSpan),
                JsonTokenType.True => "true",
                JsonTokenType.False => "false",
                JsonTokenType.Null => null,
                _ => JsonDocument.ParseValue(ref r).RootElement.GetRawText()
            };
            public override void Write(Utf8JsonWriter w, string v, JsonSerializerOptions o) => w.WriteStringValue(v);
        }

        class LenientInt : JsonConverter<int>
        {
            public override bool HandleNull => true;
            public override int Read(ref Utf8JsonReader r, Type t, JsonSerializerOptions o) => r.TokenType switch
            {
                JsonTokenType.Number => r.TryGetInt32(out var i) ? i : (int)r.GetDecimal(),
                JsonTokenType.String => int.TryParse(r.GetString(), out var s) ? s : 0,
                _ => 0
            };
            public override void Write(Utf8JsonWriter w, int v, JsonSerializerOptions o) => w.WriteNumberValue(v);
        }
    }

    /// <summary>Helpers shared by the route files.</summary>
    public static class RouteHelpers
    {
        public static IResult Err(int status, string message) => Results.Json(new { message }, Json.Opt, statusCode: status);
        public static IResult NoData() => Err(404, "Nenhum registro encontrado.");
        public static IResult Ok(object o) => Results.Json(o, Json.Opt);

        /// <summary>{items, hasNext}; page counts from 1 (0 = 1), size 0 = everything.</summary>
        public static IResult Items<T>(IEnumerable<T> all, int page = 0, int size = 0)
        {
            var list = all.ToList();
            if (size <= 0) return Ok(new { items = list, hasNext = false });
            int p = Math.Max(page, 1);
            return Ok(new { items = list.Skip((p - 1) * size).Take(size).ToList(), hasNext = list.Count > p * size });
        }

        public static string Query(HttpRequest r, string k) => r.Query.TryGetValue(k, out var v) ? v.ToString() : null;
        public static int QueryInt(HttpRequest r, string k, int def = 0) => int.TryParse(Query(r, k), out var i) ? i : def;
        public static Usuario LoggedUser(HttpContext c) => c.Items["usuario"] as Usuario;
        public static Store StoreOf(HttpContext c) => c.RequestServices.GetRequiredService<Store>();
        public static string Base(HttpRequest r) => $"{r.Scheme}://{r.Host}";

        /// <summary>Dates as the client sends them: "yyyy-MM-dd HH:mm:ss.fffffff" with a raw, %20 or + space.</summary>
        public static DateTime? Data(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            var st = System.Globalization.DateTimeStyles.AssumeLocal;
            if (DateTimeOffset.TryParse(s, ci, st, out var d) || DateTimeOffset.TryParse(Uri.UnescapeDataString(s.Replace('+', ' ')), ci, st, out d)) return d.LocalDateTime;
            return null;
        }

        /// <summary>Route group whose endpoints need a logged user (cookie, bearer JWT or basic); 401 {message} otherwise.</summary>
        public static RouteGroupBuilder Logado(this IEndpointRouteBuilder app, string prefix = "") =>
            app.MapGroup(prefix).AddEndpointFilter(async (ic, next) =>
            {
                var u = StoreOf(ic.HttpContext).Resolve(ic.HttpContext);
                if (u == null) return Err(401, "Usuário não autenticado.");
                ic.HttpContext.Items["usuario"] = u;
                return await next(ic);
            });

        /// <summary>RM context "{CodColigada}|{CodFilial}|{CodTipoCurso}|{RA or CodProf}" ('|' raw or %7C).</summary>
        public static Ctx Contexto(string ctx)
        {
            var p = Uri.UnescapeDataString(ctx ?? "").Split('|');
            return p.Length < 4 ? null : new Ctx(int.TryParse(p[0], out var c) ? c : 0, int.TryParse(p[1], out var f) ? f : 0, p[2], string.Join("|", p.Skip(3)));
        }

        static readonly System.Text.Json.Nodes.JsonNodeOptions CI = new() { PropertyNameCaseInsensitive = true };

        /// <summary>The request body as JSON nodes (property names without regard to case); a form becomes an object of strings.</summary>
        public static async System.Threading.Tasks.Task<System.Text.Json.Nodes.JsonNode> Corpo(HttpRequest r)
        {
            if (r.HasFormContentType)
            {
                var o = new System.Text.Json.Nodes.JsonObject(CI);
                foreach (var kv in await r.ReadFormAsync()) o[kv.Key] = kv.Value.ToString();
                return o;
            }
            var t = await new StreamReader(r.Body).ReadToEndAsync();
            return Parse(t);
        }

        public static System.Text.Json.Nodes.JsonNode Parse(string t)
        {
            if (string.IsNullOrWhiteSpace(t)) return new System.Text.Json.Nodes.JsonObject(CI);
            try { return System.Text.Json.Nodes.JsonNode.Parse(t, CI); } catch (JsonException) { return null; }
        }

        public static string Str(this System.Text.Json.Nodes.JsonNode n) =>
            n == null ? null : n is System.Text.Json.Nodes.JsonValue v && v.TryGetValue<string>(out var s) ? s
            : n.GetValueKind() == JsonValueKind.String ? n.ToJsonString().Trim('"') : n.GetValueKind() == JsonValueKind.Null ? null : n.ToJsonString();
        public static int Int(this System.Text.Json.Nodes.JsonNode n) => int.TryParse(Str(n), out var i) ? i : decimal.TryParse(Str(n), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d) ? (int)d : 0;
        public static decimal Dec(this System.Text.Json.Nodes.JsonNode n) => decimal.TryParse(Str(n)?.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : 0;
        public static bool Bool(this System.Text.Json.Nodes.JsonNode n) => Str(n) is string v && (v == "true" || v == "True" || v == "S" || v == "1");
        public static T As<T>(this System.Text.Json.Nodes.JsonNode n) => n == null ? default : n.Deserialize<T>(Json.Opt);
        public static System.Text.Json.Nodes.JsonObject Node(object o) => JsonSerializer.SerializeToNode(o, Json.Opt).AsObject();

        public static string[] Partes(string id) => Uri.UnescapeDataString(id ?? "").Split('|');
    }

    public record Ctx(int Col, int Fil, string Tipo, string Codigo);
}

// Stand-in for the school's back end: RM REST library, digital student card, class check-in (with the portal page it opens) and address look-ups.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServerStub
{
    /// <summary>
    /// Maps HTTP routes under the "/api/educational/v1" group created by app.Logado, plus two pages
    /// outside it. Every handler answers from the Store returned by RouteHelpers.StoreOf. Library
    /// routes list units for the logged user's company code and search publications by whichever of
    /// title, author or subject appears first in the query. A student card is built only when the
    /// id matches both the user's code and the institution GUID, and teachers get no data. Each
    /// card's QR code and validation link carry the first 16 hex characters of a SHA-256 hash of
    /// institution GUID, company code and RA, and the validation page recomputes this for every
    /// student to find a match. The check-in POST decrypts its token with an AES key derived from
    /// the server's current date. It requires the token's time within 10 minutes of the server
    /// clock, RAs the user may act for, and a class within its radius by haversine distance (Earth
    /// radius 6,371,000 m). It then stores a record and returns it encrypted with the same key.
    /// </summary>
    public static class AcademicoRoutes
    {
        static readonly string[] CamposBusca = { "title", "author", "subject" };

        /// <summary>Check-in crypto: AES-128-CBC, zero IV, PKCS7, key = UTF8 of the server's date as "dd/MM/yyyy 00:00".</summary>
        static Aes Chave()
        {
            var aes = Aes.Create();
            aes.Key = Encoding.UTF8.GetBytes(DateTime.Now.Date.ToString("dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture));
            aes.IV = new byte[16];
            return aes;
        }

        static string Codigo(Store s, Usuario a) =>
            Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes($"{s.Instituicao.Guid}|{a.CodColigada}|{a.RA}"))).Substring(0, 16);

        static double Distancia(double lat1, double lon1, double lat2, double lon2)
        {
            double R = 6371000, dLat = (lat2 - lat1) * Math.PI / 180, dLon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * R * Math.Asin(Math.Sqrt(a));
        }

        static double Num(JsonNode n) => double.TryParse(n.Str(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : double.NaN;

        public static void Map(WebApplication app)
        {
            var v1 = app.Logado("/api/educational/v1");

            // Library units of the user's institution.
            v1.MapGet("/libraryunitcontexts", (HttpContext c) =>
                RouteHelpers.Items(RouteHelpers.StoreOf(c).UnidadesBiblioteca.Where(x => x.companyCode == RouteHelpers.LoggedUser(c).CodColigada).OrderBy(x => x.libraryUnitDescription)));

            // Search fields of a unit "{col}|{fil}|{unit}" (the code is the query name of the publication search).
            v1.MapGet("/searchfields/{id}", (HttpContext c, string id) =>
            {
                var p = RouteHelpers.Partes(id);
                var un = RouteHelpers.StoreOf(c).UnidadesBiblioteca.FirstOrDefault(x => p.Length == 3 && x.companyCode.ToString() == p[0] && x.branchCode.ToString() == p[1] && x.libraryUnitCode.ToString() == p[2]);
                if (un == null) return RouteHelpers.NoData();
                return RouteHelpers.Items(new[] { new { code = "title", description = "Título" }, new { code = "author", description = "Autor" }, new { code = "subject", description = "Assunto" } });
            });

            // Publications of a unit whose {field} contains the text (CompanyCode, BranchCode, LibraryUnitCode, title|author|subject).
            v1.MapGet("/publications", (HttpContext c) =>
            {
                var r = c.Request;
                var campo = CamposBusca.FirstOrDefault(k => r.Query.ContainsKey(k));
                var texto = campo == null ? "" : RouteHelpers.Query(r, campo);
                var lista = RouteHelpers.StoreOf(c).Publicacoes.Where(x => x.companyCode == RouteHelpers.QueryInt(r, "CompanyCode") && x.branchCode == RouteHelpers.QueryInt(r, "BranchCode") && x.libraryUnitCode == RouteHelpers.QueryInt(r, "LibraryUnitCode")
                        && (campo == null || (campo == "title" ? x.title : campo == "author" ? x.author : x.subject)?.Contains(texto, StringComparison.OrdinalIgnoreCase) == true))
                    .Select(x => new { x.id, x.title, x.author, x.subject, x.type, x.abnt, x.companyCode, x.branchCode, x.libraryUnitCode, hasCover = x.cover != null });
                return RouteHelpers.Items(lista);
            });

            // A publication's cover (fields=cover) or its details with the copies (expand=Exemplaries).
            v1.MapGet("/publications/{id}", (HttpContext c, string id) =>
            {
                var x = RouteHelpers.StoreOf(c).Publicacoes.FirstOrDefault(p => p.id == Uri.UnescapeDataString(id));
                if (x == null) return RouteHelpers.NoData();
                if (RouteHelpers.Query(c.Request, "fields") == "cover") return x.cover == null ? RouteHelpers.NoData() : RouteHelpers.Ok(new { x.id, x.cover });
                bool exemplares = string.Equals(RouteHelpers.Query(c.Request, "expand"), "Exemplaries", StringComparison.OrdinalIgnoreCase);
                return RouteHelpers.Ok(new { x.id, x.title, x.author, x.subject, x.type, x.abnt, x.details, x.marc, x.catalogCard, exemplaries = exemplares ? x.exemplaries : null });
            });

            // Digital student cards "{CodUsuario}|{GUID}": one per student the user answers for.
            v1.MapGet("/students/{id}/carteirinhadigital", (HttpContext c, string id) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c); var p = RouteHelpers.Partes(id);
                if (p.Length != 2 || !string.Equals(p[0], u.CodUsuario, StringComparison.OrdinalIgnoreCase) || !string.Equals(p[1], s.Instituicao.Guid, StringComparison.OrdinalIgnoreCase))
                    return RouteHelpers.Err(403, "Carteirinha não disponível para este usuário.");
                if (u.EhProfessor) return RouteHelpers.NoData();
                var baseUrl = RouteHelpers.Base(c.Request);
                return RouteHelpers.Items(s.Alunos(u).Select(a => new
                {
                    name = a.NomeUsuario, ra = a.RA, course = a.Curso, companyName = s.Instituicao.Nome, photo = a.Imagem, birthDate = a.DataNascimento,
                    companyCode = a.CodColigada, branchCode = a.CodFilial, validity = new DateTime(DateTime.Today.Year, 12, 31),
                    qrCode = $"{s.Instituicao.Guid}|{a.CodColigada}|{a.RA}|{Codigo(s, a)}",
                    validationUrl = $"{baseUrl}/carteirinha/validar/{Codigo(s, a)}"
                }));
            });

            // The authenticity page the card's validation QR code / link opens.
            app.MapGet("/carteirinha/validar/{codigo}", (HttpContext c, string codigo) =>
            {
                var s = RouteHelpers.StoreOf(c);
                var a = s.Usuarios.FirstOrDefault(x => x.EhAluno && Codigo(s, x) == codigo);
                return a == null ? Results.Content("<html><body><h1>Carteirinha inválida</h1></body></html>", "text/html; charset=utf-8", null, 404)
                    : Results.Content($"<html><body><h1>Carteirinha válida</h1><p>{a.NomeUsuario} - RA {a.RA} - {s.Instituicao.Nome}</p></body></html>", "text/html; charset=utf-8");
            });

            // The server's clock (latitude/longitude are ignored).
            v1.MapGet("/GeolocalizationDateTime", () => RouteHelpers.Items(new[] { new { CurrentTime = DateTime.Now } }));

            // Decrypt the location token, check date, contexts and the class area; answer a server token for the portal.
            v1.MapPost("/GeolocalizationToken", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var token = (await RouteHelpers.Corpo(c.Request))?["Token"].Str();
                JsonObject dados;
                try
                {
                    using var aes = Chave();
                    dados = JsonNode.Parse(aes.DecryptCbc(Convert.FromBase64String(token ?? ""), aes.IV), new JsonNodeOptions { PropertyNameCaseInsensitive = true }) as JsonObject;
                }
                catch (Exception e) when (e is CryptographicException || e is FormatException || e is JsonException) { dados = null; }
                if (dados == null) return RouteHelpers.Err(422, "Token de localização inválido.");
                var hora = RouteHelpers.Data(dados["CurrentTime"].Str());
                if (hora == null || Math.Abs((DateTime.Now - hora.Value).TotalMinutes) > 10) return RouteHelpers.Err(422, "Data e hora da localização fora do horário do servidor.");
                double lat = Num(dados["Latitude"]), lon = Num(dados["Longitude"]);
                if (double.IsNaN(lat) || double.IsNaN(lon)) return RouteHelpers.Err(422, "Localização não informada.");
                var ras = (dados["Contexts"] as JsonArray ?? new JsonArray()).Select(x => x["AcademicRegister"].Str()).Where(ra => ra != null).ToList();
                if (ras.Count == 0 || ras.Any(ra => !s.PodeRa(u, ra))) return RouteHelpers.Err(403, "Contexto acadêmico não permitido para o usuário.");
                var aulas = s.CheckInAulas.Where(a => s.Turmas.Any(t => t.IdTurmaDisc == a.IdTurmaDisc && t.Alunos.Intersect(ras).Any())
                    && Distancia(lat, lon, a.Latitude, a.Longitude) <= a.Raio).ToList();
                if (aulas.Count == 0) return RouteHelpers.Err(422, "Você não está no local de nenhuma aula para fazer o check-in.");
                var registro = new JsonObject
                {
                    ["Id"] = s.NovoId(), ["CodUsuario"] = u.CodUsuario, ["Data"] = DateTime.Now, ["Latitude"] = lat, ["Longitude"] = lon,
                    ["Turmas"] = new JsonArray(aulas.Select(a => (JsonNode)a.IdTurmaDisc).ToArray()), ["RAs"] = new JsonArray(ras.Select(r => (JsonNode)r).ToArray())
                };
                s.CheckIns.Add(registro);
                using var chave = Chave();
                return RouteHelpers.Ok(new { Token = Convert.ToBase64String(chave.EncryptCbc(Encoding.UTF8.GetBytes(registro.ToJsonString()), chave.IV)) });
            });

            // The TOTVS portal page the check-in web view opens (UrlFrameHTML defaults to this server).
            app.MapGet("/web/app/Edu/PortalGestaoEducacional/", () =>
                Results.Content("<html><body><h1>Portal Gestão Educacional</h1><p>Check-in de aula</p></body></html>", "text/html; charset=utf-8"));

            // Countries, states, ZIP codes for the card holder's address.
            v1.MapGet("/location/countries", (HttpContext c) => RouteHelpers.Items(RouteHelpers.StoreOf(c).Paises));
            v1.MapGet("/location/states", (HttpContext c) =>
                RouteHelpers.Items(RouteHelpers.StoreOf(c).Estados.Where(e => string.Equals(e["countryAbbreviation"].Str(), RouteHelpers.Query(c.Request, "countryAbbreviation"), StringComparison.OrdinalIgnoreCase))));
            v1.MapGet("/location/zip-code/{cep}", (HttpContext c, string cep) =>
            {
                var digitos = new string(cep.Where(char.IsDigit).ToArray());
                if (digitos.Length != 8) return RouteHelpers.Err(422, "CEP inválido.");
                var z = RouteHelpers.StoreOf(c).Ceps.FirstOrDefault(x => x["zipCode"].Str() == digitos);
                return z == null ? RouteHelpers.NoData() : RouteHelpers.Ok(z);
            });
        }
    }
}

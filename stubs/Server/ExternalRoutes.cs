// Stand-in for the outside web services the app calls (under /ext on the same host): IP lookup (ipify-like), Google/Facebook sign-in, the card gateway (Cybersource Flex and authorisation, Adyen; declined unless Server.PagamentoAutorizado), Azure Mobile push and tables.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServerStub
{
    /// <summary>The card gateway stand-in, also used in-process by the finance routes.</summary>
    public static class Gateway
    {
        static string B64Url(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        public static string KeyId(Store s) => Convert.ToHexString(SHA256.HashData(s.ChaveFlex.ExportParameters(false).Modulus)).Substring(0, 32);

        public static object Chave(Store s)
        {
            var p = s.ChaveFlex.ExportParameters(false);
            var kid = KeyId(s);
            return new
            {
                keyId = kid,
                der = new { format = "X.509", algorithm = "RSA", publicKey = Convert.ToBase64String(s.ChaveFlex.ExportSubjectPublicKeyInfo()) },
                jwk = new { kty = "RSA", use = "enc", kid, n = B64Url(p.Modulus), e = Convert.ToBase64String(p.Exponent) }
            };
        }

        static bool Luhn(string n)
        {
            int soma = 0;
            for (int i = 0; i < n.Length; i++)
            {
                int d = n[n.Length - 1 - i] - '0';
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                soma += d;
            }
            return soma % 10 == 0;
        }

        /// <summary>A card field encrypted with the gateway's public key (RSA-OAEP SHA-1, base64), or null.</summary>
        public static string Decifrar(Store s, string cifrado)
        {
            try { return Encoding.UTF8.GetString(s.ChaveFlex.Decrypt(Convert.FromBase64String(cifrado ?? ""), RSAEncryptionPadding.OaepSHA1)); }
            catch (Exception e) when (e is CryptographicException || e is FormatException) { return null; }
        }

        public static string Mascara(string numero) => numero.Length < 10 ? numero : numero.Substring(0, 6) + new string('X', numero.Length - 10) + numero.Substring(numero.Length - 4);

        /// <summary>Tokenise a card: valid number (Luhn) and expiry; the token is kept for payments and wallet cards.</summary>
        public static (string Token, string MaskedPan, string Erro) Tokenizar(Store s, string numero, string tipo, string mes, string ano)
        {
            numero = new string((numero ?? "").Where(char.IsDigit).ToArray());
            if (numero.Length < 13 || numero.Length > 19 || !Luhn(numero)) return (null, null, "Número do cartão inválido.");
            if (!int.TryParse(mes, out var m) || !int.TryParse(ano, out var a) || m < 1 || m > 12) return (null, null, "Validade do cartão inválida.");
            if (a < 100) a += 2000;
            if (new DateTime(a, m, 1).AddMonths(1) <= DateTime.Today) return (null, null, "Cartão vencido.");
            var token = "cs" + Convert.ToHexString(RandomNumberGenerator.GetBytes(12));
            s.CartoesTokenizados[token] = new JsonObject { ["maskedPan"] = Mascara(numero), ["cardType"] = tipo, ["mes"] = m, ["ano"] = a };
            return (token, Mascara(numero), null);
        }

        /// <summary>An authorisation: paid only while Server.PagamentoAutorizado is true.</summary>
        public static JsonObject Autorizar(Store s, decimal valor)
        {
            bool ok = Server.PagamentoAutorizado;
            return new JsonObject
            {
                ["autorizado"] = ok, ["valor"] = valor, ["transactionID"] = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)),
                ["authorizationCode"] = ok ? RandomNumberGenerator.GetInt32(100000, 999999).ToString() : null,
                ["nsu"] = ok ? s.NovoId().ToString("D9") : null,
                ["motivo"] = ok ? null : "Transação recusada pelo emissor do cartão."
            };
        }
    }

    public static class ExternalRoutes
    {
        static string TokenDe(HttpRequest r)
        {
            string auth = r.Headers.Authorization;
            return auth != null && auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : RouteHelpers.Query(r, "access_token") ?? RouteHelpers.Query(r, "token");
        }

        public static void Map(WebApplication app)
        {
            // IP lookup (ipify-like): the caller's address.
            app.MapGet("/ext/ipify", (HttpContext c) => RouteHelpers.Ok(new { ip = c.Connection.RemoteIpAddress?.MapToIPv4().ToString() }));

            // Sign-in providers: issue a token for a provider account (login_hint = the account id) of the app's client id, check it, revoke it.
            app.MapPost("/ext/{provedor}/token", async (HttpContext c, string provedor) =>
            {
                var s = RouteHelpers.StoreOf(c); var b = await RouteHelpers.Corpo(c.Request) as JsonObject ?? new JsonObject();
                var id = b["login_hint"].Str() ?? b["user_id"].Str();
                var app_ = provedor == "google" ? s.Instituicao.Tema["GoogleAppId"].Str() : provedor == "facebook" ? s.Instituicao.Tema["FacebookAppId"].Str() : null;
                if (app_ == null) return Results.Json(new { error = "unsupported_provider" }, statusCode: 404);
                if (b["client_id"].Str() is string cli && cli != app_) return Results.Json(new { error = "invalid_client" }, statusCode: 401);
                if (!s.Usuarios.Any(u => u.OAuth.TryGetValue(provedor, out var x) && x == id)) return Results.Json(new { error = "access_denied" }, statusCode: 401);
                var token = provedor.Substring(0, 2) + "." + Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
                // The token stays accepted until it is revoked, and expires_in is only reported. A
                // Google access token, by contrast, stops being accepted once that lifetime has
                // passed.
                s.OAuthTokens[token] = (provedor, id);
                return RouteHelpers.Ok(new { access_token = token, token_type = "Bearer", expires_in = 3600, user_id = id });
            });
            app.MapGet("/ext/{provedor}/me", (HttpContext c, string provedor) =>
            {
                var s = RouteHelpers.StoreOf(c);
                if (!s.OAuthTokens.TryGetValue(TokenDe(c.Request) ?? "", out var t) || t.Provedor != provedor) return Results.Json(new { error = "invalid_token" }, statusCode: 401);
                var u = s.Usuarios.First(x => x.OAuth.TryGetValue(provedor, out var id) && id == t.Id);
                return RouteHelpers.Ok(new { id = t.Id, sub = t.Id, name = u.NomeUsuario, email = u.Email });
            });
            app.MapPost("/ext/google/o/oauth2/revoke", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c);
                var token = RouteHelpers.Query(c.Request, "token") ?? (await RouteHelpers.Corpo(c.Request))?["token"].Str();
                if (token == null || !s.OAuthTokens.Remove(token)) return Results.Json(new { error = "invalid_token" }, statusCode: 400);
                return RouteHelpers.Ok(new { });
            });

            // Cybersource Flex: public key, then tokenisation of the RSA-OAEP(SHA-1) encrypted card number.
            app.MapPost("/ext/cybersource/flex/v1/keys", (HttpContext c) => RouteHelpers.Ok(Gateway.Chave(RouteHelpers.StoreOf(c))));
            app.MapPost("/ext/cybersource/flex/v1/tokens", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var b = await RouteHelpers.Corpo(c.Request) as JsonObject; var card = b?["cardInfo"] as JsonObject;
                if (card == null) return Results.Json(new { responseStatus = new { reason = "VALIDATION_ERROR", message = "cardInfo obrigatório" } }, statusCode: 422);
                var numero = Gateway.Decifrar(s, card["cardNumber"].Str());
                if (numero == null) return Results.Json(new { responseStatus = new { reason = "DECRYPTION_ERROR", message = "Número do cartão não pôde ser decifrado." } }, statusCode: 422);
                var t = Gateway.Tokenizar(s, numero, card["cardType"].Str(), card["cardExpirationMonth"].Str(), card["cardExpirationYear"].Str());
                if (t.Erro != null) return Results.Json(new { responseStatus = new { reason = "VALIDATION_ERROR", message = t.Erro } }, statusCode: 422);
                return RouteHelpers.Ok(new { keyId = b["keyId"].Str(), token = t.Token, maskedPan = t.MaskedPan, cardType = card["cardType"].Str(), timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
            });

            // Card authorisation (Cybersource and Adyen): declined unless a test set Server.PagamentoAutorizado.
            app.MapPost("/ext/cybersource/pts/v2/payments", async (HttpContext c) =>
            {
                var b = await RouteHelpers.Corpo(c.Request);
                var a = Gateway.Autorizar(RouteHelpers.StoreOf(c), b?["orderInformation"]?["amountDetails"]?["totalAmount"].Dec() ?? 0);
                return Results.Json(new
                {
                    id = a["transactionID"].Str(), status = a["autorizado"].Bool() ? "AUTHORIZED" : "DECLINED",
                    processorInformation = new { approvalCode = a["authorizationCode"].Str() }, errorInformation = a["autorizado"].Bool() ? null : new { reason = "PROCESSOR_DECLINED", message = a["motivo"].Str() }
                }, Json.Opt, statusCode: 201);
            });
            app.MapPost("/ext/adyen/v68/payments", async (HttpContext c) =>
            {
                var b = await RouteHelpers.Corpo(c.Request);
                if (string.IsNullOrEmpty(b?["paymentMethod"]?["encryptedCardNumber"].Str())) return Results.Json(new { status = 422, errorCode = "101", message = "Invalid card number" }, statusCode: 422);
                var a = Gateway.Autorizar(RouteHelpers.StoreOf(c), (b["amount"]?["value"].Dec() ?? 0) / 100);
                return RouteHelpers.Ok(new { pspReference = a["transactionID"].Str(), resultCode = a["autorizado"].Bool() ? "Authorised" : "Refused", refusalReason = a["motivo"].Str() });
            });

            // Azure Mobile Apps: push installations (kept) and the legacy tables.
            app.MapPut("/ext/azure/push/installations/{id}", async (HttpContext c, string id) =>
            {
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b || string.IsNullOrEmpty(b["pushChannel"].Str())) return Results.Json(new { error = "pushChannel obrigatório" }, statusCode: 422);
                b["installationId"] = id;
                RouteHelpers.StoreOf(c).PushInstalacoes[id] = b;
                return Results.NoContent();
            });
            app.MapDelete("/ext/azure/push/installations/{id}", (HttpContext c, string id) => { RouteHelpers.StoreOf(c).PushInstalacoes.Remove(id); return Results.NoContent(); });
            app.MapPost("/ext/azure/.auth/logout", () => Results.Ok());

            var tabelas = app.Logado("/ext/azure/tables");
            tabelas.MapGet("/{tabela}", (HttpContext c, string tabela) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c); var r = c.Request;
                var linhas = Linhas(s, u, tabela);
                if (linhas == null) return RouteHelpers.NoData();
                bool excluidas = RouteHelpers.Query(r, "__includeDeleted") == "true";
                // Only `field eq 'text'` clauses are applied here, each one narrowing the rows
                // with a case-insensitive match, and any other part of $filter (or, not, numbers,
                // functions) is ignored. Azure Mobile Apps evaluates the whole OData expression.
                foreach (Match m in Regex.Matches(RouteHelpers.Query(r, "$filter") ?? "", @"(\w+) eq '([^']*)'"))
                    linhas = linhas.Where(x => string.Equals(x[m.Groups[1].Value].Str(), m.Groups[2].Value, StringComparison.OrdinalIgnoreCase)).ToList();
                var lista = linhas.Where(x => excluidas || !x["deleted"].Bool()).Skip(RouteHelpers.QueryInt(r, "$skip")).Take(RouteHelpers.QueryInt(r, "$top", 50)).ToList();
                return RouteHelpers.Ok(lista);
            });
            tabelas.MapDelete("/{tabela}/{id}", (HttpContext c, string tabela, string id) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                if (tabela != "MensagemIndividual") return Results.Json(new { error = "Operação não permitida." }, statusCode: 405);
                var m = s.Mensagens.FirstOrDefault(x => x.Id == id);
                if (m == null) return RouteHelpers.NoData();
                m.ExcluidaPor.Add(u.CodUsuario);
                m.UpdatedAt = DateTime.Now;
                return RouteHelpers.Ok(Linhas(s, u, tabela).First(x => x["id"].Str() == id));
            });
        }

        static List<JsonObject> Linhas(Store s, Usuario u, string tabela)
        {
            IEnumerable<(object Item, string Id, DateTime Atualizado, bool Excluido)> fonte = tabela switch
            {
                "Categoria" => s.Categorias.Select(x => ((object)x, x.Id, x.UpdatedAt, x.Deleted)),
                "MensagemIndividual" => s.Mensagens.Where(m => string.IsNullOrEmpty(m.CodUsuario) || string.Equals(m.CodUsuario, u.CodUsuario, StringComparison.OrdinalIgnoreCase))
                    .Select(m => ((object)m, m.Id, m.UpdatedAt, m.Deleted || m.ExcluidaPor.Contains(u.CodUsuario))),
                _ => null
            };
            return fonte?.Select(x =>
            {
                var n = RouteHelpers.Node(x.Item);
                n["id"] = x.Id; n["updatedAt"] = x.Atualizado; n["deleted"] = x.Excluido; n["version"] = Convert.ToBase64String(BitConverter.GetBytes(x.Atualizado.Ticks));
                if (x.Item is Mensagem m) n["MensagemLida"] = m.LidaPor.Contains(u.CodUsuario);
                return n;
            }).ToList();
        }
    }
}

// Stand-in for the school's back end: log in (EducaMobile Auth, RM api/connect/token, academic portal form login), password change, RM menu permissions, context menus, the privacy and app store pages.
using System;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServerStub
{
    public static class AuthRoutes
    {
        /// <summary>Who the body names: CodUsuario + Senha, or a sign-in token (OAuthAccessToken/OAuthType) issued by the /ext provider stand-in.</summary>
        static Usuario Autenticar(Store s, JsonObject b, out string erro)
        {
            erro = "Usuário ou senha inválidos.";
            var token = b["OAuthAccessToken"].Str();
            if (!string.IsNullOrEmpty(token))
            {
                if (!s.OAuthTokens.TryGetValue(token, out var t)) { erro = "Token de acesso social inválido ou expirado."; return null; }
                var u = s.Usuarios.FirstOrDefault(x => x.OAuth.TryGetValue(t.Provedor, out var id) && id == t.Id);
                if (u == null) erro = "Conta social não vinculada a nenhum usuário da instituição.";
                return u;
            }
            var inst = b["CodInstituicao"].Str();
            if (!string.IsNullOrEmpty(inst) && !string.Equals(inst, s.Instituicao.Guid, StringComparison.OrdinalIgnoreCase)) { erro = "Instituição não encontrada."; return null; }
            return s.Login(b["CodUsuario"].Str(), b["Senha"].Str());
        }

        /// <summary>SocialLoginDTO of the logged user, then one per dependant.</summary>
        static object[] ListaLogin(Store s, Usuario u, object token)
        {
            var lista = new[] { u }.Concat(u.EhResponsavel ? s.Alunos(u) : Enumerable.Empty<Usuario>());
            return lista.Select(x => (object)new
            {
                x.CodUsuario,
                NomeUsuario = x.NomeUsuario,
                ImagemUsuario = x.Imagem,
                CodInstituicao = s.Instituicao.Guid,
                x.CodColigada,
                x.CodFilial,
                x.NivelEnsino,
                x.RA,
                x.CodProf,
                x.Email,
                TipoUsuario = x.Tipo,
                CodDepentente = x == u ? null : x.CodUsuario,
                ContextosAluno = s.Alunos(x).SelectMany(a => s.TurmasDoAluno(a.RA).Select(t => new { t.CodColigada, t.CodFilial, t.CodTipoCurso, a.RA }))
                    .Distinct().ToList(),
                ContextosPermitidos = (x.EhProfessor ? s.Turmas.Where(t => t.CodProf == x.CodProf) : s.Alunos(x).SelectMany(a => s.TurmasDoAluno(a.RA)))
                    .Select(t => new { t.CodColigada, t.CodFilial, t.CodTipoCurso }).Distinct().ToList(),
                TokenJwt = token
            }).ToArray();
        }

        public static void Map(WebApplication app)
        {
            // Log in; sets the session cookie and returns [user, dependants...] with TokenJwt.
            app.MapPost("/Auth", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c);
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(422, "Dados de login inválidos.");
                var u = Autenticar(s, b, out var erro);
                if (u == null) return RouteHelpers.Err(401, erro);
                if (u.SenhaExpirada) return Results.Json(new { message = "Senha expirada. Altere a senha para continuar.", errorCode = 0 }, Json.Opt, statusCode: 403);
                s.AbrirSessao(c, u);
                return RouteHelpers.Ok(ListaLogin(s, u, s.TokenJwt(u)));
            });

            // Change password {CodUsuario, Senha (current), NovaSenha}; answers as Auth.
            app.MapPost("/ChangePassword", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c);
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(422, "Dados inválidos.");
                var u = s.Login(b["CodUsuario"].Str(), b["Senha"].Str() ?? b["SenhaAtual"].Str());
                if (u == null) return RouteHelpers.Err(401, "Senha atual inválida.");
                var nova = b["NovaSenha"].Str() ?? b["SenhaNova"].Str();
                if (string.IsNullOrEmpty(nova) || nova.Length < 4) return RouteHelpers.Err(422, "A nova senha deve ter ao menos 4 caracteres.");
                if (nova == u.Senha) return RouteHelpers.Err(422, "A nova senha deve ser diferente da atual.");
                if (b["ConfirmacaoSenha"].Str() is string conf && conf != nova) return RouteHelpers.Err(422, "A confirmação não confere com a nova senha.");
                u.Senha = nova;
                u.SenhaExpirada = false;
                s.AbrirSessao(c, u);
                return RouteHelpers.Ok(ListaLogin(s, u, s.TokenJwt(u)));
            });

            // RM token (grant_type=password&username&password, or grant_type=refresh_token&refresh_token), form or JSON.
            app.MapPost("/api/connect/token", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c);
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(401, "Credenciais inválidas.");
                Usuario u;
                if (b["grant_type"].Str() == "refresh_token")
                {
                    var rt = b["refresh_token"].Str() ?? "";
                    u = s.RefreshTokens.TryGetValue(rt, out var cod) ? s.Usuario(cod) : null;
                    s.RefreshTokens.Remove(rt);
                }
                else u = s.Login(b["username"].Str() ?? b["CodUsuario"].Str(), b["password"].Str() ?? b["Senha"].Str());
                return u == null ? RouteHelpers.Err(401, "Credenciais inválidas.") : RouteHelpers.Ok(s.TokenJwt(u));
            });

            // Academic portal login (HTML form in the web view, or JSON): session cookie, then back to UrlReturnEducaMobile (a refused form goes to Account/Login?errorCode=).
            app.MapPost("/Account/LoginExternoApp", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c);
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(401, "Usuário ou senha inválidos.");
                var u = Autenticar(s, b, out var erro);
                if (u == null) return c.Request.HasFormContentType ? Results.Redirect("/Account/Login?errorCode=InvalidLogin") : RouteHelpers.Err(401, erro);
                s.AbrirSessao(c, u);
                var volta = b["UrlReturnEducaMobile"].Str();
                return c.Request.HasFormContentType ? Results.Redirect("/" + (string.IsNullOrEmpty(volta) ? "Home/Index" : volta.TrimStart('/'))) : RouteHelpers.Ok(new { Success = true });
            });

            // The portal's home page and its downloads (the report card, as PDF).
            var portal = app.Logado();
            portal.MapGet("/Home/Index", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var linhas = string.Join("", s.Alunos(u).Select(a =>
                    $"<li>{a.NomeUsuario} ({a.RA}) - <a href=\"/Home/Download?arquivo=Boletim_{a.RA}.pdf\">Boletim</a></li>"));
                return Results.Content($"<html><body><h1>{s.Instituicao.Nome}</h1><p>Olá, {u.NomeUsuario}</p><ul>{linhas}</ul></body></html>", "text/html; charset=utf-8");
            });
            portal.MapGet("/Home/Download", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var arquivo = RouteHelpers.Query(c.Request, "arquivo") ?? "";
                var a = s.Alunos(u).FirstOrDefault(x => arquivo == $"Boletim_{x.RA}.pdf");
                if (a == null) return RouteHelpers.NoData();
                var texto = $"Boletim {a.NomeUsuario} RA {a.RA}: " + string.Join("; ", s.TurmasDoAluno(a.RA).Select(t => t.Disciplina));
                return Results.File(Pdf(texto), "application/pdf", arquivo);
            });

            // RM menu permissions {menuItems:[{id}]}: children of {parentId} granted to the user, optional $filter=tagMenu eq 'n' and companyId.
            app.Logado().MapGet("/api/framework/v1/menus/{parentId}", (HttpContext c, string parentId) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                var filtro = System.Text.RegularExpressions.Regex.Match(RouteHelpers.Query(c.Request, "$filter") ?? "", @"tagMenu\s+eq\s+'?(\d+)'?");
                var company = RouteHelpers.Query(c.Request, "companyId");
                var itens = s.MenuItens.Where(m => m.parentId == parentId && u.Menus.Contains(m.id)
                        && (!filtro.Success || m.tagMenu.ToString() == filtro.Groups[1].Value)
                        && (company == null || company == s.Instituicao.CodColigada.ToString()))
                    .Select(m => new { m.id, m.description, m.tagMenu }).ToList();
                return RouteHelpers.Ok(new { menuItems = itens });
            });

            // Context menus of the institution {items:[{Guid, CodColigada, CodFilial, CodTipoCurso, MenuApp:[...]}]}.
            app.MapGet("/Account/MenuContextoApp", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c);
                if (!string.Equals(RouteHelpers.Query(c.Request, "guid"), s.Instituicao.Guid, StringComparison.OrdinalIgnoreCase)) return RouteHelpers.NoData();
                var i = s.Instituicao;
                return RouteHelpers.Items(new[] { new { Guid = i.Guid, i.CodColigada, i.CodFilial, CodTipoCurso = i.CodTipoCurso.ToString(), MenuApp = i.MenuApp } });
            });

            // The institution's pages the app links to: the privacy terms (DalberioConstants.PRIVACY_POLITICS*) and the store pages of the app (URL_GOOGLE_PLAY, URL_APPLE_STORE).
            var paginas = new System.Collections.Generic.Dictionary<string, string>
            {
                ["privacidade/pt"] = "Política de privacidade", ["privacidade/en"] = "Privacy policy", ["privacidade/es"] = "Política de privacidad",
                ["app/android"] = "dalbeRio no Google Play", ["app/ios"] = "dalbeRio na App Store"
            };
            foreach (var pagina in paginas)
                app.MapGet("/" + pagina.Key, (HttpContext c) => Results.Content($"<html><body><h1>{pagina.Value}</h1><p>{RouteHelpers.StoreOf(c).Instituicao.Nome}</p></body></html>", "text/html; charset=utf-8"));
        }

        /// <summary>A one-page PDF with one line of text.</summary>
        static byte[] Pdf(string texto)
        {
            texto = texto.Replace("\\", "").Replace("(", "").Replace(")", "");
            var stream = $"BT /F1 12 Tf 40 800 Td ({texto}) Tj ET";
            var objs = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                $"<< /Length {Encoding.Latin1.GetByteCount(stream)} >>\nstream\n{stream}\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var sb = new StringBuilder("%PDF-1.4\n");
            var pos = new int[objs.Length];
            for (int i = 0; i < objs.Length; i++) { pos[i] = Encoding.Latin1.GetByteCount(sb.ToString()); sb.Append($"{i + 1} 0 obj\n{objs[i]}\nendobj\n"); }
            int xref = Encoding.Latin1.GetByteCount(sb.ToString());
            sb.Append($"xref\n0 {objs.Length + 1}\n0000000000 65535 f \n");
            foreach (var p in pos) sb.Append($"{p:D10} 00000 n \n");
            sb.Append($"trailer\n<< /Size {objs.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.Latin1.GetBytes(sb.ToString());
        }
    }
}

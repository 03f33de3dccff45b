// Stand-in for the school's back end: the EducaMobile web app's Mensagens/* and BannerApp/* routes (permissions, settings, banners, notice attachments, personal messages, users SQLite zip).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SQLite;

namespace ServerStub
{
    /// <summary>
    /// Serves HTTP routes for personal messages and broadcasts, banners, notice attachments,
    /// student photos and a zipped SQLite database of the user's contacts and classes, all reading
    /// and changing the Store that RouteHelpers.StoreOf returns for the request. Permissions,
    /// settings and banner routes go straight on the app; the rest go on the group from
    /// app.Logado() and act for RouteHelpers.LoggedUser. SalvaMsg checks each recipient with
    /// PodeEnviar and stores one MsgPessoal, flagged Comunicado when it has more than one
    /// recipient, which Painel then lists once per subject instead of under each partner.
    /// DeletaConversas only sets the caller's own ExcluidaEnvio or Destino.Excluida flags, so the
    /// other side keeps seeing the message. UsersZip builds a temporary SQLite file, zips it into
    /// memory and deletes the file even when a step throws.
    /// </summary>
    public static class MensagensRoutes
    {
        static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>Whether the institution's permissions let the sender write to this recipient.</summary>
        static bool PodeEnviar(Store s, Usuario de, Usuario para)
        {
            var p = s.Instituicao.Permissoes;
            string chave = de.EhProfessor ? (para.EhAluno ? "IsProfToAluno" : para.EhResponsavel ? "IsProfToPais" : null)
                : de.EhAluno ? (para.EhProfessor ? "IsAlunoToProf" : para.EhAluno ? "IsAlunoToAluno" : null)
                : para.EhProfessor ? "IsPaisToProf" : null;
            return chave != null && p[chave].Bool() && (de.EhAluno && para.EhAluno || s.Contatos(de).Contains(para));
        }

        static bool Participa(MsgPessoal m, string cod) =>
            (Eq(m.CodUsrEnvio, cod) && !m.ExcluidaEnvio) || m.Destinos.Any(d => Eq(d.CodUsuario, cod) && !d.Excluida);

        /// <summary>Messages between u and the partner (a received broadcast counts as a message from its sender).</summary>
        static IEnumerable<MsgPessoal> Conversa(Store s, string u, string parceiro) => s.MsgPessoais.Where(m =>
            (Eq(m.CodUsrEnvio, u) && !m.ExcluidaEnvio && !m.Comunicado && m.Destinos.Any(d => Eq(d.CodUsuario, parceiro)))
            || (Eq(m.CodUsrEnvio, parceiro) && m.Destinos.Any(d => Eq(d.CodUsuario, u) && !d.Excluida)));

        static object Arquivos(MsgPessoal m) => m.Arquivos.Select(a => new
        {
            a.IdMsgPessoalAnexo, a.NomeArquivo, TamanhoArquivo = $"{(Store.Bytes(a.Conteudo)?.Length ?? 0) / 1024.0:0.#} KB"
        }).ToList();

        static object Conversa(MsgPessoal m, string u)
        {
            var entrada = !Eq(m.CodUsrEnvio, u);
            return new
            {
                m.IdMsgPessoal, m.Assunto, m.Mensagem, m.DataEnvio, m.CodUsrEnvio,
                CodUsrDestino = entrada ? u : m.Destinos[0].CodUsuario,
                MensagemLida = entrada ? m.Destinos.First(d => Eq(d.CodUsuario, u)).Lida : m.Destinos.All(d => d.Lida),
                Arquivos = Arquivos(m)
            };
        }

        public record ItemPainel(string Assunto, string CodUsuario, DateTime DataHora, int IdMsgPessoal, string Imagem, string Mensagem, string Nome,
            int TotalDestinatario, int TotalMsgNaoLida, bool MensagemLida);

        /// <summary>The user's panel (also in the service-room panel), newest first.</summary>
        public static List<ItemPainel> Painel(Store s, string u)
        {
            var parceiros = s.MsgPessoais.Where(x => Participa(x, u))
                .SelectMany(x => Eq(x.CodUsrEnvio, u) ? (x.Comunicado ? new string[0] : x.Destinos.Select(d => d.CodUsuario)) : new[] { x.CodUsrEnvio })
                .Distinct(StringComparer.OrdinalIgnoreCase);
            var itens = parceiros.Select(p =>
            {
                var conv = Conversa(s, u, p).OrderByDescending(x => x.DataEnvio).ToList();
                if (conv.Count == 0) return null;
                var pu = s.Usuario(p); var ult = conv[0];
                return new ItemPainel(ult.Assunto, p, ult.DataEnvio, 0, pu?.Imagem, ult.Mensagem, pu?.NomeUsuario ?? p, 1,
                    conv.Count(x => Eq(x.CodUsrEnvio, p) && !x.Destinos.First(d => Eq(d.CodUsuario, u)).Lida),
                    Eq(ult.CodUsrEnvio, u) || ult.Destinos.First(d => Eq(d.CodUsuario, u)).Lida);
            }).Where(x => x != null).ToList();
            itens.AddRange(s.MsgPessoais.Where(x => x.Comunicado && Eq(x.CodUsrEnvio, u) && !x.ExcluidaEnvio).GroupBy(x => x.Assunto)
                .Select(g => g.OrderByDescending(x => x.DataEnvio).First())
                .Select(x => new ItemPainel(x.Assunto, null, x.DataEnvio, x.IdMsgPessoal, null, x.Mensagem, x.Assunto, x.Destinos.Count, 0, true)));
            return itens.OrderByDescending(x => x.DataHora).ToList();
        }

        public static void Map(WebApplication app)
        {
            // Personal-message permissions of the institution for a known user.
            app.MapGet("/Mensagens/Permissoes", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c);
                return s.Usuario(RouteHelpers.Query(c.Request, "codUsuario")) == null ? RouteHelpers.NoData() : RouteHelpers.Items(new[] { s.Instituicao.Permissoes });
            });

            // The institution's settings (Educacional.UrlFrameHTML defaults to this server).
            app.MapGet("/Mensagens/Parametrizacao", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c);
                if (!Eq(RouteHelpers.Query(c.Request, "guid"), s.Instituicao.Guid)) return RouteHelpers.NoData();
                var p = s.Instituicao.Parametrizacao.DeepClone().AsObject();
                if (p["Educacional"] is JsonObject e && e["UrlFrameHTML"] == null) e["UrlFrameHTML"] = RouteHelpers.Base(c.Request);
                return RouteHelpers.Items(new[] { p });
            });

            // Banners {Success, Content}: for the user's context (404 when none), or for the institution.
            app.MapGet("/BannerApp/GetBannerAppContexto", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = s.Usuario(RouteHelpers.Query(c.Request, "codUsuario"));
                var lista = s.Banners.Where(b => u != null && Eq(b.CodUsuario, u.CodUsuario) && b.DataFinal >= DateTime.Today && b.DataInicial <= DateTime.Now).ToList();
                return lista.Count == 0 ? RouteHelpers.NoData() : Banners(c, lista);
            });
            app.MapGet("/BannerApp/GetBannerApp", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var r = c.Request;
                if (!Eq(RouteHelpers.Query(r, "codInstituicao"), s.Instituicao.Guid)) return RouteHelpers.NoData();
                var lista = s.Banners.Where(b => string.IsNullOrEmpty(b.CodUsuario) && b.CodColigada == RouteHelpers.QueryInt(r, "codColigada")
                    && (b.CodFilial == 0 || b.CodFilial == RouteHelpers.QueryInt(r, "codFilial")) && b.DataFinal >= DateTime.Today && b.DataInicial <= DateTime.Now).ToList();
                return lista.Count == 0 ? RouteHelpers.NoData() : Banners(c, lista);
            });
            app.MapGet("/BannerApp/Imagem/{id:int}", (HttpContext c, int id) =>
                RouteHelpers.StoreOf(c).Banners.FirstOrDefault(b => b.Id == id) is Banner b ? Results.File(Store.Bytes(b.Imagem), "image/png") : RouteHelpers.NoData());

            var m = app.Logado();

            // A notice attachment's bytes, named by Content-Disposition.
            m.MapGet("/Mensagens/NotificacaoAnexo", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var idComum = RouteHelpers.Query(c.Request, "idMensagemComum"); var idArq = RouteHelpers.QueryInt(c.Request, "idArquivo");
                var f = s.Anexos.Where(a => a.IdMensagemComum == idComum).SelectMany(a => a.Arquivos).FirstOrDefault(a => a.IdArquivo == idArq);
                return f == null ? RouteHelpers.NoData() : Results.File(Store.Bytes(f.Conteudo), f.MimeType ?? "application/octet-stream", f.Nome);
            });

            // A student's photo {Photo: base64}.
            m.MapGet("/Mensagens/PhotoAluno", (HttpContext c) =>
            {
                var a = RouteHelpers.StoreOf(c).PorRa(RouteHelpers.Query(c.Request, "ra"));
                return a == null || a.CodColigada != RouteHelpers.QueryInt(c.Request, "codcoligada") || a.Imagem == null ? RouteHelpers.NoData() : RouteHelpers.Ok(new { Photo = a.Imagem });
            });

            // Panel: one item per conversation partner and one per subject of the broadcasts the user sent.
            m.MapGet("/Mensagens/Paineis", (HttpContext c) =>
            {
                var busca = RouteHelpers.Query(c.Request, "searchPattern");
                var lista = Painel(RouteHelpers.StoreOf(c), RouteHelpers.LoggedUser(c).CodUsuario)
                    .Where(x => string.IsNullOrEmpty(busca) || new[] { x.Nome, x.Mensagem, x.Assunto }.Any(t => t?.Contains(busca, StringComparison.OrdinalIgnoreCase) == true));
                return RouteHelpers.Items(lista, RouteHelpers.QueryInt(c.Request, "page"), RouteHelpers.QueryInt(c.Request, "pageSize"));
            });

            // The broadcasts the user sent with a subject (assuntoComunicado), newest first.
            m.MapGet("/Mensagens/Comunicados", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c).CodUsuario; var assunto = RouteHelpers.Query(c.Request, "assuntoComunicado");
                var lista = s.MsgPessoais.Where(x => x.Comunicado && Eq(x.CodUsrEnvio, u) && !x.ExcluidaEnvio && (assunto == null || x.Assunto == assunto))
                    .OrderByDescending(x => x.DataEnvio).Select(x => new
                    {
                        x.IdMsgPessoal, x.Assunto, TotalDestinatario = x.Destinos.Count, DataHora = x.DataEnvio, x.Mensagem,
                        Destinatarios = x.Destinos.Select(d => new { d.CodUsuario, Nome = s.Usuario(d.CodUsuario)?.NomeUsuario, MensagemLida = d.Lida }).ToList(),
                        Arquivos = Arquivos(x)
                    });
                return RouteHelpers.Items(lista, RouteHelpers.QueryInt(c.Request, "page"), RouteHelpers.QueryInt(c.Request, "pageSize"));
            });

            // A 1:1 conversation (IdMsgPessoal = just that message, dataCorrente = today's), newest first.
            m.MapGet("/Mensagens/MensagemConversa", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c).CodUsuario; var r = c.Request;
                var id = RouteHelpers.QueryInt(r, "IdMsgPessoal", -1);
                var hoje = RouteHelpers.Query(r, "dataCorrente") == "true";
                var lista = Conversa(s, u, RouteHelpers.Query(r, "CodUsrDestino")).Where(x => (id < 0 || x.IdMsgPessoal == id) && (!hoje || x.DataEnvio.Date == DateTime.Today))
                    .OrderByDescending(x => x.DataEnvio).Select(x => Conversa(x, u));
                return RouteHelpers.Items(lista, RouteHelpers.QueryInt(r, "page"), RouteHelpers.QueryInt(r, "pageSize"));
            });

            // A personal-message attachment; Content-Disposition filename "{idMsg}_{idAnexo}_{name}".
            m.MapGet("/Mensagens/MensagemAnexo", (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c).CodUsuario;
                var msg = s.MsgPessoais.FirstOrDefault(x => x.IdMsgPessoal == RouteHelpers.QueryInt(c.Request, "idMsgPessoal") && Participa(x, u));
                var a = msg?.Arquivos.FirstOrDefault(x => x.IdMsgPessoalAnexo == RouteHelpers.QueryInt(c.Request, "idMsgPessoalAnexo"));
                return a == null ? RouteHelpers.NoData() : Results.File(Store.Bytes(a.Conteudo), "application/octet-stream", $"{msg.IdMsgPessoal}_{a.IdMsgPessoalAnexo}_{a.NomeArquivo}");
            });

            // Send {Assunto, Mensagem, CodUsrDestino:[...]} as JSON, or multipart/form-data (a field holding that JSON + the files).
            m.MapPost("/Mensagens/SalvaMsg", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c);
                JsonObject b; var arquivos = new List<ArquivoMsg>();
                if (c.Request.HasFormContentType)
                {
                    var form = await c.Request.ReadFormAsync();
                    b = form.Select(kv => RouteHelpers.Parse(kv.Value.ToString())).OfType<JsonObject>().FirstOrDefault();
                    foreach (var f in form.Files)
                    {
                        using var ms = new MemoryStream();
                        await f.CopyToAsync(ms);
                        arquivos.Add(new ArquivoMsg { NomeArquivo = Path.GetFileName(f.FileName ?? f.Name), Conteudo = Convert.ToBase64String(ms.ToArray()) });
                    }
                }
                else b = await RouteHelpers.Corpo(c.Request) as JsonObject;
                if (b == null) return RouteHelpers.Err(422, "Mensagem inválida.");
                var destinos = b["CodUsrDestino"] is JsonArray arr ? arr.Select(x => x.Str()).ToList() : new List<string> { b["CodUsrDestino"].Str() };
                destinos = destinos.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                var texto = b["Mensagem"].Str(); var assunto = b["Assunto"].Str();
                if (destinos.Count == 0) return RouteHelpers.Err(422, "Informe ao menos um destinatário.");
                if (string.IsNullOrWhiteSpace(texto) && arquivos.Count == 0) return RouteHelpers.Err(422, "Informe a mensagem.");
                if (destinos.Count > 1 && string.IsNullOrWhiteSpace(assunto)) return RouteHelpers.Err(422, "Informe o assunto do comunicado.");
                foreach (var d in destinos)
                {
                    var du = s.Usuario(d);
                    if (du == null) return RouteHelpers.Err(422, $"Destinatário {d} não encontrado.");
                    if (!PodeEnviar(s, u, du)) return RouteHelpers.Err(403, $"Você não tem permissão para enviar mensagens a {du.NomeUsuario}.");
                }
                var p = s.Instituicao.Permissoes;
                var exts = (p["PermissedAttachmentExtensions"].Str() ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                foreach (var a in arquivos)
                {
                    if (exts.Length > 0 && !exts.Any(e => a.NomeArquivo.EndsWith(e, StringComparison.OrdinalIgnoreCase))) return RouteHelpers.Err(422, $"Tipo de arquivo não permitido: {a.NomeArquivo}.");
                    if (p["TamanhoMaximoUploadsMsg"].Int() > 0 && Store.Bytes(a.Conteudo).Length / 1024 > p["TamanhoMaximoUploadsMsg"].Int()) return RouteHelpers.Err(422, $"Arquivo muito grande: {a.NomeArquivo}.");
                    a.IdMsgPessoalAnexo = s.NovoId();
                }
                var msg = new MsgPessoal
                {
                    IdMsgPessoal = s.NovoId(), CodUsrEnvio = u.CodUsuario, Assunto = assunto, Mensagem = texto, DataEnvio = DateTime.Now,
                    Comunicado = destinos.Count > 1, Destinos = destinos.Select(d => new Destino { CodUsuario = s.Usuario(d).CodUsuario }).ToList(), Arquivos = arquivos
                };
                s.MsgPessoais.Add(msg);
                return RouteHelpers.Items(new[] { new { msg.IdMsgPessoal, IdMsgPessoalAnexo = arquivos.Select(a => a.IdMsgPessoalAnexo).ToArray(), CodUsrDestino = destinos } });
            });

            // Mark a received message read.
            m.MapPost("/Mensagens/UpdateMensagem", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c).CodUsuario; var b = await RouteHelpers.Corpo(c.Request) as JsonObject;
                var d = s.MsgPessoais.FirstOrDefault(x => x.IdMsgPessoal == RouteHelpers.QueryInt(c.Request, "idMsgPessoal"))?.Destinos.FirstOrDefault(x => Eq(x.CodUsuario, u));
                if (d == null) return RouteHelpers.NoData();
                d.Lida = b?["MensagemLida"] == null || b["MensagemLida"].Bool();
                return RouteHelpers.Items(new[] { new { RegistrosAfetados = 1 } });
            });

            // Delete messages of a chat, sent broadcasts, or whole threads (for this user only).
            m.MapPost("/Mensagens/DeletaConversas", async (HttpContext c) =>
            {
                var s = RouteHelpers.StoreOf(c); var u = RouteHelpers.LoggedUser(c).CodUsuario;
                if (await RouteHelpers.Corpo(c.Request) is not JsonObject b) return RouteHelpers.Err(422, "Dados inválidos.");
                List<int> Ids(string k) => (b[k] as JsonArray)?.Select(x => x.Int()).ToList() ?? new List<int>();
                List<string> Cods(string k) => (b[k] as JsonArray)?.Select(x => x.Str()).ToList() ?? new List<string>();
                var alvo = s.MsgPessoais.Where(x => Ids("LstIdMsgPessoalConversa").Contains(x.IdMsgPessoal) || Ids("LstComunicados").Contains(x.IdMsgPessoal)).ToList();
                foreach (var cod in Cods("LstCodUsrEnvio")) alvo.AddRange(Conversa(s, u, cod));
                if (Ids("LstComunicados").Count > 0)
                {
                    var assuntos = alvo.Where(x => x.Comunicado && Eq(x.CodUsrEnvio, u)).Select(x => x.Assunto).ToHashSet();
                    alvo.AddRange(s.MsgPessoais.Where(x => x.Comunicado && Eq(x.CodUsrEnvio, u) && assuntos.Contains(x.Assunto)));
                }
                int n = 0;
                foreach (var x in alvo.Distinct())
                {
                    if (Eq(x.CodUsrEnvio, u) && !x.ExcluidaEnvio) { x.ExcluidaEnvio = true; n++; }
                    foreach (var d in x.Destinos.Where(d => Eq(d.CodUsuario, u) && !d.Excluida)) { d.Excluida = true; n++; }
                }
                return RouteHelpers.Items(new[] { new { RegistrosAfetados = n } });
            });

            // The users/classes SQLite database of this user, zipped, as items[0].File (base64).
            m.MapGet("/Mensagens/TurmaDisciplinaSQLite", (HttpContext c) => RouteHelpers.Items(new[] { new { File = UsersZip(RouteHelpers.StoreOf(c), RouteHelpers.LoggedUser(c)) } }));
        }

        static IResult Banners(HttpContext c, List<Banner> lista) => RouteHelpers.Ok(new
        {
            Success = true,
            Content = lista.Select(b => new { b.Id, b.Titulo, LinkImagem = $"{RouteHelpers.Base(c.Request)}/BannerApp/Imagem/{b.Id}", b.Link, b.DataInicial, b.DataFinal }).ToList()
        });

        #region Users SQLite (tables named after the app's entities)

        public class MsgUsuario { public string CodUsuario { get; set; } public int CodColigada { get; set; } public string RA { get; set; } public string Nome { get; set; } public byte[] Imagem { get; set; } public DateTime? DataNascimento { get; set; } }
        public class MsgResponsaveisAlunos { public string CodUsuarioResponsavel { get; set; } public int CodColigada { get; set; } public string RA { get; set; } public string TipoResponsavel { get; set; } }
        public class MsgTurmaAluno { public int CodColigada { get; set; } public int CodFilial { get; set; } public int CodTipoCurso { get; set; } public string RA { get; set; } public int IdTurmaDisc { get; set; } public int? CodAgenda { get; set; } public string NomeAgenda { get; set; } public string Disciplina { get; set; } public string CodPerlet { get; set; } public string CodTurma { get; set; } public string Curso { get; set; } }
        [Table("MsgTurmaDisc")]
        public class MsgTurmaDisciplina { public int CodColigada { get; set; } public int CodFilial { get; set; } public int CodTipoCurso { get; set; } public int IdTurmaDisc { get; set; } public string CodDisc { get; set; } public string Disciplina { get; set; } public string CodPerlet { get; set; } public string CodTurma { get; set; } public string Curso { get; set; } public int? CodAgenda { get; set; } public string NomeAgenda { get; set; } public bool EmCurso { get; set; } }
        public class MsgTurmaDiscProfessor { public int CodColigada { get; set; } public int IdTurmaDisc { get; set; } public string CodDisc { get; set; } public string Disciplina { get; set; } public string CodPerlet { get; set; } public string CodTurma { get; set; } public bool EmCurso { get; set; } public string CodUsuarioProfessor { get; set; } public string NomeProfessor { get; set; } public byte[] ImagemProfessor { get; set; } public string Ra { get; set; } public string NomeAluno { get; set; } }

        static byte[] UsersZip(Store s, Usuario u)
        {
            var arquivo = Path.Combine(Path.GetTempPath(), $"users_{Guid.NewGuid():N}.db");
            try
            {
                using (var db = new SQLiteConnection(arquivo))
                {
                    db.CreateTable<MsgUsuario>(); db.CreateTable<MsgResponsaveisAlunos>(); db.CreateTable<MsgTurmaAluno>();
                    db.CreateTable<MsgTurmaDisciplina>(); db.CreateTable<MsgTurmaDiscProfessor>();
                    var alunos = s.Alunos(u);
                    db.InsertAll(new[] { u }.Concat(s.Contatos(u)).Concat(alunos).Distinct().Select(x => new MsgUsuario
                    { CodUsuario = x.CodUsuario, CodColigada = x.CodColigada, RA = x.RA, Nome = x.NomeUsuario, Imagem = Store.Bytes(x.Imagem), DataNascimento = x.DataNascimento }));
                    db.InsertAll(alunos.SelectMany(a => s.Responsaveis(a).Select(r => new MsgResponsaveisAlunos
                    { CodUsuarioResponsavel = r.CodUsuario, CodColigada = a.CodColigada, RA = a.RA, TipoResponsavel = "Acadêmico" })));
                    db.InsertAll(alunos.SelectMany(a => s.TurmasDoAluno(a.RA).Select(t => new MsgTurmaAluno
                    {
                        CodColigada = t.CodColigada, RA = a.RA, CodFilial = t.CodFilial, CodTipoCurso = t.CodTipoCurso, IdTurmaDisc = t.IdTurmaDisc, CodAgenda = t.CodAgenda,
                        NomeAgenda = t.NomeAgenda, Disciplina = t.Disciplina, CodPerlet = t.CodPerlet, CodTurma = t.CodTurma, Curso = t.Curso
                    })));
                    if (u.EhProfessor)
                        db.InsertAll(s.Turmas.Where(t => t.CodProf == u.CodProf).Select(t => new MsgTurmaDisciplina
                        {
                            CodColigada = t.CodColigada, CodFilial = t.CodFilial, CodTipoCurso = t.CodTipoCurso, IdTurmaDisc = t.IdTurmaDisc, CodDisc = t.CodDisc,
                            Disciplina = t.Disciplina, CodPerlet = t.CodPerlet, CodTurma = t.CodTurma, Curso = t.Curso, EmCurso = t.EmCurso, CodAgenda = t.CodAgenda, NomeAgenda = t.NomeAgenda
                        }));
                    else
                        db.InsertAll(alunos.SelectMany(a => s.TurmasDoAluno(a.RA).Select(t => (a, t, p: s.PorProf(t.CodProf))).Where(x => x.p != null).Select(x => new MsgTurmaDiscProfessor
                        {
                            CodColigada = x.t.CodColigada, IdTurmaDisc = x.t.IdTurmaDisc, CodDisc = x.t.CodDisc, Disciplina = x.t.Disciplina, CodPerlet = x.t.CodPerlet, CodTurma = x.t.CodTurma,
                            EmCurso = x.t.EmCurso, Ra = x.a.RA, NomeAluno = x.a.NomeUsuario, CodUsuarioProfessor = x.p.CodUsuario, NomeProfessor = x.p.NomeUsuario, ImagemProfessor = Store.Bytes(x.p.Imagem)
                        })));
                }
                using var zip = new MemoryStream();
                using (var z = new ZipArchive(zip, ZipArchiveMode.Create))
                using (var e = z.CreateEntry("usuarios.db").Open())
                    e.Write(File.ReadAllBytes(arquivo));
                return zip.ToArray();
            }
            finally { File.Delete(arquivo); }
        }

        #endregion
    }
}

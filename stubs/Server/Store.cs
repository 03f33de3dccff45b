// Stand-in for the school's back end: the in-memory store of the education ERP, loaded from seed.json, with its users, sessions and tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.AspNetCore.Http;

namespace ServerStub
{
    public class Instituicao
    {
        public string Guid, Nome, NivelEnsino, VersaoRM, RouteLoginEducaMobile, RouteLogoutEducaMobile;
        public int CodColigada, CodFilial, CodTipoCurso, MaxParcelas;
        public decimal Multa, JurosDia;
        public JsonObject Tema, Parametrizacao, Permissoes, ParametrosFinanceiros, ParametrosFolha;
        public JsonArray MenuApp;
    }

    public class Usuario
    {
        public string CodUsuario, Senha, NomeUsuario, Tipo, RA, CodProf, Email, Imagem, Curso, NivelEnsino;
        public int CodColigada, CodFilial, CodTipoCurso;
        public DateTime? DataNascimento;
        public bool SenhaExpirada;
        public List<string> Dependentes = new(), Menus = new();
        public Dictionary<string, string> OAuth = new();
        public bool EhAluno => Tipo == "Aluno";
        public bool EhResponsavel => Tipo == "Responsavel";
        public bool EhProfessor => Tipo == "Professor";
    }

    public class Turma
    {
        public int CodColigada, CodFilial, CodTipoCurso, IdTurmaDisc;
        public int? CodAgenda;
        public string CodDisc, Disciplina, CodPerlet, CodTurma, Curso, NomeAgenda, CodProf;
        public bool EmCurso = true;
        public List<string> Alunos = new();
    }

    public class Categoria
    {
        public string Id, CodInstituicao, NivelEnsino, IdCategoria, NomeCategoria, CorCategoria, Imagem;
        public int CodColigada, CodFilial;
        public DateTime CreatedAt, UpdatedAt;
        public bool Deleted;
    }

    public class Mensagem
    {
        public string Id, CodInstituicao, NivelEnsino, CodUsuario, IdCategoria, IdImagem, IdAnexo, IdMensagemComum, Assunto, Texto, TextoPush,
            LinkAcao, LinkAcaoLabel, LinkAcaoIconText, TipoNotificacao, OpcoesVotacaoEnquete;
        public int CodColigada, CodFilial;
        public DateTime DataEnvioMensagem, CreatedAt, UpdatedAt;
        public DateTime? DataExpiracao;
        public bool MensagemLida, Deleted;
        [JsonIgnore] public HashSet<string> LidaPor = new(), ExcluidaPor = new();
    }

    public class Imagem
    {
        public string Id, IdImagem, CodInstituicao;
        [JsonPropertyName("Imagem")] public string Conteudo;
        public int CodColigada, CodFilial;
        public DateTime CreatedAt, UpdatedAt;
        public bool Deleted;
    }

    public class AnexoNotificacao
    {
        public string Id, IdMensagemComum;
        public List<ArquivoNotificacao> Arquivos = new();
    }

    public class ArquivoNotificacao
    {
        public int IdArquivo;
        public string Nome, MimeType, Conteudo;
    }

    public class RespostaEnquete
    {
        public string Id, IdMensagemOrigem, CodInstituicao, NivelEnsino, Resposta, CodUsuario;
        public int CodColigada, CodFilial;
        public bool Deleted;
        public DateTime DataEnvioMensagem, CreatedAt, UpdatedAt;
    }

    public class Banner
    {
        public int Id, CodColigada, CodFilial, CodTipoCurso;
        public string Titulo, Imagem, Link, CodUsuario;
        public DateTime DataInicial, DataFinal;
    }

    public class MsgPessoal
    {
        public int IdMsgPessoal;
        public string CodUsrEnvio, Assunto, Mensagem;
        public DateTime DataEnvio;
        public bool Comunicado, ExcluidaEnvio;
        public List<Destino> Destinos = new();
        public List<ArquivoMsg> Arquivos = new();
    }

    public class Destino { public string CodUsuario; public bool Lida, Excluida; }

    public class ArquivoMsg { public int IdMsgPessoalAnexo; public string NomeArquivo, Conteudo; }

    public class EventoAgenda
    {
        public int companyCode, scheduleCode, eventCode, order;
        public string scheduleDescription, eventDescription, eventDetail, visible, Destiny, ExpirationTime, EventImage;
        public List<AcaoAgenda> actions = new();
    }

    public class AcaoAgenda
    {
        public int actionCode, order;
        public string actionDescription, detail, type, required, visible;
    }

    public class RespostaAgenda
    {
        public int code, companyCode, scheduleCode, eventCode, actionCode, disciplineClassCode;
        public string studentCode, textValue, released, read, destiny;
        public int? integerValue;
        public DateTime classDate, registerDate;
        public DateTime? dateValue;
    }

    public class Boleto
    {
        public int companyCode, branchCode, bankBilletCode;
        public string RA, status, ipte, barCode, serviceTypeDescription, completeServiceTypeDescription;
        public DateTime dueDate;
        public decimal paymentValue, discountValue;
        public bool canPayWithCredit = true, canPayWithBarCode = true, canPayWithPix = true, outSourcedBankBillet;
        public JsonObject Recibo;
    }

    public class Cartao
    {
        public int DigitalWalletCode, CardFlag, CardType;
        public string UserCode, CardNumber, CardHolderName, Name, CPFCNPJ, ExpirationMonth, ExpirationYear, Token;
        public object Dto() => new { DigitalWalletCode, CardNumber, CardFlag, CardType, CardHolderName, Name, CPFCNPJ, UserCode };
    }

    public class Recorrencia { public int id, DigitalWalletCode, companyCode, bankBilletCode; public string UserCode, RA; }

    public class TemplateNegociacao
    {
        public int Codigo, QuantidadeParcelas;
        public string Descricao, Icone, ReportNegotiationCode, Termo;
        public decimal PercentualDescontoEncargos;
    }

    public class UnidadeBiblioteca { public int companyCode, branchCode, libraryUnitCode; public string libraryUnitDescription; }

    public class Publicacao
    {
        public string id, title, author, subject, type, abnt, details, marc, catalogCard, cover;
        public int companyCode, branchCode, libraryUnitCode;
        public JsonArray exemplaries;
    }

    public class CheckInAula { public int CodColigada, IdTurmaDisc; public double Latitude, Longitude, Raio; }

    public class Sala { public int internalId, companyCode, branchCode, levelEducationCode, roomCode; public string room, roomDescription; }

    public class SalaMsg
    {
        public int MessageId, RoomInternalId;
        public string UserCode, Message;
        public bool SentByUser, IsRead, Deleted;
        public DateTime MessageDate;
        public List<AnexoSala> Attachments = new();
    }

    public class AnexoSala { public int FileId; public string FilePath, File; public long FileSize; }

    public class MenuItem { public string id, parentId, description; public int tagMenu; }

    public class Dispositivo
    {
        public string Id, CodInstituicao, CodUsuario, CodDispostivo, CodInstalacaoAzure, VersaoAPP;
        public int CodColigada, CodFilial;
        public DateTime CreatedAt, UpdatedAt;
        public bool Deleted;
    }

    public class Store
    {
        public Instituicao Instituicao;
        public List<Usuario> Usuarios = new();
        public List<Turma> Turmas = new();
        public List<Categoria> Categorias = new();
        public List<Mensagem> Mensagens = new();
        public List<Imagem> Imagens = new();
        public List<AnexoNotificacao> Anexos = new();
        public List<RespostaEnquete> RespostasEnquete = new();
        public List<Banner> Banners = new();
        public List<MsgPessoal> MsgPessoais = new();
        public List<EventoAgenda> EventosAgenda = new();
        public List<RespostaAgenda> RespostasAgenda = new();
        public List<Boleto> Boletos = new();
        public List<Cartao> Cartoes = new();
        public List<Recorrencia> Recorrencias = new();
        public List<TemplateNegociacao> TemplatesNegociacao = new();
        public List<UnidadeBiblioteca> UnidadesBiblioteca = new();
        public List<Publicacao> Publicacoes = new();
        public List<CheckInAula> CheckInAulas = new();
        public List<Sala> Salas = new();
        public List<SalaMsg> SalaMensagens = new();
        public List<MenuItem> MenuItens = new();
        public List<JsonObject> Paises = new(), Estados = new(), Ceps = new();

        // Kept while the server runs (never seeded).
        [JsonIgnore] public List<Dispositivo> Dispositivos = new();
        [JsonIgnore] public List<JsonObject> Geolocalizacoes = new(), Telemetria = new(), CheckIns = new(), Simulacoes = new();
        [JsonIgnore] public Dictionary<string, JsonObject> PushInstalacoes = new();
        [JsonIgnore] public Dictionary<string, string> Sessoes = new(), RefreshTokens = new();
        [JsonIgnore] public Dictionary<string, (string Provedor, string Id)> OAuthTokens = new();
        [JsonIgnore] public Dictionary<string, JsonObject> CartoesTokenizados = new();
        [JsonIgnore] public RSA ChaveFlex = RSA.Create(2048);
        [JsonIgnore] public readonly SemaphoreSlim Gate = new(1);
        readonly byte[] chaveJwt = RandomNumberGenerator.GetBytes(32);
        int seq = 5000;

        public int NovoId() => Interlocked.Increment(ref seq);

        public static Store Load(string file)
        {
            var text = Regex.Replace(File.ReadAllText(file), @"\{\{hoje([+-]\d+)?\}\}",
                m => DateTime.Today.AddDays(m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0).ToString("yyyy-MM-dd"));
            var s = JsonSerializer.Deserialize<Store>(text, Json.Opt);
            foreach (var m in s.Mensagens) m.CodInstituicao ??= s.Instituicao.Guid;
            foreach (var i in s.Imagens) i.CodInstituicao ??= s.Instituicao.Guid;
            return s;
        }

        #region Usuários e sessão

        public Usuario Usuario(string cod) => Usuarios.FirstOrDefault(u => string.Equals(u.CodUsuario, cod?.Trim(), StringComparison.OrdinalIgnoreCase));
        public Usuario PorRa(string ra) => Usuarios.FirstOrDefault(u => u.RA != null && u.RA == ra);
        public Usuario PorProf(string codProf) => Usuarios.FirstOrDefault(u => u.CodProf != null && u.CodProf == codProf);
        public Usuario Login(string cod, string senha) { var u = Usuario(cod); return u != null && u.Senha == senha ? u : null; }

        public Usuario Resolve(HttpContext c)
        {
            string auth = c.Request.Headers.Authorization;
            if (auth != null && auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return PorJwt(auth.Substring(7).Trim());
            if (auth != null && auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    var par = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim())).Split(':', 2);
                    return par.Length == 2 ? Login(par[0], par[1]) : null;
                }
                catch (FormatException) { return null; }
            }
            string zumo = c.Request.Headers["X-ZUMO-AUTH"];
            if (!string.IsNullOrEmpty(zumo)) return PorJwt(zumo);
            if (c.Request.Cookies.TryGetValue("EduSession", out var sid) && Sessoes.TryGetValue(sid, out var cod)) return Usuario(cod);
            string qt = c.Request.Query["access_token"];
            return string.IsNullOrEmpty(qt) ? null : PorJwt(qt);
        }

        public string AbrirSessao(HttpContext c, Usuario u)
        {
            var sid = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            Sessoes[sid] = u.CodUsuario;
            c.Response.Cookies.Append("EduSession", sid, new CookieOptions { HttpOnly = true, Path = "/" });
            return sid;
        }

        static string B64Url(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        static byte[] DeB64Url(string s) { s = s.Replace('-', '+').Replace('_', '/'); return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=')); }

        public string Jwt(string cod, int segundos)
        {
            var head = B64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            var body = B64Url(JsonSerializer.SerializeToUtf8Bytes(new { sub = cod, iss = Instituicao.Guid, exp = DateTimeOffset.UtcNow.AddSeconds(segundos).ToUnixTimeSeconds() }));
            return head + "." + body + "." + B64Url(HMACSHA256.HashData(chaveJwt, Encoding.UTF8.GetBytes(head + "." + body)));
        }

        public Usuario PorJwt(string token)
        {
            try
            {
                var p = token.Split('.');
                if (p.Length != 3) return null;
                var sig = HMACSHA256.HashData(chaveJwt, Encoding.UTF8.GetBytes(p[0] + "." + p[1]));
                if (!CryptographicOperations.FixedTimeEquals(sig, DeB64Url(p[2]))) return null;
                var body = JsonNode.Parse(DeB64Url(p[1]));
                if ((long)body["exp"] < DateTimeOffset.UtcNow.ToUnixTimeSeconds()) return null;
                return Usuario((string)body["sub"]);
            }
            catch (FormatException) { return null; }
        }

        /// <summary>TokenJwt as the app keeps it: {access_token, refresh_token, expires_in, token_type}.</summary>
        public object TokenJwt(Usuario u)
        {
            var rt = Convert.ToHexString(RandomNumberGenerator.GetBytes(20));
            RefreshTokens[rt] = u.CodUsuario;
            return new { access_token = Jwt(u.CodUsuario, 3600), refresh_token = rt, expires_in = 3600, token_type = "Bearer" };
        }

        #endregion

        #region Vínculos

        /// <summary>The students a user answers for: himself (student), his dependants (guardian), the students of his classes (teacher).</summary>
        public List<Usuario> Alunos(Usuario u)
        {
            if (u.EhAluno) return new List<Usuario> { u };
            if (u.EhResponsavel) return u.Dependentes.Select(Usuario).Where(a => a != null).ToList();
            var ras = Turmas.Where(t => t.CodProf == u.CodProf).SelectMany(t => t.Alunos).ToHashSet();
            return Usuarios.Where(a => a.EhAluno && ras.Contains(a.RA)).ToList();
        }

        public bool PodeRa(Usuario u, string ra) => Alunos(u).Any(a => a.RA == ra);
        public List<Turma> TurmasDoAluno(string ra) => Turmas.Where(t => t.Alunos.Contains(ra)).ToList();
        public List<Usuario> Responsaveis(Usuario aluno) => Usuarios.Where(r => r.EhResponsavel && r.Dependentes.Contains(aluno.CodUsuario, StringComparer.OrdinalIgnoreCase)).ToList();

        /// <summary>Users this user may exchange personal messages with.</summary>
        public List<Usuario> Contatos(Usuario u)
        {
            var set = new List<Usuario>();
            if (u.EhProfessor)
                foreach (var a in Alunos(u)) { set.Add(a); set.AddRange(Responsaveis(a)); }
            else
                foreach (var a in Alunos(u))
                {
                    if (u.EhResponsavel) set.Add(a);
                    set.AddRange(TurmasDoAluno(a.RA).Select(t => PorProf(t.CodProf)).Where(p => p != null));
                }
            return set.Where(x => x.CodUsuario != u.CodUsuario).Distinct().ToList();
        }

        public static byte[] Bytes(string b64) => string.IsNullOrEmpty(b64) ? null : Convert.FromBase64String(b64);

        #endregion
    }
}

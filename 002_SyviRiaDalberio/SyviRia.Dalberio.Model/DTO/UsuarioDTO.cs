using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SyviRia.Dalberio.Model.DTO
{
    /// <summary>
    /// Dados do usuário enviados ao servidor (payload das chamadas REST).
    /// </summary>
    public class UsuarioDTO
    {
        public string CodUsuario { get; set; }
        public string CodInstituicao { get; set; }
        public TokenJwtDTO TokenJwt { get; set; } = new TokenJwtDTO();

        /// <summary>
        /// Indica que a chamada vai para a API cloud (Config.APIAdrres). Flag somente do cliente.
        /// </summary>
        [JsonIgnore]
        public bool APICloud { get; set; }
    }

    /// <summary>
    /// Token JWT da API RM (api/connect/token).
    /// </summary>
    public class TokenJwtDTO
    {
        public string access_token { get; set; }
        private int _expiresIn;

        public string refresh_token { get; set; }
        public string token_type { get; set; }

        /// <summary>Segundos de validade; ao receber o token, a validade passa a contar de agora.</summary>
        public int expires_in
        {
            get => _expiresIn;
            set { _expiresIn = value; DataExpiracao = DateTime.Now.AddSeconds(value); }
        }

        public DateTime DataExpiracao { get; set; }

        /// <summary>
        /// Indica se a próxima chamada deve enviar o token (Bearer).
        /// </summary>
        [JsonIgnore]
        public bool UsarTokenJwt { get; set; }

        [JsonIgnore]
        public bool IsValidToken => !string.IsNullOrWhiteSpace(access_token) && DateTime.Now < DataExpiracao;
    }

    /// <summary>
    /// Usuário logado (login por senha ou Google/Facebook) e seus dependentes.
    /// </summary>
    public class SocialLoginDTO : UsuarioDTO
    {
        public string Senha { get; set; }
        public string CodUsuarioInformado { get; set; }
        public string NomeUsuario { get; set; }
        public byte[] ImagemUsuario { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string RA { get; set; }

        /// <summary>Código do professor (usuário professor).</summary>
        public string CodProf { get; set; }
        public string Email { get; set; }
        public string CodDepentente { get; set; }

        /// <summary>
        /// Aluno, Professor ou Responsavel.
        /// </summary>
        public string TipoUsuario { get; set; }
        public List<ContextoAlunoDTO> ContextosAluno { get; set; }
        public List<ContextoAlunoDTO> ContextosPermitidos { get; set; }

        public string OAuthAccessToken { get; set; }
        public string OAuthAppId { get; set; }
        public string OAuthAppIdRM { get; set; }
        public string OAuthExpiresIn { get; set; }
        public string OAuthRefreshToken { get; set; }
        public string OAuthTokenType { get; set; }
        public string OAuthType { get; set; }
        public string OAuthUserId { get; set; }
    }

    public class ContextoAlunoDTO
    {
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public int CodTipoCurso { get; set; }
        public string RA { get; set; }
    }

    /// <summary>
    /// Dados OAuth do usuário logado pelo Google ou Facebook.
    /// </summary>
    public class EduUserInfoDTO
    {
        public string OAuthAccessToken { get; set; }
        public string OAuthAppId { get; set; }
        public string OAuthAppIdRM { get; set; }
        public string OAuthExpiresIn { get; set; }
        public string OAuthRefreshToken { get; set; }
        public string OAuthTokenType { get; set; }
        public string OAuthType { get; set; }
        public string OAuthUserId { get; set; }
    }

    public class TrocaSenhaDTO : SocialLoginDTO
    {
        public string NovaSenha { get; set; }
        public string ConfirmacaoSenha { get; set; }
    }

    public class DadosIpDTO
    {
        public string ip { get; set; }
    }
}

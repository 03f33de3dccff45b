using SyviRia.Dalberio.Data.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;

namespace SyviRia.Dalberio.Common
{
    /// <summary>
    /// Constantes do aplicativo. Os endereços de serviços são caminhos relativos ao Host configurado da instituição
    /// (Config.Host): nenhum endereço fixo no código.
    /// </summary>
    public static class DalberioConstants
    {
        /// <summary>Base offline de usuários/turmas baixada do servidor (mensagens pessoais e agenda).</summary>
        public const string LocalUsersDataBaseName = "EduUsuarios.db3";

        /// <summary>Base local do aplicativo (configuração, temas, notificações).</summary>
        public const string LocalDataBaseName = "dalbeRio.db3";

        /// <summary>Pasta dos arquivos baixados no aparelho.</summary>
        public const string DirectoryDeviceDownload = "Download";

        /// <summary>Minutos entre duas execuções dos serviços de atualização (parâmetros, tema, permissões).</summary>
        public const double CacheMinutesRunServices = 60;

        /// <summary>Minutos de validade do login antes de um novo login automático.</summary>
        public const double CacheMinutesLogin = 30;

        public const string LongDateFormat = "dd/MM/yyyy HH:mm";

        /// <summary>GUID que, digitado na configuração, libera os campos avançados (servidor, GPS, serviço em segundo plano).</summary>
        public const string UNLOCK_SERVER_URL_KEY = "DALBERIO-CONFIG";

        /// <summary>Tipo de notificação que é uma enquete.</summary>
        public const string TIPO_NOTIFICACAO_ENQUETE = "2";

        /// <summary>Nome do tipo enquete, aceito também no lugar do código.</summary>
        public const string TIPO_NOTIFICACAO_ENQUETE_NOME = "Enquete";

        public const string TIPO_USUARIO_ALUNO = "Aluno";
        public const string TIPO_USUARIO_PROFESSOR = "Professor";
        public const string TIPO_USUARIO_RESPONSAVEL = "Responsavel";

        /// <summary>Caminho da API cloud (rotas v2/*) no Host.</summary>
        public const string API_CLOUD_PATH = "api/";

        /// <summary>Caminho do serviço de push (Azure Mobile) no Host.</summary>
        public const string AZURE_PATH = "ext/azure/";

        /// <summary>Caminhos dos provedores de login (Google/Facebook) e da consulta de IP, no Host.</summary>
        public const string GOOGLE_SIGNIN_PATH = "ext/google/";
        public const string FACEBOOK_SIGNIN_PATH = "ext/facebook/";
        public const string IP_LOOKUP_PATH = "ext/ipify";

        /// <summary>Serviço de tokens de cartão da Cybersource (Flex), no Host.</summary>
        public const string CYBERSOURCE_FLEX_TOKENS_PATH = "ext/cybersource/flex/v1/tokens";

        /// <summary>Páginas de política de privacidade, no Host da instituição.</summary>
        public static string PRIVACY_POLITICS => UrlInstituicao("privacidade/pt");
        public static string PRIVACY_POLITICS_INGLES => UrlInstituicao("privacidade/en");
        public static string PRIVACY_POLITICS_ESPANHOL => UrlInstituicao("privacidade/es");

        /// <summary>Lojas do aplicativo (para o QR code de compartilhamento), no Host da instituição.</summary>
        public static string URL_APPLE_STORE => UrlInstituicao("app/ios");
        public static string URL_GOOGLE_PLAY => UrlInstituicao("app/android");

        /// <summary>
        /// Endereço <paramref name="path"/> no Host da instituição configurada.
        /// </summary>
        public static string UrlInstituicao(string path)
        {
            var config = SOLRITRADependencyResolver.Container.GetService<IConfigDataAccess>()?.Get();
            return CombineUrl(config?.Host, path);
        }

        /// <summary>
        /// Junta um endereço base e um caminho relativo com uma única barra.
        /// </summary>
        public static string CombineUrl(string baseUrl, string path)
        {
            if (string.IsNullOrWhiteSpace(baseUrl))
                return path;
            if (string.IsNullOrEmpty(path))
                return baseUrl;
            return baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');
        }
    }
}

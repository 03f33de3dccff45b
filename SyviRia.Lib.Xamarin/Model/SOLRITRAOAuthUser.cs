namespace SyviRia.Lib.Xamarin.Model
{
    /// <summary>
    /// Usuário autenticado num provedor OAuth (Google, Facebook).
    /// </summary>
    public class SOLRITRAOAuthUser
    {
        public string UserId { get; set; }
        public SOLRITRAOAuthToken OAuthToken { get; set; }
    }

    public class SOLRITRAOAuthToken
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
    }
}

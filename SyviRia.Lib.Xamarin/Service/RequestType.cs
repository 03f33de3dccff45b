namespace SyviRia.Lib.Xamarin.Service
{
    /// <summary>
    /// Método HTTP de uma requisição.
    /// </summary>
    public enum RequestType
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}

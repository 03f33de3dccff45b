namespace SyviRia.Lib.Xamarin.Data.Interface
{
    /// <summary>
    /// Caminho dos bancos SQLite no aparelho (implementado por plataforma).
    /// </summary>
    public interface ISQLite
    {
        string GetPathConnection(string dbName);
    }
}

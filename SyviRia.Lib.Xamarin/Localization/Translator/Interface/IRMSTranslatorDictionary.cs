namespace SyviRia.Lib.Xamarin.Localization.Translator.Interface
{
    /// <summary>
    /// Dicionário de textos traduzidos por chave.
    /// </summary>
    public interface IRMSTranslatorDictionary
    {
        string this[string key] { get; }
        string GetResourceByKey(string key);
    }
}

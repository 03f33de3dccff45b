using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization.Translator.Interface;
using System.Globalization;

namespace SyviRia.Lib.Xamarin.Localization
{
    /// <summary>
    /// Tradutor da aplicação: usa o <see cref="IRMSTranslatorDictionary"/> registrado na injeção de dependências
    /// e, sem ele, o dicionário da biblioteca.
    /// </summary>
    public class SOLRITRATranslator : IRMSTranslatorDictionary
    {
        private static readonly IRMSTranslatorDictionary LibDictionary = new SOLRITRAResourceDictionary(typeof(Dictionary));
        private IRMSTranslatorDictionary _dictionary;

        public static SOLRITRATranslator Instance { get; } = new SOLRITRATranslator();

        private IRMSTranslatorDictionary CurrentDictionary =>
            _dictionary ?? (_dictionary = SOLRITRADependencyResolver.Container.GetService<IRMSTranslatorDictionary>()) ?? LibDictionary;

        /// <summary>Nome da cultura em uso (ex.: pt-BR).</summary>
        public string CultureLanguage => CultureInfo.CurrentUICulture.Name;

        public string this[string key] => GetResourceByKey(key) ?? "[" + key + "]";

        public string GetResourceByKey(string key)
        {
            return CurrentDictionary.GetResourceByKey(key);
        }
    }
}

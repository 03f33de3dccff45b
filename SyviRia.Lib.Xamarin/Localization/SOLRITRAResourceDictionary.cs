using SyviRia.Lib.Xamarin.Localization.Translator.Interface;
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace SyviRia.Lib.Xamarin.Localization
{
    /// <summary>
    /// Dicionário de textos lido de um resx: recebe a classe gerada do resx (a que tem a propriedade estática ResourceManager).
    /// </summary>
    public class SOLRITRAResourceDictionary : IRMSTranslatorDictionary
    {
        private readonly ResourceManager _resourceManager;

        public SOLRITRAResourceDictionary(Type resourceType)
        {
            _resourceManager = (ResourceManager)resourceType
                .GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                .GetValue(null);
        }

        public CultureInfo Culture => CultureInfo.CurrentUICulture;

        public string this[string key] => GetResourceByKey(key) ?? "[" + key + "]";

        public virtual string GetResourceByKey(string key)
        {
            return _resourceManager.GetString(key, Culture);
        }
    }
}

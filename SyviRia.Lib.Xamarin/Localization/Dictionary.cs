/*
 * On first access, lazily creates the ResourceManager for this assembly's Dictionary texts.
 * SOLRITRAResourceDictionary finds it by reflection.
 */
using System.Resources;

namespace SyviRia.Lib.Xamarin.Localization
{
    /// <summary>
    /// Textos da biblioteca (Dictionary.resx).
    /// </summary>
    public class Dictionary
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("SyviRia.Lib.Xamarin.Localization.Dictionary", typeof(Dictionary).Assembly));
    }
}

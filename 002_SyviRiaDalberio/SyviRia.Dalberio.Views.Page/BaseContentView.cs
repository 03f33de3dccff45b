/*
 * Base view that exposes the shared translator instance and runs the overridable Init hook during
 * construction.
 */
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Localization.Translator.Interface;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public class BaseContentView : ContentView
    {
        public IRMSTranslatorDictionary Translator => SOLRITRATranslator.Instance;
        public BaseContentView()
        {
            // Because this is a virtual call, an override runs before the derived constructor's
            // body.
            Init();
        }

        public virtual void Init()
        {
        }
    }
}

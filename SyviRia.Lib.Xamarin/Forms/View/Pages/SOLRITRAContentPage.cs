using SyviRia.Lib.Xamarin.Forms.Cross.Base;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Localization;
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages
{
    /// <summary>
    /// Página base: monta o conteúdo em <see cref="Init"/> (chamado na construção) e repassa
    /// OnAppearing/OnDisappearing ao view model associado.
    /// </summary>
    public class SOLRITRAContentPage : ContentPage, IRMSPage
    {
        public SOLRITRAContentPage()
        {
            Init();
        }

        public SOLRITRATranslator Translator => SOLRITRATranslator.Instance;

        /// <summary>Monta o conteúdo da página.</summary>
        public virtual void Init()
        {
        }

        public virtual DataTemplateSelector GetDataTemplateSelector()
        {
            return null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as SOLRITRAViewModelBase)?.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as SOLRITRAViewModelBase)?.OnDisappearing();
        }
    }
}

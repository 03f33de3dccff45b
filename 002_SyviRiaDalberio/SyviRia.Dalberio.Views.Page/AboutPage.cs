/*
 * Builds two pages in code. AboutPage fills its base page's ContentMaster with the institution
 * name and the translated version caption, all bound to its binding context. AcademicoCarouselPage
 * only shows a busy indicator coloured from the menu colour.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    /// <summary>
    /// Sobre: nome da instituição e versão do aplicativo.
    /// </summary>
    public class AboutPage : BaseContentPage, IAboutPage, IRMSPage
    {
        public override void Init()
        {
            base.Init();
            ContentMaster.Padding = new Thickness(30, 40);

            var nome = new Label { HorizontalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold };
            nome.SetBinding(Label.TextProperty, "Settings.Theme.Nome");
            nome.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            ContentMaster.Children.Add(nome);

            var versao = new Label { HorizontalTextAlignment = TextAlignment.Center };
            // The text is the translated SEduLabelVersao caption, a space, then VersionAPP; both
            // labels take their colour from TextColorPrimary.
            versao.SetBinding(Label.TextProperty, nameof(IAboutViewModel.VersionAPP), BindingMode.OneWay, null, Translator["SEduLabelVersao"] + " {0}");
            versao.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            ContentMaster.Children.Add(versao);
        }
    }

    /// <summary>
    /// Aba acadêmica no carrossel da página raiz: a área acadêmica é mostrada pela página raiz (web view sobre o
    /// carrossel); esta página só indica o carregamento.
    /// </summary>
    public class AcademicoCarouselPage : BaseContentView, IAcademicoCarouselPage, IRMSPage
    {
        public AcademicoCarouselPage()
        {
            var carregando = new ActivityIndicator { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.CenterAndExpand };
            // The indicator spins while IsBusy is true; MenuBackGroundColor is a string that the
            // converter turns into a colour.
            carregando.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            carregando.SetBinding(ActivityIndicator.ColorProperty, "MenuBackGroundColor", BindingMode.OneWay, new ConverterBackgroundStringColor());
            Content = new StackLayout { Children = { carregando } };
        }

        /// <summary>
        /// The explicit IRMSPage.BindingContext forwards to the view's own BindingContext, so a
        /// context set through the interface drives these bindings.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get => base.BindingContext;
            set => base.BindingContext = value;
        }
    }
}

/*
 * Builds the row template that shows each item's Nome in a label, styled from resources found
 * first on the page and otherwise on the application.
 */
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Attribute;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    [SuppressMessage("ReSharper", "IdentifierTypo")]
    [SOLRITRAPage(typeof(IMsgPessoalFiltroSalaAtendimentoPage), true)]
    public partial class MsgPessoalFiltroSalaAtendimentoPage : BaseContentPage, IMsgPessoalFiltroSalaAtendimentoPage
    {
        /// <summary>
        /// Each call returns a new template, and its factory lambda runs once per row it realizes,
        /// so every row gets its own Label.
        /// </summary>
        private DataTemplate CreateNomeItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Padding = new Thickness(0, 10, 0, 10),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = (Style)GetStaticResource("LabelStyle"),
                    TextColor = (Color)GetStaticResource("LabelAluno"),
                    VerticalOptions = LayoutOptions.Center
                };
                // The path is resolved against the row's binding context, so the label shows that
                // item's Nome.
                label.SetBinding(Label.TextProperty, "Nome");
                return label;
            });
        }

        private object GetStaticResource(string key)
        {
            // Page resources take precedence, so a key defined in both places resolves to the
            // page's value.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
	}
}

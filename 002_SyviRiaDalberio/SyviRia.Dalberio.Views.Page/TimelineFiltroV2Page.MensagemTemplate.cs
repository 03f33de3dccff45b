/*
 * Builds the item template for the page's filter list: each item is a tappable Frame holding a
 * label bound to Titulo, whose colours follow the item's Selecionado value through data triggers.
 * Theme colours are read from the page's own BindingContext rather than from the item, by binding
 * with the page as source. Tapping an item sends it to the page's FiltroSelecionadoCommand. Styles
 * are looked up by key, first in page resources and then in application resources.
 */
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    public partial class TimelineFiltroV2Page : ContentPage, ITimelineFiltroV2Page, IRMSPage
    {
        private DataTemplate CriarTemplateFiltro()
        {
            // The factory runs for each item the list shows, so every item gets its own frame,
            // triggers and tap recognizer.
            return new DataTemplate(() =>
            {
                var frame = new Frame
                {
                    Style = (Style)ObterRecurso("FrameHorizontalMensagemStyle")
                };

                var selecionadoTrigger = new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("Selecionado"),
                    Value = "True"
                };
                selecionadoTrigger.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = new Binding("BindingContext.Theme.MenuBackGroundColor", source: this)
                });
                selecionadoTrigger.Setters.Add(new Setter
                {
                    Property = Frame.BorderColorProperty,
                    Value = new Binding("BindingContext.Theme.MenuTextColor", source: this)
                });
                frame.Triggers.Add(selecionadoTrigger);

                var naoSelecionadoTrigger = new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("Selecionado"),
                    Value = "False"
                };
                // The unselected background is a fixed white, not a theme colour.
                naoSelecionadoTrigger.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = Color.White
                });
                naoSelecionadoTrigger.Setters.Add(new Setter
                {
                    Property = Frame.BorderColorProperty,
                    Value = new Binding("BindingContext.Theme.TextColorPrimary", source: this)
                });
                frame.Triggers.Add(naoSelecionadoTrigger);

                var toque = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.FiltroSelecionadoCommand", source: this));
                // The path "." passes the whole item as the command parameter, so the command can
                // tell which filter was tapped.
                toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                frame.GestureRecognizers.Add(toque);

                var titulo = new SOLRITRABaseLabel
                {
                    Style = (Style)ObterRecurso("LabelHorizontalStyle")
                };
                titulo.SetBinding(Label.TextProperty, new Binding("Titulo"));

                // This label trigger covers only the selected state; unselected labels keep the
                // colour from their style.
                var tituloSelecionadoTrigger = new DataTrigger(typeof(SOLRITRABaseLabel))
                {
                    Binding = new Binding("Selecionado"),
                    Value = "True"
                };
                tituloSelecionadoTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = new Binding("BindingContext.Theme.MenuTextColor", source: this)
                });
                titulo.Triggers.Add(tituloSelecionadoTrigger);

                frame.Content = titulo;
                return frame;
            });
        }

        /// <summary>
        /// Page resources are checked first, so a page key hides an application key with the same
        /// name; if neither has the key, null comes back and the cast gives a null style.
        /// </summary>
        private object ObterRecurso(string chave)
        {
            object valor;
            if (Resources != null && Resources.TryGetValue(chave, out valor))
                return valor;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(chave, out valor))
                return valor;
            return null;
        }
    }
}

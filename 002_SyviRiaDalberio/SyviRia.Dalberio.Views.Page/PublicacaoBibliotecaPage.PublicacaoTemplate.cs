/*
 * Builds the per-item view for a list of publications and resolves the styles and templates it
 * needs. Each item becomes a styled frame whose tap sends the item to a command on the page's view
 * model. Inside the frame, a content view uses a shared control template, and a bindable stack
 * lists copies only while the item is selected.
 */
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Dalberio.Helpers;
using Acr.UserDialogs;
using Xamarin.Essentials;
using SyviRia.Dalberio.Localization;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Dalberio.Views.Page.Interface;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, IPublicacaoBibliotecaPage
    {
        private DataTemplate CriarPublicacaoDataTemplate()
        {
            // The factory runs once per generated item, so every card gets its own views, and
            // their binding context is that item.
            return new DataTemplate(() =>
            {
                var cartao = new StackLayout();
                cartao.Style = (Style)ObterRecurso("StackLayoutStyle");

                var moldura = new Frame();
                moldura.Style = (Style)ObterRecurso("FrameStyle");

                var toque = new TapGestureRecognizer();
                // Setting source to the page makes the path resolve against the page's view model
                // rather than the item, while the "." parameter passes the item itself.
                toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelecionarTemplateCommand", source: this));
                toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                toque.NumberOfTapsRequired = 1;
                moldura.GestureRecognizers.Add(toque);

                var conteudo = new StackLayout
                {
                    Margin = new Thickness(0),
                    Spacing = 0
                };

                var lista = new ContentView
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0)
                };
                lista.ControlTemplate = (ControlTemplate)ObterRecurso("ListaControlTemplate");
                conteudo.Children.Add(lista);

                var exemplares = new StackLayout
                {
                    Margin = new Thickness(10, 0, 10, 10)
                };
                exemplares.SetValue(BindableLayout.ItemTemplateProperty, ObterRecurso("ItemExemplarDataTemplate"));
                // The copies come from the page's view model, so every card binds the same
                // collection; the IsSelected binding below shows it only on selected items.
                exemplares.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("BindingContext.Exemplares", source: this));
                exemplares.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelected"));
                conteudo.Children.Add(exemplares);

                moldura.Content = conteudo;
                cartao.Children.Add(moldura);

                return cartao;
            });
        }

        /// <summary>
        /// Page resources are checked before application resources. A missing key yields null, so
        /// callers' casts give a null style or template instead of throwing.
        /// </summary>
        private object ObterRecurso(string chave)
        {
            if (Resources != null && Resources.TryGetValue(chave, out var valor))
                return valor;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(chave, out valor))
                return valor;

            return null;
        }
    }
}

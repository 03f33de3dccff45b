namespace SyviRia.Dalberio.Views.Page
{
    using global::SyviRia.Lib.Xamarin.Forms.View.Controls;
    using global::Xamarin.Forms;

    partial class PublicacaoBibliotecaPage
    {
        private object CreateReferenciaDataTemplate()
        {
            var abnt = new SOLRITRALabelHTML { LineBreakMode = LineBreakMode.WordWrap, Style = (Style)Resources["LabelStyle"], TextType = TextType.Html };
            abnt.SetBinding(Label.TextProperty, new Binding("BindingContext.PublicacaoBiblioteca.ABNT", source: this));
            var toque = new TapGestureRecognizer();
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AcessarHomepageCommand", source: this));
            toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext.PublicacaoBiblioteca.ABNT", source: this));
            abnt.GestureRecognizers.Add(toque);
            return CriarCartao(new StackLayout { Margin = new Thickness(10, 0, 10, 10), Children = { abnt } });
        }

        private object CreateDetalhesPublicacaoDataTemplate() => CriarCartao(CriarLista("BindingContext.Detalhes", "CampoExemplarDataTemplate"));

        private object CreateMarcDataTemplate() => CriarCartao(CriarLista("BindingContext.Marc", "CamposMarcDataTemplate"));

        private object CreateCamposMarcDataTemplate() => new CamposMarcTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        private sealed partial class CamposMarcTemplateLoader
        {
            internal object[] parentValues;
        }

        private StackLayout CriarLista(string caminho, string template)
        {
            var lista = new StackLayout { Margin = new Thickness(20, 0, 20, 20) };
            BindableLayout.SetItemTemplate(lista, (DataTemplate)Resources[template]);
            lista.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(caminho, source: this));
            return lista;
        }

        private View CriarCartao(View corpo)
        {
            corpo.SetBinding(VisualElement.IsVisibleProperty, "IsSelected");
            var toque = new TapGestureRecognizer();
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelecionarTemplateCommand", source: this));
            toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            var cabecalho = new ContentView { Margin = new Thickness(0), Padding = new Thickness(0), ControlTemplate = (ControlTemplate)Resources["ListaControlTemplate"] };
            var frame = new Frame { Style = (Style)Resources["FrameStyle"], Content = new StackLayout { Margin = new Thickness(0), Spacing = 0, Children = { cabecalho, corpo } } };
            frame.GestureRecognizers.Add(toque);
            return new StackLayout { Style = (Style)Resources["StackLayoutStyle"], Children = { frame } };
        }
    }
}

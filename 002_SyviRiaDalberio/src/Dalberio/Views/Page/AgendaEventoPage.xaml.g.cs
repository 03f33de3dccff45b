namespace SyviRia.Dalberio.Views.Page
{
    partial class AgendaEventoPage
    {
        private global::Xamarin.Forms.ContentView page;
        private global::Xamarin.Forms.Color TextColorPrimary;

        private sealed partial class bo
        {
            internal object[] parentValues;
        }

        private global::Xamarin.Forms.DataTemplate CriarAcaoEventoTemplate()
        {
            return new global::Xamarin.Forms.DataTemplate(() =>
            {
                var acao = new global::Xamarin.Forms.ContentView();
                acao.SetBinding(global::Xamarin.Forms.ContentView.ControlTemplateProperty, new global::Xamarin.Forms.Binding("TipoAcaoEvento", converter: ObterRecurso<global::Xamarin.Forms.IValueConverter>("AcaoConverter")));
                return acao;
            });
        }
    }
}

namespace SyviRia.Dalberio.Views.Page
{
    partial class AgendaEventoPage
    {
        private global::Xamarin.Forms.ContentView page;
        private global::Xamarin.Forms.Color TextColorPrimary;

        private sealed partial class SimNaoTemplateLoader
        {
            internal object[] parentValues;
        }

        private global::Xamarin.Forms.DataTemplate CriarAcaoEventoTemplate()
        {
            return new global::Xamarin.Forms.DataTemplate(() =>
            {
                var titulo = new global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRABaseLabel { Style = ObterRecurso<global::Xamarin.Forms.Style>("LabelStyle") };
                titulo.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("Titulo"));
                var acao = new global::Xamarin.Forms.ContentView();
                acao.SetBinding(global::Xamarin.Forms.ContentView.ControlTemplateProperty, new global::Xamarin.Forms.Binding("TipoAcaoEvento", converter: ObterRecurso<global::Xamarin.Forms.IValueConverter>("AcaoConverter")));
                acao.SetBinding(global::Xamarin.Forms.VisualElement.IsEnabledProperty, new global::Xamarin.Forms.Binding("IsEnabled"));
                return new global::Xamarin.Forms.StackLayout { Children = { titulo, acao } };
            });
        }
    }
}

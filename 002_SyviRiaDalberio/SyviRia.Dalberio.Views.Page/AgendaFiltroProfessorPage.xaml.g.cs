namespace SyviRia.Dalberio.Views.Page
{
    using global::SyviRia.Lib.Xamarin.Forms.View.Controls;
    using global::Xamarin.Forms;

    partial class AgendaFiltroProfessorPage
    {
        private ContentView page;
        private SOLRITRABorderlessDatePicker SOLRITRADatePicker;

        private sealed partial class AlunoTemplate
        {
            internal object[] parentValues;
            internal AgendaFiltroProfessorPage root;
        }

        private sealed class TurmasTemplateLoader
        {
            internal object[] parentValues;
            internal AgendaFiltroProfessorPage root;

            internal object LoadDataTemplate()
            {
                var marcar = new SOLRITRALabelIcon { FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)), VerticalOptions = LayoutOptions.Center };
                marcar.SetBinding(Label.TextProperty, new Binding("IsChecked", converter: (IValueConverter)root.Resources["ConverterBoolToCheckBoxIcon"]));
                marcar.SetBinding(Label.TextColorProperty, new Binding("BindingContext.Theme.TextColorPrimary", source: root));
                marcar.GestureRecognizers.Add(Toque("BindingContext.CheckedTurmaCommand"));

                var nome = new SOLRITRABaseLabel { FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.StartAndExpand, Style = (Style)root.Resources["LabelStyle"], VerticalOptions = LayoutOptions.Center };
                nome.SetBinding(Label.TextProperty, "Nome");

                var abrir = new SOLRITRALabelIcon { Style = (Style)root.Resources["LabelIconStyle"], VerticalOptions = LayoutOptions.Center };
                abrir.SetBinding(Label.TextProperty, new Binding("IsCollapsed", converter: (IValueConverter)root.Resources["ConverterBoolToCollapseIcon"]));

                var cabecalho = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(10), Children = { marcar, nome, abrir } };
                cabecalho.GestureRecognizers.Add(Toque("BindingContext.CollapsedTurmaCommand"));

                var alunos = new StackLayout { Style = (Style)root.Resources["StackLayoutStyle"] };
                BindableLayout.SetItemTemplate(alunos, (DataTemplate)root.Resources["AlunosDataTemplate"]);
                alunos.SetBinding(BindableLayout.ItemsSourceProperty, "Alunos");
                alunos.SetBinding(VisualElement.IsVisibleProperty, "IsCollapsed");

                return new StackLayout { Style = (Style)root.Resources["StackLayoutStyle"], Children = { cabecalho, alunos } };
            }

            private TapGestureRecognizer Toque(string comando)
            {
                var toque = new TapGestureRecognizer();
                toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(comando, source: root));
                toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                return toque;
            }
        }
    }
}

/*
 * Builds, in code, a vertical layout with two bound item lists: one fed by the binding context's
 * "Alunos" property and one by its "SalaAtendimento" property, each drawn with a data template
 * taken from resources. All colors, styles and templates come from FindStaticResource, which
 * checks the page's resources before the application's.
 */
using SyviRia.Dalberio.Views.Page.Interface;

using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class MsgPessoalFiltroSalaAtendimentoPage : BaseContentPage , IMsgPessoalFiltroSalaAtendimentoPage
    {
        private object LoadAlunosSalaAtendimentoTemplate()
        {
            var container = new StackLayout();
            // The key must exist in one of the resource dictionaries, because unboxing a null
            // result into the Color struct throws.
            container.BackgroundColor = (Color)FindStaticResource("BackgroundColorLayout");
            container.Style = (Xamarin.Forms.Style)FindStaticResource("StackLayoutStyle");

            var alunosLayout = new StackLayout();
            BindableLayout.SetItemTemplate(alunosLayout, (DataTemplate)FindStaticResource("AlunoDoResponsavelDataTemplate"));
            // The path resolves against whatever BindingContext the container inherits, so that
            // context must expose an "Alunos" collection.
            alunosLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Alunos", BindingMode.TwoWay));
            alunosLayout.Spacing = 0d;
            alunosLayout.Style = (Xamarin.Forms.Style)FindStaticResource("StackLayoutStyle");
            alunosLayout.VerticalOptions = LayoutOptions.StartAndExpand;
            container.Children.Add(alunosLayout);

            var salaAtendimentoLayout = new StackLayout();
            BindableLayout.SetItemTemplate(salaAtendimentoLayout, (DataTemplate)FindStaticResource("AlunoDataTemplate"));
            salaAtendimentoLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("SalaAtendimento", BindingMode.TwoWay));
            salaAtendimentoLayout.Spacing = 0d;
            salaAtendimentoLayout.Style = (Xamarin.Forms.Style)FindStaticResource("StackLayoutStyle");
            salaAtendimentoLayout.VerticalOptions = LayoutOptions.StartAndExpand;
            container.Children.Add(salaAtendimentoLayout);

            return container;
        }

        /// <summary>
        /// Page resources win over application resources for the same key; a key found in neither
        /// returns null.
        /// </summary>
        private object FindStaticResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}

/*
 * Chooses AlunoTemplate for MsgPessoalFiltroProfessorItem items whose IsAluno is true and
 * ProfessorTemplate for the rest; any other item, null included, falls back to AlunoTemplate.
 */
using SyviRia.Dalberio.ViewModel.Item;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MsgPessoalFiltroProfessorDisciplinaDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate AlunoTemplate { get; set; }

        public DataTemplate ProfessorTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is MsgPessoalFiltroProfessorItem msgPessoalFiltroProfessorItem)
                return msgPessoalFiltroProfessorItem.IsAluno ? AlunoTemplate : ProfessorTemplate;

            return AlunoTemplate;
        }
    }
}

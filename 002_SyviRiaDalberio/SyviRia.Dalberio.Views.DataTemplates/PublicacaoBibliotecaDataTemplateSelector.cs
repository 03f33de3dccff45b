/*
 * Picks the display template for a library-publication section by matching the item's NomeTemplate
 * string against five names. Each name returns the DataTemplate property of the same name, which
 * the selector's creator must assign.
 */
using Xamarin.Forms;
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Localization;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    internal class PublicacaoBibliotecaDataTemplateSelector : DataTemplateSelector
    
    {
        public DataTemplate ExemplaresDataTemplate { get; set; }
        public DataTemplate DetalhesPublicacaoDataTemplate { get; set; }
        public DataTemplate ReferenciaDataTemplate { get; set; }
        public DataTemplate FichaCatalogaficaDataTemplate { get; set; }
        public DataTemplate MarcDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The direct cast means every item must be a TemplatePublicacaoBiblioteca.
            var template = (TemplatePublicacaoBiblioteca)item;

            // Matching is exact and case-sensitive. An unknown name, or a matching property left
            // unset, yields null.
            switch(template.NomeTemplate)
            {
                case "ExemplaresDataTemplate":
                    return ExemplaresDataTemplate;
                case "DetalhesPublicacaoDataTemplate":
                    return DetalhesPublicacaoDataTemplate;
                case "ReferenciaDataTemplate":
                    return ReferenciaDataTemplate;
                case "FichaCatalogaficaDataTemplate":
                    return FichaCatalogaficaDataTemplate;
                case "MarcDataTemplate":
                    return MarcDataTemplate;
                default:
                    return null;
            }
        }
    }
}

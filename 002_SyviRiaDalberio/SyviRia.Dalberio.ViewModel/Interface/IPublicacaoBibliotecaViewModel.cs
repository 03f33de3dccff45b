/*
 * Internal contract for one PublicacaoBiblioteca with related data. It holds observable
 * collections of ExemplarPublicacaoBiblioteca and DetalhesPublicacaoBiblioteca, a List of
 * MarcPublicacaoBiblioteca and a FichaCatalografica string.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    interface IPublicacaoBibliotecaViewModel : IRMSViewModelBase
    {
        PublicacaoBiblioteca PublicacaoBiblioteca { get; set; }
        ObservableCollection<ExemplarPublicacaoBiblioteca> Exemplares { get; set; }
        ObservableCollection<DetalhesPublicacaoBiblioteca> Detalhes { get; set; }
        /// <summary>
        /// Plain List, so unlike the two collections above it raises no change events.
        /// </summary>
        List<MarcPublicacaoBiblioteca> Marc { get; set; }
        string FichaCatalografica { get; set; }
    }
}

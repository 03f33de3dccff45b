/*
 * Contract that returns one page of categories for a user and a DateTimeOffset, paged by page
 * number and size.
 */
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using System;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface ICategoriaService : IServiceBaseREST
    {
        Task<ItensCategoriaDTO> GetCategorias(SocialLoginDTO usuario, DateTimeOffset data, int page, int size);
    }
}

/*
 * Declares reading, listing and updating of case results; listing is narrowed by case uuid, result
 * type and an optional page.
 */
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Zrc.Interfaces;
using System;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Zrc.Services.Interface
{
    public interface IResultatenService : IBaseApiService
    {
        Task<Resultaat> UpdateAsync(Resultaat resultBody, Guid? uuid);
        Task<Resultaat> ReadAsync(Guid uuid);
        Task<ResultaatListAsyncResponse> ListAsync(Guid caseGuid, Uri resultaattype, int? page);
        Task<ResultaatExpanded> ReadAsync(Guid uuid, string expand = null);
    }
}

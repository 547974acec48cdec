/*
 * Declares the decision operations BesluitService implements: read by uuid, list for a case with
 * filters and a page number, create, delete, and full or partial update.
 */
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Brc.Interfaces;
using System;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Brc.Services.Interfaces
{
    public interface IBesluitService : IBaseApiService
    {
        Task<Besluit> ReadAsync(Guid uuid);

        Task<Response> ListAsync(string identificatie, string verantwoordelijkeOrganisatie, Uri besluittype, Uri zaak, int? page);

        Task<Besluit> CreateAsync(Besluit body);

        Task DeleteAsync(Guid uuid);

        Task<Besluit> UpdateAsync(Besluit besluitBody, Guid uuid, bool isPartialUpdate);
    }
}

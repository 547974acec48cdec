/*
 * Declares an async contract for BesluitInformatieObject records, extending IBaseApiService: list
 * them filtered by besluit and informatieobject URIs, create one from a body, and read or delete
 * one by Guid.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Zgw.Brc.Interfaces;

namespace Dorneno.Zgw.Brc.Services.Interfaces
{
    public interface IBesluitinformatieobjectService : Dorneno.Zgw.Base.Services.IBaseApiService
    {
        Task<ICollection<Dorneno.Zgw.Brc.Interfaces.BesluitInformatieObject>> ListAsync(System.Uri besluit, System.Uri informatieobject);
        Task<Dorneno.Zgw.Brc.Interfaces.BesluitInformatieObject> CreateAsync(Dorneno.Zgw.Brc.Interfaces.BesluitInformatieObject body);
        /// <summary>
        /// Single records are addressed by Guid here, while ListAsync filters by Uri.
        /// </summary>
        Task<Dorneno.Zgw.Brc.Interfaces.BesluitInformatieObject> ReadAsync(System.Guid uuid);
        Task DeleteAsync(System.Guid uuid);

    }
}

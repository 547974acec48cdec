using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Zrc.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Zrc.Services.Interface
{
    /// <summary>
    /// Defines the <see cref="IZaakService" />
    /// </summary>
    public interface IZaakService : IBaseApiService
    {
        /// <summary>
        /// The ReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{ZaakResponse}"/></returns>
        Task<ZaakResponse> ReadAsync(Guid uuid);

        /// <summary>
        /// The ReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <param name="expand">The expand<see cref="string"/></param>
        /// <returns>The <see cref="Task{ZaakExpanded}"/></returns>
        Task<ZaakExpanded> ReadAsync(Guid uuid, string expand = null);

        /// <summary>
        /// The ReadListAsync
        /// </summary>
        /// <param name="zaakZoek">The zaakZoek<see cref="ZaakZoek"/></param>
        /// <param name="page">The page<see cref="int?"/></param>
        /// <param name="authorisedCaseTypes">The authorisedCaseTypes<see cref="IList{Uri}"/></param>
        /// <param name="expand">The expand<see cref="string"/></param>
        /// <returns>The <see cref="Task{ZaakListAsyncResponse}"/></returns>
        Task<ZaakListAsyncResponse> ReadListAsync(ZaakZoek zaakZoek, int? page,
            IList<Uri> authorisedCaseTypes = null,
            string expand = null);

        /// <summary>
        /// The DeleteAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task"/></returns>
        Task DeleteAsync(Guid uuid);

        /// <summary>
        /// The CreateAsync
        /// </summary>
        /// <param name="body">The body<see cref="Zaak"/></param>
        /// <returns>The <see cref="Task{ZaakResponse}"/></returns>
        Task<ZaakResponse> CreateAsync(Zaak body);

        /// <summary>
        /// The UpdateAsync
        /// </summary>
        /// <param name="zaakBody">The zaakBody<see cref="Zaak"/></param>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <param name="isPartialUpdate">The isPartialUpdate<see cref="bool"/></param>
        /// <returns>The <see cref="Task{ZaakResponse}"/></returns>
        Task<ZaakResponse> UpdateAsync(Zaak zaakBody, Guid uuid, bool isPartialUpdate);

        /// <summary>
        /// The PropertyReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <param name="zaakUuid">The zaakUuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{ZaakEigenschap}"/></returns>
        Task<ZaakEigenschap> PropertyReadAsync(Guid uuid, Guid zaakUuid);

        /// <summary>
        /// The PropertyListAsync
        /// </summary>
        /// <param name="zaakUuid">The zaakUuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{List{ZaakEigenschap}}"/></returns>
        Task<List<ZaakEigenschap>> PropertyListAsync(Guid zaakUuid);

        /// <summary>
        /// The PropertyUpdateAsync
        /// </summary>
        /// <param name="body">The body<see cref="ZaakEigenschap"/></param>
        /// <param name="zaakUuid">The zaakUuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{ZaakEigenschap}"/></returns>
        Task<ZaakEigenschap> PropertyUpdateAsync(ZaakEigenschap body, Guid zaakUuid);

        /// <summary>
        /// The ZaakBesluitListAsync
        /// </summary>
        /// <param name="zaakUuid">The zaakUuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{List{ZaakBesluit}}"/></returns>
        Task<List<ZaakBesluit>> ZaakBesluitListAsync(Guid zaakUuid);

        /// <summary>
        /// The ZaakBesluitReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <param name="zaakUuid">The zaakUuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{ZaakBesluit}"/></returns>
        Task<ZaakBesluit> ZaakBesluitReadAsync(Guid uuid, Guid zaakUuid);
    }
}

using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Zrc.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Zrc.Services.Interface
{
    /// <summary>
    /// Defines the <see cref="IZaakinformatieobjectenService" />
    /// </summary>
    public interface IZaakinformatieobjectenService : IBaseApiService
    {
        /// <summary>
        /// The ReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{ZaakInformatieObject}"/></returns>
        Task<ZaakInformatieObject> ReadAsync(Guid uuid);

        /// <summary>
        /// The ListAsync
        /// </summary>
        /// <param name="zaak">The zaak<see cref="Uri"/></param>
        /// <param name="informatieobject">The informatieobject<see cref="Uri"/></param>
        /// <returns>The <see cref="Task{ICollection{ZaakInformatieObject}}"/></returns>
        Task<ICollection<ZaakInformatieObject>> ListAsync(Uri zaak, Uri informatieobject);

        /// <summary>
        /// The CreateAsync
        /// </summary>
        /// <param name="body">The body<see cref="ZaakInformatieObject"/></param>
        /// <returns>The <see cref="Task{ZaakInformatieObject}"/></returns>
        Task<ZaakInformatieObject> CreateAsync(ZaakInformatieObject body);

        /// <summary>
        /// The UpdateAsync
        /// </summary>
        /// <param name="body">The body<see cref="ZaakInformatieObject"/></param>
        /// <returns>The <see cref="Task{ZaakInformatieObject}"/></returns>
        Task<ZaakInformatieObject> UpdateAsync(ZaakInformatieObject body);

        /// <summary>
        /// The DeleteAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task"/></returns>
        Task DeleteAsync(Guid uuid);
    }
}

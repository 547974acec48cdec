using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Zrc.Interfaces;
using System;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Zrc.Services.Interface
{
    /// <summary>
    /// Defines the <see cref="IZaakobjectenService" />
    /// </summary>
    public interface IZaakobjectenService : IBaseApiService
    {
        /// <summary>
        /// The ReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{ZaakObject}"/></returns>
        Task<ZaakObject> ReadAsync(Guid uuid);

        /// <summary>
        /// The CreateAsync
        /// </summary>
        /// <param name="body">The body<see cref="ZaakObject"/></param>
        /// <returns>The <see cref="Task{ZaakObject}"/></returns>
        Task<ZaakObject> CreateAsync(ZaakObject body);

        /// <summary>
        /// The ListAsync
        /// </summary>
        /// <param name="zaak">The zaak<see cref="Uri"/></param>
        /// <param name="object">The object<see cref="Uri"/></param>
        /// <param name="objectType">The objectType<see cref="ObjectType?"/></param>
        /// <param name="page">The page<see cref="int?"/></param>
        /// <returns>The <see cref="Task{ZaakobjectListAsyncResponse}"/></returns>
        Task<ZaakobjectListAsyncResponse> ListAsync(Uri zaak = null, Uri @object = null, ObjectType? objectType = null, int? page = null);

        /// <summary>
        /// The UpdateAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <param name="body">The body<see cref="ZaakObject"/></param>
        /// <param name="isPartialUpdate">The isPartialUpdate<see cref="bool"/></param>
        /// <returns>The <see cref="Task{ZaakObject}"/></returns>
        Task<ZaakObject> UpdateAsync(Guid uuid, ZaakObject body, bool isPartialUpdate);

        /// <summary>
        /// The DeleteAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task"/></returns>
        Task DeleteAsync(Guid uuid);
    }
}

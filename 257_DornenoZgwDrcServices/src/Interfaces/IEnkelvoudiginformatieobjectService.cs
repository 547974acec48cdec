using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Drc.Interfaces;

namespace Dorneno.Zgw.Drc.Services.Interfaces
{
    /// <summary>
    /// This is the interface for Enkelvoudiginformatieobject Services
    /// </summary>
    public interface IEnkelvoudiginformatieobjectService : IBaseApiService
    {
        /// <summary>
        /// This method is used to Retrieve list of enkelvoudiginformatieobjects.
        /// </summary>
        /// <param name="identificatie">Exact match filter for identification.</param>
        /// <param name="bronorganisatie">Exact match filter for source organisation.</param>
        /// <param name="page">The current page number.</param>
        /// <returns>The found result as an object that can be serialized to JSON or XML.</returns>
        Task<Response> List([System.Web.Http.FromUri] string identificatie = null, [System.Web.Http.FromUri] string bronorganisatie = null, [System.Web.Http.FromUri] int? page = null);

        /// <summary>
        /// This method is used to Retrieve for the specified enkelvoudiginformatieobject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <param name="versie">The specified version of the object .</param>
        /// <param name="registratieOp">Date and time where the object version is registered in the storage system (if different from verified beginning registration time).</param>
        /// <param name="expand">Provides fields expanded requests </param>
        /// <returns>The found result as an object that can be serialized to JSON or XML.</returns>
        Task<EnkelvoudigInformatieObjectExpanded> ReadAsync(System.Guid uuid, System.Nullable<int> versie, string registratieOp, string expand = null);

        /// <summary>
        /// This method is used to download file content with associated EnkelvoudigInformatieObject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <param name="versie">The specified version of the object .</param>
        /// <param name="registratieOp">Date and time where the object version is registered in the storage system (if different from verified beginning registration time).</param>
        /// <returns>FileResponse class object.</returns>
        Task<FileResponse> DownloadAsync(System.Guid uuid, int? versie = null, string registratieOp = null);

        /// <summary>
        /// This method is used to create EnkelvoudigInformatieObject.
        /// </summary>
        /// <param name="body">The data to be created as the body of the HTTPS POST.</param>
        /// <returns>The created result as an object that can be serialized to JSON or XML.</returns>
        Task<EnkelvoudigInformatieObject> CreateAsync(EnkelvoudigInformatieObjectData body);

        /// <summary>
        /// This method is used to lock EnkelvoudigInformatieObject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <returns>The result as an object that can be serialized to JSON or XML.</returns>
        Task<LockEnkelvoudigInformatieObject> LockAsync(System.Guid uuid);

        /// <summary>
        /// This method is used to unlock EnkelvoudigInformatieObject.
        /// </summary>
        /// <param name="body">The data to be created as the body of the HTTPS POST.</param>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <returns>None</returns>
        void UnlockAsync(UnlockEnkelvoudigInformatieObject body, System.Guid uuid);

        /// <summary>
        /// This method is used to update EnkelvoudigInformatieObject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <param name="body">The data to be created as the body of the HTTPS POST.</param>
        /// <param name="isPartialUpdate">Flags whether staus is update or partial update.</param>
        /// <returns>The result as an object that can be serialized to JSON or XML.</returns>
        Task<EnkelvoudigInformatieObject> UpdateAsync(System.Guid uuid, EnkelvoudigInformatieObjectWithLockData body, bool isPartialUpdate);

        /// <summary>
        /// This method is used to delete EnkelvoudigInformatieObject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <returns>The result as an object that can be serialized to JSON or XML.</returns>
        Task DeleteAsync(System.Guid uuid);
    }
}

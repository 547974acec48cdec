using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Drc.Interfaces;

namespace Dorneno.Zgw.Drc.Services.Interfaces
{
    /// <summary>
    /// Interface class for ObjectinformatieObject service.
    /// </summary>
    public interface IObjectinformatieobjectService : IBaseApiService
    {
        /// <summary>
        /// Retrieving objectInformatieObject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <returns>The found result as an object that can be serialized to JSON or XML.</returns>
        Task<ObjectInformatieObjectResponse> ReadAsync(System.Guid uuid);

        /// <summary>
        /// List of objectInformatieObjects.
        /// </summary>
        /// <param name="object">URL that refers to an object</param>
        /// <param name="informatieobjectString">URL that refers to an informatieobject</param>
        /// <returns>The filtered result as an object that can be serialized to JSON or XML.</returns>
        Task<ICollection<ObjectInformatieObjectResponse>> ListAsync(System.Uri @object, System.Uri informatieobjectString);

        /// <summary>
        /// This method is used to create ObjectInformatieobject.
        /// </summary>
        /// <param name="body">The data to be created as the body of the HTTPS POST.</param>
        /// <returns>The created result as an object that can be serialized.</returns>
        Task<ObjectInformatieObjectResponse> CreateAsync(ObjectInformatieObject body);

        /// <summary>
        /// This method is used to delete ObjectInformatieObject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <returns>HttpStatusCode.NoContent.</returns>
        Task DeleteAsync(System.Guid uuid);
    }
}

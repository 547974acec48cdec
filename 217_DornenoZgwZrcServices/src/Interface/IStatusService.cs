using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Zrc.Interfaces;
using System;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Zrc.Services.Interface
{
    /// <summary>
    /// Defines the <see cref="IStatusService" />
    /// </summary>
    public interface IStatusService : IBaseApiService
    {
        /// <summary>
        /// The UpdateAsync
        /// </summary>
        /// <param name="statusBody">The statusBody<see cref="Status"/></param>
        /// <returns>The <see cref="Task{Status}"/></returns>
        Task<Status> UpdateAsync(Status statusBody);

        /// <summary>
        /// The ReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{Status}"/></returns>
        Task<Status> ReadAsync(Guid uuid);

        /// <summary>
        /// The ReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <param name="expand">The expand<see cref="string"/></param>
        /// <returns>The <see cref="Task{StatusExpanded}"/></returns>
        Task<StatusExpanded> ReadAsync(Guid uuid, string expand = null);

        /// <summary>
        /// The ListAsync
        /// </summary>
        /// <param name="caseGuid">The caseGuid<see cref="Guid"/></param>
        /// <param name="statustype">The statustype<see cref="Uri"/></param>
        /// <param name="page">The page<see cref="int?"/></param>
        /// <returns>The <see cref="Task{StatusListAsyncResponse}"/></returns>
        Task<StatusListAsyncResponse> ListAsync(Guid caseGuid, Uri statustype, int? page);
    }
}

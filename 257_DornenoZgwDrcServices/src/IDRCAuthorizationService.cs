using System;
using System.Threading.Tasks;
using Dorneno.Zgw.Base.Services;

namespace Dorneno.Zgw.Drc.Services
{
    /// <summary>
    /// This is a interface for  DR&C service.
    /// Implementation of these methods could check which actions are allowed for the current user.
    /// </summary>
    public interface IDRCAuthorizationService : IBaseApiService
    {
        /// <summary>
        /// This method is used to Authorize Create enkelvoudiginformatieobject.
        /// </summary>
        /// <param name="typeUrl">URL that refers to an informatieobjecttype</param>
        /// <returns>Task</returns>
        Task AuthorizeInformatieObjectCreateAsync(string typeUrl);

        /// <summary>
        /// This method is used to Authorize Read enkelvoudiginformatieobject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        void AuthorizeInformatieObjectReadAsync(Guid uuid);

        /// <summary>
        /// This method is used to Authorize Read Audirtrail enkelvoudiginformatieobject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        void AuthorizeInformatieObjectAudittrail(Guid uuid);

        /// <summary>
        /// This method is used to Authorize update enkelvoudiginformatieobject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        void AuthorizeInformatieObjectUpdateAsync(Guid uuid);

        /// <summary>
        /// This method is used to Authorize create objectinformatieobject
        /// </summary>
        /// <param name="typeUrl"></param>
        void AuthorizeObjectinformatieObjectCreateAsync(System.Uri typeUrl);

        /// <summary>
        /// This method is used to Authorize https request for a listing of objectInformatieObject
        /// </summary>
        /// <param name="typeUrl"></param>
        void AuthorizeObjectInformatieObjectListAsync(System.Uri typeUrl);

        /// <summary>
        /// This method is used to Authorize for update bestandsdeel.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        void AuthorizeBestandsdeelUpdateAsync(Guid uuid);

        /// <summary>
        /// This method is to Authorize Del Enkelvoudiginformatieobject
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        void AuthorizeInformatieObjectDeleteAsync(Guid uuid);

        /// <summary>
        /// This methid is to Authorize Del ObjectInformatieObject
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        void AuthorizeObjectInformatieObjectDeleteAsync(Guid uuid);
    }
}

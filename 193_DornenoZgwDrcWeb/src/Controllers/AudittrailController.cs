/*
 * Exposes read-only audit trail endpoints for an enkelvoudiginformatieobject, listing its audit
 * records or reading one record by id. Each action first rejects an empty Guid with a
 * BadRequestException. It then asks the DRC authorization service about the parent object, and
 * only after that hands off to the audit service, returning its task directly. Both services come
 * in through the constructor and are bound to the controller's ServiceContext lazily, the first
 * time their property is read.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using Dorneno.Zgw.Exceptions;
using Microsoft.Web.Http;
using Dorneno.Zgw.Drc.Services;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Base.Models;
using System.Threading.Tasks;
using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Audit;

namespace Dorneno.Zgw.Drc.Web.Controllers
{
    [ApiVersion("1.0")]    
    public class AudittrailController : DrcBaseController, IAudittrailController
    {
        /// <summary>
        /// Injected audit service; always read it through AuditService so it has been initialized
        /// against this controller's ServiceContext.
        /// </summary>
        private IZgwAuditService m_Svc = null;
        
        IDRCAuthorizationService _drcAuthSvc = null;


        /// <summary>
        /// A null App marks a service not yet initialized, so it is bound on first access and later
        /// reads reuse the same initialized instance.
        /// </summary>
        IZgwAuditService AuditService
        {
            get
            {
                if (m_Svc.App == null) m_Svc.InitServiceFromController(ServiceContext);
                return m_Svc;
            }
        }

        IDRCAuthorizationService DrcAuthService
        {
            get 
            {
                // Same lazy initialization as AuditService, applied to the authorization service.
                if (_drcAuthSvc.App == null) _drcAuthSvc.InitServiceFromController(ServiceContext);
                {
                    return _drcAuthSvc;
                }
            }
        }
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="svc"></param>
        /// <param name="authSvc"></param>
        public AudittrailController(IZgwAuditService svc, IDRCAuthorizationService authSvc)
        {
            // Only stores the injected services; binding them to ServiceContext waits until a
            // property getter first runs.
            m_Svc = svc;
            _drcAuthSvc = authSvc;
        }


        /// <summary>
        /// Audittrail List for a EnkelvoudigInformatieObject
        /// </summary>
        /// <remarks>Audittrail list for zgw documents</remarks>
        /// <param name="enkelvoudiginformatieobject_uuid"></param>
        [HttpGet]
        [Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten/{enkelvoudiginformatieobject_uuid}/audittrail")]
        public Task<List<AuditTrail>> ListAsync(Guid enkelvoudiginformatieobject_uuid)
        {
            // Guid.Empty counts as a missing identifier and fails before any authorization check
            // or lookup happens.
            if (enkelvoudiginformatieobject_uuid == Guid.Empty) throw new BadRequestException("Unique resource identifier for enkelvoudiginformatieobjecten is missing");
            // Authorization is checked for the parent object before the audit records are read.
            DrcAuthService.AuthorizeInformatieObjectAudittrail(enkelvoudiginformatieobject_uuid);
            return AuditService.AuditReadListAsync(enkelvoudiginformatieobject_uuid);
        }


        /// <summary>
        /// Read the specified AuditTrail record for a EnkelvoudigInformatieObject.
        /// </summary>
        /// <remarks>Read the specified AuditTrail record for a EnkelvoudigInformatieObject.</remarks>
        /// <param name="enkelvoudiginformatieobject_uuid"></param>
        /// <param name="uuid"></param>
        [HttpGet]
        [Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten/{enkelvoudiginformatieobject_uuid}/audittrail/{uuid}")]
        public Task<AuditTrail> ReadAsync(Guid enkelvoudiginformatieobject_uuid, Guid uuid)
        {
            if (enkelvoudiginformatieobject_uuid == Guid.Empty) throw new BadRequestException("Unique resource identifier for enkelvoudiginformatieobjecten is missing");
            // The parent id is checked first, so when both ids are empty the error names the
            // enkelvoudiginformatieobject identifier.
            if (uuid == Guid.Empty) throw new BadRequestException("Unique resource identifier missing");

            // Authorization is checked against the parent object, not against the individual audit
            // record id.
            DrcAuthService.AuthorizeInformatieObjectAudittrail(enkelvoudiginformatieobject_uuid);
            return AuditService.AuditReadAsync(enkelvoudiginformatieobject_uuid, uuid);
        }
    }
}

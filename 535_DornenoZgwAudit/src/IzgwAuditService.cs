/*
 * Contract for a service that builds an audit trail before an action, commits it afterwards, and
 * reads stored trails back for one object or for one audit entry.
 */
using Dorneno.DornenoApp;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http.Controllers;

namespace Dorneno.Zgw.Audit
{
    public interface IZgwAuditService : IBaseApiService
    {
        Task<AuditTrail> InitAuditTrail(HttpActionContext actionContext);
        Task<bool> CommitAuditTrail(HttpActionContext actionContext, AuditTrail auditTrail);
        Task<AuditTrail> AuditReadAsync(Guid itemKey, Guid auditKey);
        Task<List<AuditTrail>> AuditReadListAsync(Guid itemKey);
    }
}

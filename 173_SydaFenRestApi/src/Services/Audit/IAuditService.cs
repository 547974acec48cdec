/*
 * Audit contract that takes a request model for item audits or ZGW audit queries.
 */
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.Audit
{
    public interface IAuditService : IBaseApiService
    {
        AuditItemsResponse AuditItems(AuditItemsRequest auditItemsRequest);

        ZgwAuditQueryResponse QueryZgwAudit(ZgwAuditQueryRequest zgwAuditQueryRequest);
    }
}

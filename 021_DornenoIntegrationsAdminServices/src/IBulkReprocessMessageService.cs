/*
 * Declares bulk reprocessing of a failed message, with an event whose handler type is meant for
 * progress updates while the reprocessing runs.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Dtos.Events;

namespace Dorneno.Integrations.Admin.Services
{
    public interface IBulkReprocessMessageService
    {
        event BulkReprocessMessageProgressHandler OnBulkReprocessMessageProgressChanged;
        void ExecuteReprocessFailureMessage(ReprocessFailureMessage reprocessFailure);
    }
}

/*
 * Contract that takes a batch of DSORequest messages and a cancellation token, and returns a Task
 * with no result.
 */
using Dorneno.Integrations.DSO.Messages;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Integrations.DSO.RequestProcessor
{
    public interface IRequestProcessor
    {
        #region Method(s)
        public Task DoWork(IList<DSORequest> dsoRequests, CancellationToken stoppingToken);
        #endregion Method(s)
    }
}

using Dorneno.Integrations.DSO.Messages;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Integrations.DSO.RequestProcessor.Services
{
    /// <summary>
    /// Turns one incoming request into records-system items.
    /// </summary>
    public interface IRequestProcessorService
    {
        /// <summary>
        /// This method is used to process the request
        /// </summary>
        /// <param name="request"></param>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        #region Method(s)
        public Task<bool> ProcessRequestAsync(DSORequest request, CancellationToken stoppingToken);
        #endregion Method(s)
    }
}

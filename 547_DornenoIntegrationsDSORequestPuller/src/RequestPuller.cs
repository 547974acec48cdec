using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Messages;
using Dorneno.Integrations.DSO.RequestPuller.Services;
using Dorneno.Integrations.DSO.Services;
using Dorneno.Integrations.Models;

namespace Dorneno.Integrations.DSO.RequestPuller
{
    /// <summary>
    /// Pulls the waiting requests from the portal and registers each in the message log as Pulled,
    /// with its organization and request id, before the processor takes them.
    /// </summary>
    public class RequestPuller : IRequestPuller
    {
        private readonly ILog<RequestPuller> _logger;
        private readonly IRequestPullerService _pullerSvc;
        private readonly IDSOMessageLogService _dbLogSvc;

        public RequestPuller(ILog<RequestPuller> logger, IRequestPullerService pullerSvc, IDSOMessageLogService dbLogSvc)
        {
            _logger = logger;
            _pullerSvc = pullerSvc;
            _dbLogSvc = dbLogSvc;
        }

        public async Task<IList<DSORequest>> DoWork(CancellationToken stoppingToken)
        {
            _logger.Info($"RequestPuller running at: {DateTimeOffset.Now}");
            var requests = await _pullerSvc.PullRequests(stoppingToken).ConfigureAwait(false);
            if (requests == null || !requests.Any())
            {
                return new List<DSORequest>();
            }

            _dbLogSvc.Log(requests, MessageStatus.Pulled);
            _dbLogSvc.AddMessageLogDetails(requests);
            _logger.Debug($"{requests.Count} request(s) pulled.");
            return requests;
        }
    }
}

/*
 * Runs a batch of DSO requests one at a time and records each request's status in the message log
 * around the call to the request processor service. For each request it sets the session id in the
 * async-local context and marks the request Processing. It then awaits the service and marks the
 * request Processed or Error, depending on the returned flag. The requests are handled in list
 * order, and each one must finish before the next one starts.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Messages;
using Dorneno.Integrations.DSO.RequestProcessor.Services;
using Dorneno.Integrations.DSO.Services;
using Dorneno.Integrations.Models;

namespace Dorneno.Integrations.DSO.RequestProcessor
{
    public class RequestProcessor : IRequestProcessor
    {
        private readonly ILog<RequestProcessor> _logger;
        private IRequestProcessorService _reqProcessorSvc;
        private IDSOMessageLogService _dbLogSvc;

        public RequestProcessor(ILog<RequestProcessor> logger
            , IRequestProcessorService reqProcessorSvc
            , IDSOMessageLogService dbLogSvc)
        {
            _logger = logger;
            _reqProcessorSvc = reqProcessorSvc;
            _dbLogSvc = dbLogSvc;
        }

        /// <summary>
        /// Processes DSO request messages.
        /// </summary>
        /// <param name="dsoRequests">Represents collection of DSO request's messages.</param>
        /// <param name="stoppingToken">Represents cancellation token.</param>
        public async Task DoWork(IList<DSORequest> dsoRequests, CancellationToken stoppingToken)
        {
            _logger.Info($"RequestProcessor running at: {DateTimeOffset.Now}");
            // Cancellation is not checked in this loop. Once the token is cancelled, the service
            // returns false for each remaining request, so every one of them is marked Error.
            foreach (var request in dsoRequests)
            {
                // The session id is set before the status update and the service call, so code
                // running in this async flow sees the current request's session. It is overwritten
                // for each request and is not cleared afterwards.
                AsyncLocalContext.SessionId.Value = request.SessionId;
                _dbLogSvc.UpdateStatus(request.SessionId, MessageStatus.Processing);

                var isSucceed = await _reqProcessorSvc.ProcessRequestAsync(request, stoppingToken).ConfigureAwait(false);
                if (isSucceed)
                {
                    _dbLogSvc.UpdateStatus(request.SessionId, MessageStatus.Processed);
                }
                else
                {
                    _dbLogSvc.UpdateStatus(request.SessionId, MessageStatus.Error);
                }
            }
        }
    }
}

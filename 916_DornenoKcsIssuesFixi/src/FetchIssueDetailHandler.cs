using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Issues.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Issues.Fixi
{
    /// <summary>
    /// Answers the issues hub's detail request, which names the reporter's e-mail address, with
    /// the Fixi issue reported under that address (in full), as the area's search is answered: to
    /// the issues hub queue.
    /// </summary>
    public class FetchIssueDetailHandler : IHandleMessages<FetchIssueDetailRequest>
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(FetchIssueDetailHandler));
        private readonly IBus _bus;

        public FetchIssueDetailHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(FetchIssueDetailRequest message)
        {
            try
            {
                var issue = new FixiClient(HandlerSettings.FixiUrl, HandlerSettings.ApiKey).GetIssues()
                    .FirstOrDefault(candidate => string.Equals(candidate.Email, message.emailAddress, StringComparison.OrdinalIgnoreCase));
                if (issue != null)
                {
                    issue.ObjectSource = GetType().Namespace;
                    issue.Partial = false;
                }
                var response = new FetchIssueDetailResponse { Handler = GetType().FullName, Issue = issue }
                    .InstantiateFrom<Message, FetchIssueDetailResponse>(message);
                await AldevikBus.Send(_bus, HubQueueName.ISSUE, response);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                await AldevikBus.Send(_bus, HubQueueName.ISSUE, ExceptionTransmitter.GetMessageUsingException<IssueBusinessExceptionMessage>(message, exception));
            }
        }
    }
}

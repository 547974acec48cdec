using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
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
    /// Answers the issues hub's related search with the Fixi issues that the related objects name
    /// (those whose source is this component), as the other areas' connectors answer theirs:
    /// search started, the issues in chunks, search completed, to the issues hub queue.
    /// </summary>
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedIssueToNative>
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        private readonly IBus _bus;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(SearchRelatedIssueToNative message)
        {
            var ids = (message.SearchRelatedObjectList ?? new List<SearchRelatedObject>())
                .Where(related => string.Equals(related.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase))
                .Select(related => related.ObjectId).ToList();
            if (ids.Count == 0)
            {
                return;
            }
            await AldevikBus.Send(_bus, HubQueueName.ISSUE, new SearchStarted { Handler = GetType().FullName, ContentType = EntityFqdn.Issue }.InstantiateFrom(message));
            try
            {
                var issues = new FixiClient(HandlerSettings.FixiUrl, HandlerSettings.ApiKey).GetIssues().Where(issue => ids.Contains(issue.Id)).ToList();
                issues.ForEach(issue => { issue.ObjectSource = GetType().Namespace; issue.Partial = true; });
                foreach (var list in issues.Cast<BaseDto>().ToList().Split(HandlerSettings.ResultPerResponse))
                {
                    await AldevikBus.Send(_bus, HubQueueName.ISSUE, new SearchRelatedResponse { Handler = GetType().FullName, DtoList = list, ResponseEntityType = EntityFqdn.Issue }.InstantiateFrom(message));
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                await AldevikBus.Send(_bus, HubQueueName.ISSUE, ExceptionTransmitter.GetMessageUsingException<IssueBusinessExceptionMessage>(message, exception));
            }
            await AldevikBus.Send(_bus, HubQueueName.ISSUE, new SearchCompleted { Handler = GetType().FullName, ContentType = EntityFqdn.Issue }.InstantiateFrom(message));
        }
    }
}

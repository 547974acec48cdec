/*
 * Receives issue-search, issue-detail, business-exception and token-failure messages from the
 * Rebus bus and relays each one to the IssueHub client proxy from HubHelper.GetClient<IssueHub>().
 * Each overload calls one client method named for its message type and awaits that call. The
 * handler keeps no state between messages apart from its logger.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Issues.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Web;

namespace Dorneno.Kcs.Issues.Web
{
    /// <summary>
    /// Each IHandleMessages&lt;T&gt; interface makes Rebus send messages of type T to the Handle
    /// overload that takes T.
    /// </summary>
    public class HubHandler : IHandleMessages<IssueBusinessExceptionMessage>,
                              IHandleMessages<SearchStarted>,
                              IHandleMessages<SearchCompleted>,
                              IHandleMessages<SearchStatusUpdated>,
                              IHandleMessages<SearchRelatedResponse>,
                              IHandleMessages<SearchIssueResponse>,
                              IHandleMessages<FetchIssueDetailResponse>,
                              IHandleMessages<TokenFailedResponse>
    {
        /// <summary>
        /// Assigned once in the constructor and used only for the debug traces in the handlers
        /// below.
        /// </summary>
        private ILog _logger;

        public HubHandler() 
        {
            _logger = LogManager.GetLogger(typeof(HubHandler));
        }
        public async Task Handle(SearchStatusUpdated message)
        {
            _logger.Debug("search status response");
            // Unlike the started and completed handlers, this one sends only the status and
            // MessageId rather than the whole message.
            await HubHelper.GetClient<IssueHub>().updateSearchStatus(message.SearchStatus, message.MessageId);
        }

        public async Task Handle(SearchStarted message)
        {
            _logger.Debug("search started response");
            await HubHelper.GetClient<IssueHub>().searchStartedNotification(message);
        }

        public async Task Handle(SearchCompleted message)
        {
            _logger.Debug("search completed response");
            await HubHelper.GetClient<IssueHub>().searchCompletedNotification(message);
        }

        public async Task Handle(IssueBusinessExceptionMessage message)
        {
            // A null message or null ExceptionDetails sends nothing and logs nothing, and the task
            // still completes normally.
            if (message != null && message.ExceptionDetails != null) {
                await HubHelper.GetClient<IssueHub>().issueBusinessExceptionReceived(message.ExceptionDetails);
            }
        }

        public async Task Handle(SearchIssueResponse message)
        {
            _logger.Debug("Search issue response");
            // The result list is sent along with the message's MessageId, as in the related-issue
            // handler.
            await HubHelper.GetClient<IssueHub>().searchResultFound(message.IssueDtoList, message.MessageId);
        }


        public async Task Handle(SearchRelatedResponse message)
        {
            _logger.Debug("search related response");
            await HubHelper.GetClient<IssueHub>().relatedIssueResultFound(message.DtoList, message.MessageId);
        }

        public async Task Handle(FetchIssueDetailResponse message)
        {
            _logger.Debug("fetch issue response");
            await HubHelper.GetClient<IssueHub>().fetchIssueDetailResponse(message.Issue);
        }

        public async Task Handle(TokenFailedResponse message)
        {
            // The message's contents are not read; the client callback is invoked with no
            // arguments.
            await HubHelper.GetClient<IssueHub>().tokenFailedResponse();
        }
    }
}

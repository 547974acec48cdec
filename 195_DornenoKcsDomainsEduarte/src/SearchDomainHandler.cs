/*
 * Handles SearchDomainRequest messages from the bus, dispatching on the request's Handler string
 * to a search routine. SearchCommitment checks the user's view right, opens a DeelnemerConnection
 * and brackets its results with a SearchStarted and a SearchCompleted notification. Notifications
 * go back as bus replies to the sender, while result batches are sent to the DOMAIN hub queue.
 * Every outgoing message copies the "rbs2-corr-id" header of the message being handled, so these
 * methods only work inside a Rebus handling context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Castle.Windsor;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Domains.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Domains.Dtos;
using Dorneno.Kcs.SupportClasses.Eduarte;

namespace Dorneno.Kcs.Domains.Eduarte
{
    public class SearchDomainHandler : IHandleMessages<SearchDomainRequest>
    {
        private ILog _logger;

        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }

        public SearchDomainHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchDomainHandler));
        }

        public async Task Handle(SearchDomainRequest message)
        {
            try
            {
                // Only "Verbintenis" starts a search; any other name ends the call without sending
                // anything.
                switch (message.Handler)
                {
                    case "Verbintenis":
                        await SearchCommitment(message);
                        break;
                    case "Stage":
                        break;
                    case "Intake":
                        break;
                    case "Verzuim":
                        break;
                    case "Relatie":
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so Rebus treats the message as handled
                // and does not retry it.
                _logger.Error(ex);
            }
        }

        private async Task SearchCommitment(SearchDomainRequest searchDomainRequest)
        {
            try
            {
                // Without the view right nothing is sent, not even the started or completed
                // notification.
                if (AuthorizationManager.HasRights(EntityFqdn.Domain, searchDomainRequest.UserId, "Dorneno.Kcs.Domains.Verbintenis", OperationType.View))
                {
                    var connection = new DeelnemerConnection(HandlerSettings.ApiUrl, searchDomainRequest.LogOnName);
                    connection.InitConnection();
                    // A null client after InitConnection means no connection, and the request ends
                    // silently.
                    if (connection.ConnectClient != null)
                    {
                        await SendSearchStartedNotification(searchDomainRequest, "Verbintenis");

                        List<DomainDto> result = null;

                        await SendSearchDomainResponse(result, searchDomainRequest, "Verbintenis");

                        await SendSearchCompletedNotification(searchDomainRequest, "Verbintenis");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // A completed notification is replied even when the failure happened before the
                // started one was sent, for example inside InitConnection.
                await SendSearchCompletedNotification(searchDomainRequest, "Verbintenis");
            }
        }

        private async Task SendSearchDomainResponse(List<DomainDto> domainDtoList, Message message, string subContentType)
        {
            // A null or empty list produces no response message.
            if (domainDtoList != null && domainDtoList.Any())
            {
                //Partial all domains that are send back...
                domainDtoList.ForEach(domain => domain.Partial = true);

                // Results go out in several messages, each holding at most a configured number of
                // items, defaulting to 20 when the setting is unreadable.
                var splitResults = domainDtoList.Split(HandlerSettings.ResultPerResponse);
                foreach (var result in splitResults)
                {
                    var responsemessage = new SearchDomainResponse();
                    responsemessage.Handler = GetType().FullName;
                    // The correlation id comes from the message currently being handled, so every
                    // batch can be matched to the original request.
                    responsemessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                    responsemessage.DomainDtoList = result;
                    responsemessage.SessionId = message.SessionId;
                    responsemessage.UniqueId = message.UniqueId;
                    responsemessage.SubContentType = subContentType;
                    var responseMessage = responsemessage.InstantiateFrom<Message, SearchDomainResponse>(message);
                    // Batches are sent to the DOMAIN hub queue rather than replied to the
                    // requester.
                    await AldevikBus.Send(Bus, HubQueueName.DOMAIN, responseMessage);
                }
            }
        }

        private async Task SendSearchStartedNotification(Message message, string subContentType)
        {
            var searchStartedMessage = new SearchStarted { Handler = GetType().FullName, ContentType = EntityFqdn.Domain, MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, SubContentType = subContentType };

            var responseMessage = searchStartedMessage.InstantiateFrom<Message, SearchStarted>(message);
            // Reply routes the notification back to the sender of the message currently being
            // handled.
            await AldevikBus.Reply(Bus, responseMessage);
        }

        private async Task SendSearchCompletedNotification(Message message, string subContentType)
        {
            var searchCompletedMessage = new SearchCompleted { Handler = GetType().FullName, ContentType = EntityFqdn.Domain, MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, SubContentType = subContentType };

            var responseMessage = searchCompletedMessage.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(Bus, responseMessage);
        }
        
    }
}

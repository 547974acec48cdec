/*
 * Answers a SearchRelatedCaseToEntity message with the cases linked to a person or organization.
 * Handle sends a search-started notice, runs the lookup through InProcesClient, sends the matches
 * as one or more SearchRelatedResponse messages, then sends a search-completed notice. All of
 * these go to the request's return address. The isSearchStartedMessageSent field links the two
 * notices, so a completion goes out only after a start and only once per start. On failure a
 * CaseBusinessExceptionMessage goes to the same address, followed by the completion notice.
 */
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Pipeline;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Cases.Dtos;

namespace Dorneno.Kcs.Cases.InProces
{
    public class SeachRelatedCaseToEntityHandler : IHandleMessages<SearchRelatedCaseToEntity>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        private ILog _logger;
        /// <summary>
        /// Set just before the started notice is sent and cleared when the completed notice is
        /// sent, so the catch path in Handle cannot announce a completion without an earlier start.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public SeachRelatedCaseToEntityHandler(IBus bus)
        {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedCaseToEntityHandler));
        }

        public async Task Handle(SearchRelatedCaseToEntity message)
        {
            try
            {
                // A message without a related object is ignored: no notices and no response are
                // sent.
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedCase(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // The exception is converted into a case business exception message tied to
                    // the request, and it is sent before the completion notice.
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);

                    // For example, if SearchByBSN throws, the flag is still true from the started
                    // notice, so this call sends the completion. If building the started notice
                    // threw before the flag was set, this call sends nothing.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Exceptions are logged and rethrown here, so Handle sends the error message and then the
        /// completion notice. Object types other than person and legal entity produce no results.
        /// </summary>
        private async Task SearchRelatedCase(SearchRelatedCaseToEntity message)
        {
            try
            {
                // An empty object type skips the lookup, so only the two notices are sent.
                if (!string.IsNullOrEmpty(message.SearchRelatedObject.ObjectType))
                {
                    // The client is created for the requesting user's logon name and disposed
                    // after the lookup.
                    using (InProcesClient inProcesClient = new InProcesClient(message.LogOnName))
                    {
                        // Persons are matched on ExtendedId, and organizations in the next branch
                        // on ObjectId.
                        if (EntityFqdn.Person == message.SearchRelatedObject.ObjectType.ToEntityFqdn())
                        {
                            List<CaseEntityDto> caseDtoList = inProcesClient.SearchByBSN(message.SearchRelatedObject.ExtendedId);
                            _logger.DebugFormat("Found no. of cases: {0}", caseDtoList.Count);
                            // ToList<BaseDto> copies the cases into a list of the base type, which
                            // SendResponseMessage and DtoList take.
                            await SendResponseMessage(caseDtoList.ToList<BaseDto>(), message);
                        }
                        else if (EntityFqdn.Organization == message.SearchRelatedObject.ObjectType.ToEntityFqdn())
                        {
                            List<CaseEntityDto> caseDtoList = inProcesClient.SearchByKvK(message.SearchRelatedObject.ObjectId);
                            _logger.DebugFormat("Found no. of cases: {0}", caseDtoList.Count);
                            await SendResponseMessage(caseDtoList.ToList<BaseDto>(), message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Rethrowing with throw; keeps the original stack trace for the report built in
                // Handle.
                throw;
            }
        }

        private async Task SendResponseMessage(List<BaseDto> caseDtoList, Message requestMessage)
        {
            // A null or empty result sends nothing, so the requester gets only the started and
            // completed notices.
            if (caseDtoList != null && caseDtoList.Any())
            {
                // Each sublist that Split returns for HandlerSettings.ResultPerResponse becomes
                // its own response, so a large result set reaches the return address in several
                // messages.
                List<List<BaseDto>> caseDtoGroupList = caseDtoList.Split(HandlerSettings.ResultPerResponse);
                foreach (List<BaseDto> caseDtoSubList in caseDtoGroupList)
                {
                    // InstantiateFrom copies fields from the request, and the assignments that
                    // follow overwrite them with the handler name, correlation id, session, user,
                    // culture and this sublist.
                    SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom<Message, SearchRelatedResponse>(requestMessage);
                    searchRelatedResponse.Handler = this.GetType().FullName;
                    // MessageId takes the Rebus correlation id header of the message being
                    // handled, which ties each response to the request.
                    searchRelatedResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                    searchRelatedResponse.SessionId = requestMessage.SessionId;
                    searchRelatedResponse.UniqueId = requestMessage.UniqueId;
                    searchRelatedResponse.DtoList = caseDtoSubList;
                    searchRelatedResponse.UserId = requestMessage.UserId;
                    searchRelatedResponse.UICulture = requestMessage.UICulture;
                    searchRelatedResponse.ResponseEntityType = EntityFqdn.Case;
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchRelatedResponse);
                }
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedCaseToEntity requestMessage)
        {

            SearchStarted searchStarted = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Case,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };
            var searchStartedMessage = searchStarted.InstantiateFrom<SearchRelatedCaseToEntity, SearchStarted>(requestMessage);
            // The flag is set before the send, so a send that fails still lets the catch in Handle
            // send the completion notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedCaseToEntity requestMessage)
        {
            // Without a preceding started notice this method does nothing.
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchComplete = new SearchCompleted
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Case,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                };
                var searchCompletedMessage = searchComplete.InstantiateFrom<SearchRelatedCaseToEntity, SearchCompleted>(requestMessage);
                // The flag is cleared before sending, so a second call, such as from the catch in
                // Handle after this send fails, sends no duplicate.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedMessage);
            }
        }
    }
}

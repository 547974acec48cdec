/*
 * Answers a related-search request for a person or organization by fetching that customer's
 * appointments and sending them to the request's ReturnAddress. Handle wraps the search in
 * SearchStarted and SearchCompleted notifications. Each of them, like the result, takes its
 * MessageId from the Rebus correlation header of the message being handled, so the receiver can
 * group them. Results are sent only when at least one appointment is found, and other entity types
 * yield none. On an exception a business exception message is sent and a completed notification
 * follows, so the search is still closed for the receiver.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.SmartCJM
{
    public class SearchRelatedTaskToEntityHandler : IHandleMessages<SearchRelatedTaskToEntity>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        private ILog _logger;
        public VelviViaService.IEntityServiceChannel VelviViaClient;


        public SearchRelatedTaskToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedTaskToEntityHandler));
        }

        public async Task Handle(SearchRelatedTaskToEntity message)
        {
            try
            {
                // Without a SearchRelatedObject nothing is sent at all, not even the started or
                // completed notification.
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedTask(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Here we can not use ExceptionTransmitter.SendExceptionResponse()
                // as that supposes the Handle method returns void.
                if (Bus != null)
                {
                    BusinessExceptionMessage response = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, response);
                    // Sends a completed notification after the error so the receiver is not left
                    // waiting on a search that started.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedTask(SearchRelatedTaskToEntity requestMessage)
        {
            // The object's type is mapped to an EntityFqdn, and that value alone decides whether
            // any lookup runs.
            EntityFqdn entityFqdn = requestMessage.SearchRelatedObject.ObjectType.ToEntityFqdn();
            List<BaseDto> relatedTaskDtoList = GetAppointmentByBaseDto(requestMessage, entityFqdn);

            // A null or empty list sends no result message, so the receiver sees only the started
            // and completed notifications.
            if (relatedTaskDtoList != null && relatedTaskDtoList.Count > 0)
            {
                await SendResponseMessage(relatedTaskDtoList, requestMessage);
            }
        }

        private List<BaseDto> GetAppointmentByBaseDto(SearchRelatedTaskToEntity requestMessage, EntityFqdn entityFqdn)
        {
            List<Dtos.AppointmentDto> appointmentDtoList = null;
            List<BaseDto> baseDtos = null;
            if (requestMessage.SearchRelatedObject != null)
            {
                // Only Person and Organization with a non-empty ObjectId trigger a fetch. Every
                // other type leaves the list null, and the method then returns null.
                switch (entityFqdn)
                {
                    case EntityFqdn.Person:
                    case EntityFqdn.Organization:
                        if (requestMessage.SearchRelatedObject != null && !string.IsNullOrEmpty(requestMessage.SearchRelatedObject.ObjectId))
                        {
                            _logger.DebugFormat("Searching appointment by objectId : {0}", requestMessage.SearchRelatedObject.ObjectId);
                            appointmentDtoList = Helper.FetchAppointmentsByCustomerId(requestMessage.SearchRelatedObject, entityFqdn);
                        }
                        break;
                }

                if (appointmentDtoList != null)
                {
                    // Each appointment is cast with "as" so the list matches the BaseDto type that
                    // the response's DtoList field takes.
                    baseDtos = appointmentDtoList.Select(a => a as BaseDto).ToList();
                }
            }
            return baseDtos;
        }

        /// <summary>
        /// This method sends a response back to the mediator.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> taskDtoList, SearchRelatedTaskToEntity requestMessage)
        {
            // InstantiateFrom on the request comes first. The assignments after it then set the
            // fields this response must carry, including the Appointment response type.
            SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedTaskToEntity, SearchRelatedResponse>(requestMessage);
            responseMessage.Handler = GetType().FullName;
            // Reads the Rebus correlation id header from the message being handled. This needs a
            // current message context with that header present.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.DtoList = taskDtoList;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;
            responseMessage.ResponseEntityType = EntityFqdn.Appointment;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }

        /// <summary>
        /// This method sends a search notification to the mediator to indicate the search has started.
        /// </summary>
        private async Task SendSearchStartedNotification(SearchRelatedTaskToEntity requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Appointment,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };
            // The object InstantiateFrom returns replaces the one built above, so which
            // initializer values remain depends on InstantiateFrom.
            searchStartedMessage = searchStartedMessage.InstantiateFrom<SearchRelatedTaskToEntity, SearchStarted>(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }


        /// <summary>
        /// This method sends a search notification to the mediator to indicate the search has completed.
        /// </summary>
        private async Task SendSearchCompletedNotification(SearchRelatedTaskToEntity requestMessage)
        {
            SearchCompleted searchCompletedMessage = new SearchCompleted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Appointment,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };
            // Built the same way as the started notification, with the same ContentType and
            // correlation id, so both can be matched to one search.
            searchCompletedMessage = searchCompletedMessage.InstantiateFrom<SearchRelatedTaskToEntity, SearchCompleted>(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedMessage);
        }

    }
}

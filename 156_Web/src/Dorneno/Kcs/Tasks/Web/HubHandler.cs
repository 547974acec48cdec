/*
 * Receives reply and event messages from the Rebus bus and passes each one to
 * ComplexHubDispatcher.Deliver, so every message type listed on the class reaches the same
 * dispatch point. Rebus picks the Handle overload that matches the incoming message's type. Each
 * overload runs Deliver synchronously, wraps its return value in an already-completed task, awaits
 * that task and discards the value. The only state the class holds is a logger, and no call order
 * is required between messages. A failure inside Deliver leaves Handle as a faulted task, which
 * Rebus sees as a failed message.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Utils;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Tasks.Web.Converters;
using Dorneno.Kcs.Tasks.Web.Hubs;
using log4net;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.Web
{
    /// <summary>
    /// Listing IHandleMessages&lt;T&gt; here is what makes Rebus route messages of type T to this
    /// class. A type that is not listed never arrives here, even if a matching Handle method
    /// exists. Adding a type to this list without writing its Handle method does not compile.
    /// </summary>
    public class HubHandler
        : IHandleMessages<DeleteTaskResponse>
        , IHandleMessages<SearchTaskResponse>
        , IHandleMessages<SearchStatusUpdated>
        , IHandleMessages<TokenFailedResponse>
        , IHandleMessages<ForwardTaskResponse>
        , IHandleMessages<GetAllMeetingRoomsResponse>
        , IHandleMessages<SearchRelatedResponse>
        , IHandleMessages<TaskBusinessExceptionMessage>
        , IHandleMessages<SearchStarted>
        , IHandleMessages<SearchCompleted>
        , IHandleMessages<FetchDetailResponse>
        , IHandleMessages<MakeAppointmentExternalResponse>
        , IHandleMessages<CallbackAttemptTaskResponse>
        , IHandleMessages<CreateReportResponse>
        , IHandleMessages<GetTaskRemindersResponse>
        , IHandleMessages<CreateTaskResponse>
        , IHandleMessages<HandleTaskResponse>
        , IHandleMessages<BulkHandleTaskResponse>
        , IHandleMessages<FetchAvailableDateOrTimeResponse>
        , IHandleMessages<FetchAppointmentRelatedLocationResponse>
        , IHandleMessages<FetchAppointmentRelatedServicesResponse>
        , IHandleMessages<StartSessionResponse>
        , IHandleMessages<GetCBNLimitResponse>
        , IHandleMessages<SearchSessionResponse>
        , IHandleMessages<SessionBusinessExceptionMessage>
        , IHandleMessages<CreateOrUpdateSessionResponse>
        , IHandleMessages<HandleSessionResponse>
        , IHandleMessages<CheckIfAnyPendingSessionForUserResponse>
        , IHandleMessages<FetchPendingSessionCountResponse>
        , IHandleMessages<FetchPendingItemCountResponse>
        , IHandleMessages<LockEntityResponse>
        , IHandleMessages<FetchStatisticResponse>
        , IHandleMessages<ReplyIRResponse>
        , IHandleMessages<FetchSmartCJMLocationResponse>
        , IHandleMessages<FetchSmartCJMAvailabilityResponse>
        , IHandleMessages<FetchSmartCJMServiceResponse>
        , IHandleMessages<BookSmartCJMAppointmentResponse>
        , IHandleMessages<FetchSmartCJMAppointmentDetailResponse>
        , IHandleMessages<DeleteSmartCJMAppointmentResponse>
        , IHandleMessages<MakeAppointmentJccResponse>
        , IHandleMessages<SaveExternalAppointmentResponse>
    {
        // This logger is read only by the FetchAvailableDateOrTimeResponse handler; the other
        // handlers write nothing to the log.
        private ILog _logger;

        // The constructor takes no dependencies. ComplexHubDispatcher is reached through its type
        // name rather than injected, so every instance dispatches to the same place.
        public HubHandler()
        {
            // The logger is named after this class, so its entries can be filtered by that type
            // name.
            _logger = LogManager.GetLogger(typeof(HubHandler));
        }

        // Deliver receives the message under its declared compile-time type. If Deliver has
        // overloads or is generic, the overload or type argument is therefore fixed here by this
        // parameter's type, not by the runtime object.
        public async Task Handle(SearchTaskResponse message)
        {
            // Deliver finishes before Task.FromResult is even called, so the awaited task is
            // already complete and the method never yields. The whole dispatch runs on the Rebus
            // worker thread that invoked Handle.
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(SearchRelatedResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(TaskBusinessExceptionMessage message)
        {
            // Task business-exception messages take exactly the same path as normal replies.
            // Nothing here separates errors from successes, so any such distinction happens only
            // after Deliver gets the message.
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(CreateTaskResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(HandleTaskResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(GetCBNLimitResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(BulkHandleTaskResponse message)
        {
            // Bulk results go through one Deliver call for the whole message, not one call per
            // item.
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));           
        }

        public async Task Handle(FetchDetailResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));     
        }
        public async Task Handle(DeleteTaskResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message)); 
        }

        public async Task Handle(ForwardTaskResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message)); 
        }

        public async Task Handle(CallbackAttemptTaskResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message)); 
        }
        public async Task Handle(MakeAppointmentExternalResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }
        // Jcc appointment replies have their own message type and overload, separate from
        // MakeAppointmentExternalResponse, although both follow the same dispatch path.
        public async Task Handle(MakeAppointmentJccResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }
        public async Task Handle(FetchPendingItemCountResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }
        public async Task Handle(CreateReportResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }
        public async Task Handle(GetTaskRemindersResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(GetAllMeetingRoomsResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        // Only this message type is wrapped in a try block. If Deliver throws here, the exception
        // is written to _logger and then rethrown, so Rebus's retry and error-queue handling
        // still applies.
        public async Task Handle(FetchAvailableDateOrTimeResponse message)
        {
            try
            {
                // Because Task.FromResult adds nothing asynchronous, an exception from Deliver is
                // thrown synchronously inside this try block and caught before any await runs.
                await Task.FromResult(ComplexHubDispatcher.Deliver(message));
            }
            catch(Exception ex) { _logger.Error(ex.Message, ex); throw; }
        }

        public async Task Handle(FetchAppointmentRelatedLocationResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(FetchAppointmentRelatedServicesResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(StartSessionResponse message)
        {
            // Session replies come from a different message namespace than task replies, but they
            // share this class and the same dispatcher.
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(LockEntityResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(FetchStatisticResponse message)
        {	
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(ReplyIRResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        // Session business exceptions, like task ones, are passed on unchanged with no logging or
        // special handling.
        public async Task Handle(SessionBusinessExceptionMessage message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(SearchSessionResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(CreateOrUpdateSessionResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(HandleSessionResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(CheckIfAnyPendingSessionForUserResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(FetchPendingSessionCountResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        // SearchStarted, SearchStatusUpdated and SearchCompleted are separate handlers. This class
        // neither buffers nor reorders them, so Deliver sees them in the order Rebus hands them
        // over.
        public async Task Handle(SearchStatusUpdated message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        // A failed-token reply is dispatched like any other message. Nothing here stops later
        // messages for the same request from being delivered.
        public async Task Handle(TokenFailedResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(SearchStarted message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(SearchCompleted message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(FetchSmartCJMAvailabilityResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(FetchSmartCJMLocationResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(FetchSmartCJMServiceResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(BookSmartCJMAppointmentResponse message)
        {
            // Booking replies are forwarded without checking their outcome, so any success or
            // failure inside the message is left for Deliver's side to read.
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(FetchSmartCJMAppointmentDetailResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        public async Task Handle(DeleteSmartCJMAppointmentResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }

        // As with every handler here, Handle returns only after Deliver has returned. Rebus
        // therefore completes the message only once dispatch has finished, and a throw from
        // Deliver sends it into Rebus's failure handling.
        public async Task Handle(SaveExternalAppointmentResponse message)
        {
            await Task.FromResult(ComplexHubDispatcher.Deliver(message));
        }
    }
}

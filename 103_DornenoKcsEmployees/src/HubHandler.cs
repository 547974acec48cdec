/*
 * Relays messages arriving on the Rebus bus onward to clients, pairing each message type with one
 * client-side call. Rebus invokes the matching Handle for each received message, and every handler
 * asks HubHelper.GetClient<KcsHub>() for a fresh client proxy before calling it. The handlers keep
 * no state between calls, so no call order is needed.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Employees.Web;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Employees.Messages;
using Rebus.Handlers;

namespace Dorneno.Kcs.Employees
{
    public class HubHandler :
        IHandleMessages<TokenFailedResponse>,
        IHandleMessages<SearchRelatedResponse>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<EmployeeBusinessExceptionMessage>,
        IHandleMessages<GetEmployeeStatusResponse>,
        IHandleMessages<SearchEmployeePresenceResponse>,
        IHandleMessages<UpdateEmployeeResponse>
    {
        public async Task Handle(TokenFailedResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            await client.tokenFailedResponse();
        }

        public async Task Handle(SearchRelatedResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            // Only the result list and the message id reach the client, not the whole response.
            await client.relatedEmployeeResultFound(message.DtoList, message.MessageId);
        }

        public async Task Handle(SearchStarted message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            // The whole message object is passed through, as in the search-completed and update
            // handlers.
            await client.searchStartedNotification(message);
        }

        public async Task Handle(SearchCompleted message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            await client.searchCompletedNotification(message);
        }

        public async Task Handle(EmployeeBusinessExceptionMessage message)
        {
            // Without a message or its exception details the message is dropped and nothing is
            // sent to the client.
            if (message != null && message.ExceptionDetails != null)
            {
                var client = HubHelper.GetClient<KcsHub>();
                await client.employeeBusinessExceptionReceived(message.ExceptionDetails);
            }
        }

        public async Task Handle(GetEmployeeStatusResponse message)
        {
            // A null response sends nothing, while a non-null one is passed through whole.
            if (message != null)
            {
                var client = HubHelper.GetClient<KcsHub>();
                await client.getEmployeeStatusResponse(message);
            }
        }

        public async Task Handle(SearchEmployeePresenceResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
			// Only the availability data reaches the client, under a client call named for
			// agendas.
			await client.searchAgendaFound(message.EmployeeAvailability);
        }

        public async Task Handle(UpdateEmployeeResponse message)
        {
             var client = HubHelper.GetClient<KcsHub>();
             await client.updateEmployeeCompleted(message);
        }
    }
}

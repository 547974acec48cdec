/*
 * Acts as the SignalR hub that browser clients call to query and update employee data over the
 * service bus. Connections are registered and removed by the SessionId query-string value through
 * HubHelper. Each client method wraps its arguments in a bus message, stamps it with the SessionId
 * and UICulture from the query string, and hands it to RebusWeb.SendMessageFromHub. That call
 * needs the bus that RebusWeb starts at application start.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Employees.Messages;
using Microsoft.AspNet.SignalR;
using Dorneno.Kcs.Configuration;
using System.Linq;
using Dorneno.Kcs.Availability.Messages;

namespace Dorneno.Kcs.Employees.Web
{
    public class KcsHub : Hub
    {
        public override Task OnConnected()
        {
            var sessionId = Context.QueryString["SessionId"];
            // A connection without a SessionId is not registered here, but OnReconnected below
            // registers it with whatever value the query string holds, even a missing one.
            if (!string.IsNullOrEmpty(sessionId))
            {
                HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            }

            return base.OnConnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
            // Counterpart of the AddConnectionToDictionary call that SendMessageFromHub makes
            // after every send.
            HubHelper.RemoveConnectionToDictionary<KcsHub>();
            return base.OnDisconnected(stopCalled);
        }

        public override Task OnReconnected()
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnReconnected();
        }

        public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
        {
            using (var command = new SearchRelatedEmployeeToNative
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            })
            {
                // Both item arguments arrive as JSON strings and are deserialized here rather than
                // bound by SignalR.
                command.MainItem = JConvert.Deserialize<SearchRelatedObject>(mainItem);
                command.SearchRelatedObjectList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);
                // messageId becomes the correlation id, and its part before the first '|' names
                // the SignalR group this connection joins.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, command);
            }
        }

        public void UpdateEmployeeStatus(UpdateEmployeeStatusRequest message)
        {
            // A null message or a null status is dropped silently, and nothing goes on the bus.
            if (message != null && message.EmployeeStatus != null)
            {
                message.SessionId = Context.QueryString["SessionId"];
                message.UICulture = Context.QueryString["UICulture"];

                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        public void GetCurrentEmployeeStatus()
        {
            using (var request = new GetEmployeeStatusRequest())
            {
                request.SessionId = Context.QueryString["SessionId"];
                request.UICulture = Context.QueryString["UICulture"];

                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void SearchAgenda(List<string> employeeIdList, DateTime startDate, DateTime endDate)
        {
            // An empty list returns without sending; a list made only of blank IDs still sends a
            // request with an empty EmployeeList.
            if (!employeeIdList.Any())
            {
                return;
            }

            using (var request = new SearchEmployeePresenceRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                AvailabilityType = AvailabilityType.Planning
            })
            {
                request.EmployeeList = new List<BaseDto>();
                foreach (var id in employeeIdList)
                {
                    if (!string.IsNullOrEmpty(id))
                    {
                        request.EmployeeList.Add(new BaseDto()
                        {
                            Id = id
                        });
                    }
                }

                // The range widens to whole days: a start at 14:30 becomes 00:00:00 that day and
                // an end at 09:00 becomes 23:59:59 of its day, both with DateTimeKind.Unspecified.
                request.StartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                request.EndDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        /// <summary>
        /// Does no work on the server and sends no bus message.
        /// </summary>
        public void Ping()
        {
        }
    }
}
